/*
 * Process-wide static state for the signed-in user, shared by every form.
 */
namespace SeoSystem
{
    /// <summary>
    /// 当前登录用户
    /// </summary>
    class UserHelper
    {
        public static string QQ = "";
        /// <summary>
        /// Empty means not logged in, and SeoSystem's constructor enables the partner box only when
        /// this is non-empty.
        /// </summary>
        public static string Random = "";
    }
}
