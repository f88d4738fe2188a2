/*
 * The main window: the platform and account fields above the browser the game is played in. The
 * login button opens the chosen platform's page; each page that loads is handed to that
 * platform's login class, until the address shows the game page itself.
 */
using System;
using System.Windows.Forms;
using GameAssist.Common;
using GameAssist.GameData;

namespace GameAssist
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The platform the last login was started on.
        /// </summary>
        private GameUrl platform;

        public MainForm()
        {
            InitializeComponent();
            Instance = this;
            MyConfig = new AccountConfig();
            cboPlatform.DataSource = new XmlResource().GameUrls;
        }

        /// <summary>
        /// The window made last.
        /// </summary>
        public static MainForm Instance { get; private set; }

        /// <summary>
        /// 登陆账号设置
        /// </summary>
        public AccountConfig MyConfig { get; private set; }

        /// <summary>
        /// 服务器时间：milliseconds since 1970 UTC, taken from this machine's clock.
        /// </summary>
        public long ServerTime
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            platform = (GameUrl)cboPlatform.SelectedItem;
            MyConfig.Name = txtName.Text;
            MyConfig.Account = txtAccount.Text;
            MyConfig.Password = EncryptString.DESEncrypt(txtPassword.Text);
            MyConfig.Server = txtServer.Text;
            webBrowser.Navigate(platform.Url);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.ToString().Contains(platform.RedirectTag))
            {
                // 进入游戏页面
                MainThread.Instance.FlashHwnd = webBrowser.Handle;
                return;
            }
            dynamic login = Activator.CreateInstance(Type.GetType("GameAssist.AutoLogin.For" + platform.Name));
            login.Login();
            login.EnterServer();
        }
    }
}
