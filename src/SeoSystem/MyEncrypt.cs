/*
 * Encrypts strings with DES into Base64 text for a remembered password, and decrypts that text
 * back.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SeoSystem
{
    /// <summary>
    /// DES加密解密，用于记住密码
    /// </summary>
    class MyEncrypt
    {
        /// <summary>
        /// Eight ASCII bytes, the DES key length; the same array serves as both key and IV in each
        /// direction.
        /// </summary>
        private static readonly byte[] Keys = Encoding.ASCII.GetBytes("SeoTools");

        /// <summary>
        /// Text goes to UTF-8 bytes, then through DES with the provider's default mode and padding,
        /// then to Base64.
        /// </summary>
        public static string EncryptDES(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                byte[] output = des.CreateEncryptor(Keys, Keys).TransformFinalBlock(input, 0, input.Length);
                return Convert.ToBase64String(output);
            }
        }

        /// <summary>
        /// 无法解密的文本（如明文"0"）原样返回
        /// </summary>
        public static string DecryptDES(string text)
        {
            try
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    byte[] input = Convert.FromBase64String(text);
                    byte[] output = des.CreateDecryptor(Keys, Keys).TransformFinalBlock(input, 0, input.Length);
                    return Encoding.UTF8.GetString(output);
                }
            }
            catch (Exception)
            {
                // Callers cannot tell this fallback from a real result, because input that is not
                // Base64 or fails to decrypt comes back unchanged.
                return text;
            }
        }
    }
}
