/*
 * Returns a new GUID as 32 hex digits without hyphens.
 */
using System;

namespace SeoSystem
{
    /// <summary>
    /// 生成登录随机码
    /// </summary>
    class RandomCode
    {
        public string Generate()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
