// SKELETON: to be replaced by the browser engine stand-in.
using System;
using System.ComponentModel;
using System.Drawing;
namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        public Uri Url { get; set; }
        public WebBrowserReadyState ReadyState { get; }
        public HtmlDocument Document { get; }
        public string StatusText { get; }
        public bool CanGoForward { get; }
        public bool AllowNavigation { get; set; }
        public bool ScriptErrorsSuppressed { get; set; }
        public object ActiveXInstance { get; }
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public event WebBrowserNavigatingEventHandler Navigating;
        public event CancelEventHandler NewWindow;
        public void Navigate(string url) { }
        public void Stop() { }
        public bool GoBack() { return false; }
        public bool GoForward() { return false; }
        public void ShowPageSetupDialog() { }
        public void ShowPrintDialog() { }
        public void ShowPrintPreviewDialog() { }
        public void ShowPropertiesDialog() { }
    }
    public class HtmlDocument
    {
        public object DomDocument { get; }
        public HtmlElement Body { get; }
        public HtmlWindow Window { get; }
        public void ExecCommand(string command, bool showUI, object value) { }
    }
    public class HtmlElement
    {
        public string InnerHtml { get; }
        public Rectangle ScrollRectangle { get; }
        public HtmlElementCollection Children { get; }
        public string Style { get; set; }
        public void SetAttribute(string name, string value) { }
    }
    public class HtmlElementCollection { public int Count { get; } }
    public class HtmlWindow { public void ScrollTo(Point p) { } }
    public class HtmlElementEventArgs : EventArgs
    {
        public HtmlElement ToElement { get; }
        public HtmlElement FromElement { get; }
    }
}
