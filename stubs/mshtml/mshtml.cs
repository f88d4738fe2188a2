/*
 * STAND-IN for Internet Explorer's mshtml interop assembly (Microsoft.mshtml), which no package
 * registry serves and whose engine does not run here. It declares only the DOM types and members
 * that the login classes call. Their objects are made by IE's engine and handed in through
 * WebBrowser.Document.DomDocument; Mono's WebBrowser has no such engine, so nothing here makes
 * one.
 */
namespace mshtml
{
    /// <summary>
    /// A window of the page, such as a frame's.
    /// </summary>
    public interface IHTMLWindow2
    {
        IHTMLDocument2 document { get; }
    }

    /// <summary>
    /// A document of the page.
    /// </summary>
    public interface IHTMLDocument2
    {
        IHTMLElement activeElement { get; }
    }

    /// <summary>
    /// An element of a document.
    /// </summary>
    public interface IHTMLElement
    {
        object document { get; }

        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);

        void click();
    }

    /// <summary>
    /// The frames of a document, counted by length and taken by index.
    /// </summary>
    public interface FramesCollection
    {
        int length { get; }

        object item(ref object pvarIndex);
    }

    /// <summary>
    /// The document interface that the engine's document objects answer to.
    /// </summary>
    public interface HTMLDocument : IHTMLDocument2
    {
        FramesCollection frames { get; }

        IHTMLElement getElementById(string v);
    }
}
