/*
 * The account the main window logs in with, as typed into it.
 */
namespace GameAssist
{
    public class AccountConfig
    {
        /// <summary>
        /// 用户名，任务记录到服务器时使用
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 平台账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 密码，DES加密后保存
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 服务器
        /// </summary>
        public string Server { get; set; }
    }
}
