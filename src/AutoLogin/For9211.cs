/*
 * Logs into the 9211 site through the raw MSHTML DOM when the page has frames; otherwise it clicks
 * the logout link if one is present. In the framed case, the first frame's window is turned into a
 * document through CrossFrameIE.GetDocumentFromWindow, and its form fields are filled from
 * MainForm.Instance.MyConfig and submitted. EnterServer clicks every top-level link whose text
 * matches the configured server label. Only the framed path with a user field present returns
 * true.
 */
using System.Windows.Forms;
using mshtml;
using GameAssist.Common;
using System.Security.Principal;
using System.Security;
namespace GameAssist.AutoLogin
{
    /// <summary>
    /// 9211登陆 www.9211.com
    /// </summary>
    public class For9211
    {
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
            // The WinForms document is cast to MSHTML's HTMLDocument so that its frames collection
            // can be indexed.
            HTMLDocument ownerDoc = MainForm.Instance.webBrowser.Document.DomDocument as HTMLDocument;
            // The index is boxed into an object because frames.item takes its argument by ref.
            object indexi = 0;
            if (ownerDoc.frames.length > 0)
            {
                IHTMLWindow2 contentWindow = ownerDoc.frames.item(ref indexi) as IHTMLWindow2;
                // The document actually used belongs to the frame's active element, reached from
                // the document returned for the frame window.
                HTMLDocument frameDocument = CrossFrameIE.GetDocumentFromWindow(contentWindow).activeElement.document as HTMLDocument;
                IHTMLElement ename = frameDocument.getElementById("txtUser");
                // If the user field is missing, control falls through to the final return false
                // without filling anything.
                if (ename != null)
                {
                    IHTMLElement epass = frameDocument.getElementById("txtPassWord");
                    IHTMLElement esubmit = frameDocument.getElementById("loginsubmit");
                    LogManager.Instance.WriteTaskLog("辅助开始", string.Format("账号:【{0}】服务器:【{1}】", MainForm.Instance.MyConfig.Account, MainForm.Instance.MyConfig.Server));
                    // The third setAttribute argument is MSHTML's lFlags, where 1 requests a
                    // case-sensitive attribute match.
                    ename.setAttribute("value", MainForm.Instance.MyConfig.Account, 1);
                    epass.setAttribute("value", Common.EncryptString.DESDecrypt(MainForm.Instance.MyConfig.Password), 1);
                    esubmit.click();
                    return true;
                }
            }
            else
            {
                HtmlElementCollection tags = MainForm.Instance.webBrowser.Document.GetElementsByTagName("a");
                foreach (HtmlElement link in tags)
                {
                    // Finding the logout link clicks it and returns false, so a frameless page
                    // with that link gets logged out instead of logged in.
                    if (link.InnerText == "退出")
                    {
                        link.Focus();
                        link.InvokeMember("click");
                        return false;
                    }
                }
            }

            return false;

        }



        /// <summary>
        /// 自动进入服务器
        /// </summary>
        public void EnterServer()
        {

            string serverName = string.Format("双线{0}服", MainForm.Instance.MyConfig.Server);
            HtmlElementCollection tags = MainForm.Instance.webBrowser.Document.GetElementsByTagName("a");

            foreach (HtmlElement link in tags)
            {
                // With Server 7 the label is the formatted string with 7 inserted; the loop does
                // not stop, so every matching link is clicked.
                if (link.InnerText == serverName)
                {
                    link.Focus();
                    link.InvokeMember("click");
                }
            }
        }

    }
}
