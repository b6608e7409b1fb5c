// SKELETON: to be replaced by the browser engine stand-in.
using System.Collections;
namespace mshtml
{
    public interface IHTMLEventObj { IHTMLElement srcElement { get; } }
    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
        object item(object name, object index);
        object tags(object tagName);
    }
    public interface IHTMLElement
    {
        string tagName { get; }
        string className { get; }
        IHTMLElement parentElement { get; }
        object children { get; }
        int sourceIndex { get; }
        string innerText { get; }
        string outerHTML { get; }
        void click();
    }
    public interface IHTMLDocument2 { IHTMLElementCollection all { get; } }
    public interface HTMLDocument : IHTMLDocument2, HTMLDocumentEvents2_Event { }
}
namespace SHDocVw
{
    public interface WebBrowser { event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3; }
}
