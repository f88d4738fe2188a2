/*
 * Logs into the PPS site on MainForm.Instance.webBrowser. It first logs out if the after-login
 * panel is visible, then fills and submits credentials and writes the configured server into the
 * selectout element. EnterServer sets the same server element and clicks the first enter-game link
 * inside the servers container. Login returns nothing, so callers cannot learn whether it acted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using mshtml;
using GameAssist.Common;

namespace GameAssist.AutoLogin
{
    /// <summary>
    /// PPS登陆
    /// </summary>
    public  class ForPPS
    {
        private string userControl = "user_name_login";
        private string pswControl = "user_pswd_login";
        private string serverControl = "selectout";
        private string submitControl = "login_btn";
        private int cfgIndex = 0;
        public void Login()
        {
            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
            HtmlElement eDialog = domDoc.GetElementById("I_afterLogin");
            // Without the I_afterLogin element the method stops before touching the form.
            if (eDialog == null)
            {
                return;
            }
            // The panel counts as visible when it has no inline style or its lowercased style
            // lacks "none;", and then the first logout link is clicked. For example, "DISPLAY:
            // none;" lowercases to contain "none;", so the logout is skipped.
            if (eDialog.Style == null || !eDialog.Style.ToLower().Contains("none;"))
            {
                HtmlElementCollection links = domDoc.GetElementsByTagName("a");
                foreach (HtmlElement link in links)
                {
                    if (link.InnerText == "退出")
                    {
                        link.Focus();
                        link.InvokeMember("click");
                        break;
                    }
                }
            }

            HtmlElement ename = domDoc.GetElementById(userControl);
            HtmlElement epass = domDoc.GetElementById(pswControl);
            HtmlElement esubmit = domDoc.GetElementById(submitControl);
            // All three form controls are needed; a missing one ends the call with nothing filled.
            if (ename == null || epass == null || esubmit == null)
            {
                return;
            }
            ename.SetAttribute("value", MainForm.Instance.MyConfig.Account);
            epass.SetAttribute("value", Common.EncryptString.DESDecrypt( MainForm.Instance.MyConfig.Password));
            esubmit.InvokeMember("click");


            // The server element is looked up on the same document right after the submit click,
            // with no wait.
            HtmlElement eServer = domDoc.GetElementById(serverControl);
            if (eServer == null)
            {
                return;
            }
            eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);

        }



        /// <summary>
        /// 自动进入服务器
        /// </summary>
        public void EnterServer()
        {

            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
            HtmlElement eServer = domDoc.GetElementById(serverControl);
            if (eServer == null)
            {
                return;
            }

            // The server value is written before the servers container is checked, so it stays set
            // even if no enter link is found.
            eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);
            HtmlElement eOk = domDoc.GetElementById("servers");
            if (eOk == null)
            {
                return;
            }
            // Only links inside the servers element are searched, and the first one with matching
            // text is clicked.
            HtmlElementCollection logins = eOk.GetElementsByTagName("a");
            foreach (HtmlElement link in logins)
            {
                if (link.InnerText == "进入游戏")
                {
                    link.Focus();
                    link.InvokeMember("click");
                    break;
                }
            }
        }       

      
        

    }
}
