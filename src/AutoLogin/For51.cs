/*
 * Drives the 51 site login on MainForm.Instance.webBrowser along one of two paths, chosen by
 * whether the fo_dlg_1 element exists. Without that element, Login clicks the link that opens the
 * form, fills and submits credentials, waits, then sets the server number and clicks search. With
 * the element present, it skips credentials and goes straight to the server step. EnterServer
 * repeats only the server step. Every step reads the current document and
 * MainForm.Instance.MyConfig through the private id fields.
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
    /// 51登陆
    /// </summary>
    public class For51
    {
        private string userControl = "pp_login_user";
        private string pswControl = "pp_login_pass";
        private string serverControl = "search_server_num";
        private string enterServerControl = "server_search";
        private string submitControl = "login_button";



        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        public bool Login()
        {
            HtmlDocument ownerDoc = MainForm.Instance.webBrowser.Document;
            HtmlElement eDialog = ownerDoc.GetElementById("fo_dlg_1");
            HtmlElement lw = ownerDoc.GetElementById("login_after");
            // This branch returns true even when neither the credential fields nor the server
            // controls are found.
            if (eDialog == null)
            {
                //获取进入游戏按钮
                HtmlElementCollection tags = ownerDoc.GetElementsByTagName("a");
                // Only the first link with the matching text is clicked; the break stops the scan.
                foreach (HtmlElement link in tags)
                {
                    if (link.InnerText == "登录游戏")
                    {
                        link.Focus();
                        link.InvokeMember("click");
                        break;
                    }
                }
                // Credentials are filled only if all three controls are found; a missing one
                // silently skips the submit.
                HtmlElement ename = ownerDoc.GetElementById(userControl);
                HtmlElement epass = ownerDoc.GetElementById(pswControl);
                HtmlElement esubmit = ownerDoc.GetElementById(submitControl);
                if (ename != null && epass != null && esubmit != null)
                {
                    ename.SetAttribute("value", MainForm.Instance.MyConfig.Account);
                    epass.SetAttribute("value", Common.EncryptString.DESDecrypt(MainForm.Instance.MyConfig.Password));
                    esubmit.InvokeMember("click");
                    // Blocks for two seconds after submitting before the server controls are
                    // looked up.
                    Thread.Sleep(2000);
                }

                HtmlElement eServer = ownerDoc.GetElementById(serverControl);
                HtmlElement eBtuStart = ownerDoc.GetElementById(enterServerControl);
                if (eServer != null && eBtuStart != null)
                {
                    LogManager.Instance.WriteTaskLog("辅助开始", string.Format("账号:【{0}】服务器:【{1}】", MainForm.Instance.MyConfig.Account, MainForm.Instance.MyConfig.Server));
                    // The server field is rewritten only when it differs from the configured
                    // value, but the search button is clicked either way.
                    if (eServer.GetAttribute("value") != MainForm.Instance.MyConfig.Server)
                    {
                        eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);
                    }
                    eBtuStart.InvokeMember("click");
                }
                return true;

            }
            // In the dialog path no credentials are entered, and both server controls must be
            // found or Login returns false.
            LogManager.Instance.WriteTaskLog("辅助开始", string.Format("账号:【{0}】服务器:【{1}】", MainForm.Instance.MyConfig.Account, MainForm.Instance.MyConfig.Server));


            HtmlElement eServer2 = ownerDoc.GetElementById(serverControl);
            HtmlElement eBtuStart2 = ownerDoc.GetElementById(enterServerControl);
            if (eServer2 == null || eBtuStart2 == null)
            {
                return false;
            }
            eServer2.SetAttribute("value", MainForm.Instance.MyConfig.Server);
            eBtuStart2.InvokeMember("click");
            return true;


        }


        /// <summary>
        /// 自动进入服务器
        /// </summary>
        public void EnterServer()
        {
            HtmlDocument ownerDoc = MainForm.Instance.webBrowser.Document;

            HtmlElement eServer = ownerDoc.GetElementById(serverControl);
            // A missing server box ends the call; a missing search button leaves the value set but
            // unclicked.
            if (eServer == null)
            {
                return;
            }


            eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);
            HtmlElement eBtuStart = ownerDoc.GetElementById(enterServerControl);
            if (eBtuStart != null)
            {
                eBtuStart.Focus();
                eBtuStart.InvokeMember("click");
            }
        }





    }
}
