/*
 * Handles Tencent login on MainForm.Instance.webBrowser in two modes, chosen by whether the user
 * field u is present. On the login form, it switches from the quick-login panel to the account and
 * password panel if needed, fills credentials and clicks submit. On the main page, it reads the
 * inline styles of the logined and loginDiv elements to decide among logging out, opening the
 * login panel, or navigating the browser to the login iframe's src. EnterServer clicks the element
 * whose id is server_ followed by the configured server.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using mshtml;
using GameAssist.Common;
using System.Security.Principal;
using System.Security;

namespace GameAssist.AutoLogin
{
    /// <summary>
    /// 腾讯登陆
    /// </summary>
    public class ForTencent
    {

        private string userControl = "u";
        private string pswControl = "p";
        private string serverControl = "server_{0}";
        private string submitControl = "login_button";

        private int cfgIndex = 0;
        /// <summary>
        /// 登陆
        /// </summary>
        public void Login()
        {
            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
            HtmlElement eName = domDoc.GetElementById(userControl);
            if (eName != null)
            {



                //账号密码登陆


                HtmlElement qlogin = domDoc.GetElementById("qlogin");
                // Quick login counts as shown when it has no inline style or its style contains
                // "block"; the password-panel switch is then clicked, and a missing switch ends
                // the call.
                if (qlogin.Style == null || qlogin.Style.Contains("block"))
                {
                    HtmlElement upwdSwitch = domDoc.GetElementById("switcher_plogin");
                    if (upwdSwitch == null)
                    {
                        return;
                    }
                    upwdSwitch.Focus();
                    upwdSwitch.InvokeMember("click");
                }



                HtmlElement ePwd = domDoc.GetElementById(pswControl);
                HtmlElement eSubmit = domDoc.GetElementById(submitControl);
                // Account and decrypted password are written straight into the fields, whichever
                // panel was showing before.
                eName.SetAttribute("value", MainForm.Instance.MyConfig.Account);
                ePwd.SetAttribute("value", Common.EncryptString.DESDecrypt(MainForm.Instance.MyConfig.Password));
                HtmlElement ei = domDoc.GetElementById(submitControl);
                ei.Focus();
                // The submit button is focused and clicked with one string argument passed to its
                // click member.
                ei.InvokeMember("click", "0");
                return;
            }
            else
            {
                //主界面判断登陆状态
                HtmlElement logout = domDoc.GetElementById("logined");
                // Without the logined element the login state cannot be read, so nothing is done.
                if (logout == null)
                {
                    return;
                }
                HtmlElementCollection links = domDoc.GetElementsByTagName("a");
                // A hidden logined panel means logged out; if loginDiv is also hidden, the first
                // login link is clicked to open it and the call ends.
                if (logout.Style != null && logout.Style.ToLower().Contains("none"))
                {
                    //已经推出   判断登陆按键是否激活
                    HtmlElement divLogin = domDoc.GetElementById("loginDiv");
                    if (divLogin == null)
                    {
                        return;
                    }
                    if (divLogin.Style != null && divLogin.Style.ToLower().Contains("none"))
                    {
                        foreach (HtmlElement link in links)
                        {
                            if (link.InnerText == "[登录]")
                            {
                                link.Focus();
                                link.InvokeMember("click");
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // A visible logined panel means logged in; the logout link is clicked and the
                    // call ends, so logging back in takes a later call.
                    foreach (HtmlElement link in links)
                    {
                        if (link.InnerText == "[注销]")
                        {
                            link.Focus();
                            link.InvokeMember("click");
                            return;
                        }
                    }
                }

                // Reached when no link matched above, or when logined is hidden but loginDiv
                // shows; a hidden or missing loginDiv ends the call here.
                HtmlElement divl = domDoc.GetElementById("loginDiv");
                if (divl == null)
                {
                    return;
                }
                if (divl.Style != null && divl.Style.ToLower().Contains("none"))
                {
                    return;
                }
                HtmlElement ifrme = domDoc.GetElementById("loginIframe");
                string src = ifrme.GetAttribute("src");
                // Navigates the whole browser to the iframe's src, so the login page replaces the
                // current one.
                MainForm.Instance.webBrowser.Navigate(src);

            }

        }

        /// <summary>
        /// 自动进入服务器 这种模式实现了选择服务器的时候没有提示
        /// </summary>
        public void EnterServer()
        {

            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
          
            // For example, Server "12" gives the id server_12.
            string serverId = string.Format(serverControl, MainForm.Instance.MyConfig.Server);
            HtmlElement eServer = domDoc.GetElementById(serverId);
            // A missing server element is ignored without any action.
            if (eServer == null)
            {
                return;
            }
            eServer.Focus();
            eServer.InvokeMember("click");
        }



    }
}
