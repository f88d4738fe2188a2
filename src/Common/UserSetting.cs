/*
 * The user's saved setting, written and read as XML by CommonClass.
 */
namespace GameAssist.Common
{
    /// <summary>
    /// 用户设置
    /// </summary>
    public class UserSetting
    {
        public string UserName { get; set; }

        public string UserKey { get; set; }
    }
}
