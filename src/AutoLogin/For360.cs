/*
 * Fills and submits the 360 login form found in the second frame of MainForm.Instance.webBrowser,
 * then picks a server by clicking the link whose text matches the configured server label. Both
 * methods take account, password and server from MainForm.Instance.MyConfig and act only on the
 * page loaded at call time.
 */
using System;
using System.Windows.Forms;
using mshtml;
namespace GameAssist.AutoLogin
{
    /// <summary>
    /// 360登陆
    /// </summary>
    public class For360
    {
        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        public bool Login()
        {
            
            HtmlElement uc=null;
            HtmlElement pc = null;
            HtmlElement subCtrl = null;
            
            // The form is searched only inside the frame at index 1, not in the top document.
            HtmlWindow loginFrame = MainForm.Instance.webBrowser.Document.Window.Frames[1];
            HtmlDocument doc = loginFrame.Document;
            HtmlElementCollection tags = doc.GetElementsByTagName("input");
            // Every input is scanned, and later matches overwrite earlier ones, so the last
            // matching input fills each of the three slots.
            foreach (HtmlElement ctrl in tags)
            {
                Console.WriteLine(ctrl.Name);
                Console.WriteLine(ctrl.TagName);
                Console.WriteLine(ctrl.OuterText);
                if (ctrl.Name != null && ctrl.Name == "account")
                {
                    uc = ctrl;

                }
                if (ctrl.Name != null && ctrl.Name == "password")
                {
                    pc = ctrl;
                }

                // The submit control is any input whose markup contains the login text, not one
                // found by name or id.
                if (ctrl.OuterHtml.IndexOf("登录") >= 0)
                {
                    subCtrl = ctrl;
                }
            }

            // Values are filled and the form submitted only when all three controls were found;
            // otherwise the page is left untouched and false is returned.
            if (uc != null && pc != null && subCtrl != null)
            {
                uc.SetAttribute("value", MainForm.Instance.MyConfig.Account);
                // The stored password is decrypted with DESDecrypt just before it is written into
                // the field.
                pc.SetAttribute("value", Common.EncryptString.DESDecrypt(MainForm.Instance.MyConfig.Password));
                subCtrl.InvokeMember("click");
                return true;
            }
            return false;

        }

        /// <summary>
        /// 自动进入服务器
        /// </summary>
        public void EnterServer()
        {
            string serverName = string.Format("360卫士{0}区", MainForm.Instance.MyConfig.Server);
            HtmlElementCollection tags = MainForm.Instance.webBrowser.Document.GetElementsByTagName("a");

            foreach (HtmlElement link in tags)
            {
                // The loop does not break, so every link whose text equals the label is clicked.
                // For example, Server "3" gives the label with 3 inserted.
                if (link.InnerText == serverName)
                {
                    link.Focus();
                    link.InvokeMember("click");
                }
            }
        }

    }
}
