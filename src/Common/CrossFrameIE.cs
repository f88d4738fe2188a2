/*
 * Reaches the document inside a frame of the browser page.
 */
using mshtml;

namespace GameAssist.Common
{
    public class CrossFrameIE
    {
        /// <summary>
        /// The document that the frame's window shows.
        /// </summary>
        public static IHTMLDocument2 GetDocumentFromWindow(IHTMLWindow2 htmlWindow)
        {
            return htmlWindow.document;
        }
    }
}
