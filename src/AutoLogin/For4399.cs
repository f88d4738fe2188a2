/*
 * Enters a 4399 server by writing the configured server into the join_sid element and clicking
 * join_game on MainForm.Instance.webBrowser's current page. Login returns true at once, so
 * EnterServer carries out every page action.
 */
using System.Windows.Forms;
using mshtml;
using GameAssist.Common;
using System.Security.Principal;
using System.Security;
namespace GameAssist.AutoLogin
{
    /// <summary>
    /// 4399登陆
    /// </summary>
    public class For4399
    {
        private string userControl = "username";
        private string pswControl = "password";
        private string serverControl = "join_sid";
        private string enterServerControl = "join_game";


        private int cfgIndex = 0;
        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        public bool Login()
        {
            return true;

        }


        /// <summary>
        /// 自动进入服务器
        /// </summary>
        public void EnterServer()
        {
            HtmlDocument domDoc = MainForm.Instance.webBrowser.Document;
            HtmlElement eServer = domDoc.GetElementById(serverControl);
            HtmlElement eBtuStart = domDoc.GetElementById(enterServerControl);
            // Both elements must be present; otherwise the method returns without changing the
            // page.
            if (eServer != null && eBtuStart != null)
            {
                eServer.SetAttribute("value", MainForm.Instance.MyConfig.Server);
                eBtuStart.Focus();
                // The click is invoked with two extra string arguments that are passed through to
                // the element's click member.
                eBtuStart.InvokeMember("click", "event", "this");
            }
        }




    }
}
