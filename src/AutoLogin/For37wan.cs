/*
 * Logs into the 37wan site on MainForm.Instance.webBrowser by filling id-addressed fields, then
 * writes the configured server into the quick-enter box and clicks its button. The element ids are
 * private fields shared by Login and EnterServer, and both read the current document and
 * MainForm.Instance.MyConfig. Login already performs the server step after submitting, and
 * EnterServer repeats only that step on its own.
 */
using System.Windows.Forms;
using mshtml;
using GameAssist.Common;
using System.Threading;
using System.Security.Principal;
using System.Security;
namespace GameAssist.AutoLogin
{
    /// <summary>
    /// 37玩登陆
    /// </summary>
    public class For37wan
    {
        /// <summary>
        /// Ids looked up with GetElementById; serverControl and enterServerControl are used by both
        /// methods.
        /// </summary>
        private string userControl = "username";
        private string pswControl = "password";
        private string serverControl = "quick-enter-input-sx-i";
        private string enterServerControl = "quick-enter-click-sx-i";
        private string logoutControl = "logout";
        private string submitControl = "log-btn";
        private int cfgIndex = 0;
        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        public bool Login()
        {
            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
            // The dialog with id log is a gate: without it, Login returns false before touching
            // anything.
            HtmlElement eDialog = domDoc.GetElementById("log");
            if (eDialog == null)
            {
                return false;
            }
            HtmlElement ename = domDoc.GetElementById(userControl);
            HtmlElement epass = domDoc.GetElementById(pswControl);
            HtmlElement esubmit = domDoc.GetElementById(submitControl);
            HtmlElement eServer = domDoc.GetElementById(serverControl);
            // All four controls must exist before anything is filled, so a partial page yields
            // false with no side effects.
            if (ename == null || epass == null || esubmit == null || eServer == null)
            {
                return false;
            }

            // The start of the run is logged with the account and server before the form is
            // submitted.
            LogManager.Instance.WriteTaskLog("辅助开始", string.Format("账号:【{0}】服务器:【{1}】", MainForm.Instance.MyConfig.Account, MainForm.Instance.MyConfig.Server));
            ename.SetAttribute("value", MainForm.Instance.MyConfig.Account);
            epass.SetAttribute("value", Common.EncryptString.DESDecrypt(MainForm.Instance.MyConfig.Password));
            esubmit.InvokeMember("click");
            // Blocks the calling thread for one second after the submit click, before the server
            // box is read and the quick-enter button clicked.
            Thread.Sleep(1000);
            // The server value is written only when it differs from the configured one.
            if (eServer.GetAttribute("value") != MainForm.Instance.MyConfig.Server)
            {
                eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);
            }
            //自动进入游戏
            HtmlElement eBtuStart = domDoc.GetElementById(enterServerControl);
            // A missing quick-enter button is not treated as failure, and Login still returns true
            // once the form has been submitted.
            if (eBtuStart != null)
            {
                eBtuStart.Focus();
                eBtuStart.InvokeMember("click");
            }
            return true;
        }



        /// <summary>
        /// 自动进入服务器
        /// </summary>
        public void EnterServer()
        {

            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
            HtmlElement eServer = domDoc.GetElementById(serverControl);
            // Without the server box nothing happens, and the enter button is clicked only if it
            // is also found.
            if (eServer == null)
            {
                return;
            }

            eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);
            HtmlElement eBtuStart = domDoc.GetElementById(enterServerControl);
            if (eBtuStart != null)
            {
                eBtuStart.Focus();
                eBtuStart.InvokeMember("click");
            }
        }
    }
}
