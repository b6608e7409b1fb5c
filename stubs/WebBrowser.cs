// Stands for Internet Explorer's browser engine behind System.Windows.Forms.WebBrowser, which Mono
// does not have. Declared in System.Windows.Forms so it replaces the framework's classes of these
// names. A page is fetched with WebClient, parsed with HtmlAgilityPack and shown as a plain tree of
// its elements with their text: no layout, no script.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using mshtml;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        private readonly TreeView view = new TreeView();
        private readonly ContextMenuStrip linkMenu = new ContextMenuStrip();
        /// <summary>
        /// The view's nodes in display order, for ScrollTo.
        /// </summary>
        private readonly List<TreeNode> rows = new List<TreeNode>();
        private readonly List<Uri> history = new List<Uri>();
        private int historyIndex = -1;
        private readonly ActiveX activeX = new ActiveX();
        private PageElement menuElement;
        private Uri url;

        public WebBrowser()
        {
            view.Dock = DockStyle.Fill;
            view.HideSelection = false;
            view.NodeMouseClick += view_NodeMouseClick;
            linkMenu.Items.Add("Open link", null, delegate { FollowLink(menuElement); });
            Controls.Add(view);
        }

        /// <summary>
        /// Setting an absolute address navigates to it; the designer's empty relative one is ignored.
        /// </summary>
        public Uri Url
        {
            get { return url; }
            set
            {
                if (value.IsAbsoluteUri)
                {
                    Navigate(value.AbsoluteUri);
                }
            }
        }

        public WebBrowserReadyState ReadyState { get; private set; }
        public HtmlDocument Document { get; private set; }
        public string StatusText { get; private set; } = "";
        public bool CanGoForward => historyIndex < history.Count - 1;
        public bool AllowNavigation { get; set; } = true;
        public bool ScriptErrorsSuppressed { get; set; }
        public object ActiveXInstance => activeX;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public event WebBrowserNavigatingEventHandler Navigating;
        public event CancelEventHandler NewWindow;

        /// <summary>
        /// Loads the page at once and adds it to the history. A bare path becomes a file: address
        /// and a host without scheme an http: one.
        /// </summary>
        public void Navigate(string urlString)
        {
            urlString = urlString.Trim();
            if (urlString == "")
            {
                urlString = "about:blank";
            }
            else if (File.Exists(urlString) || urlString.StartsWith("/"))
            {
                urlString = new Uri(Path.GetFullPath(urlString)).AbsoluteUri;
            }
            else if (!Regex.IsMatch(urlString, "^(https?|file|about):", RegexOptions.IgnoreCase))
            {
                urlString = "http://" + urlString;
            }
            Uri uri;
            if (!Uri.TryCreate(urlString, UriKind.Absolute, out uri))
            {
                uri = new Uri("about:blank");
            }
            if (Load(uri))
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(uri);
                historyIndex++;
            }
        }

        public void Stop()
        {
        }

        public bool GoBack()
        {
            if (historyIndex > 0 && Load(history[historyIndex - 1]))
            {
                historyIndex--;
                return true;
            }
            return false;
        }

        public bool GoForward()
        {
            if (CanGoForward && Load(history[historyIndex + 1]))
            {
                historyIndex++;
                return true;
            }
            return false;
        }

        public void ShowPageSetupDialog()
        {
        }

        public void ShowPrintDialog()
        {
        }

        public void ShowPrintPreviewDialog()
        {
        }

        public void ShowPropertiesDialog()
        {
        }

        /// <summary>
        /// Fetches and shows one page, then raises DocumentCompleted with ReadyState already
        /// Complete. A page that cannot be fetched becomes a short error page. False when a
        /// Navigating handler cancels.
        /// </summary>
        private bool Load(Uri uri)
        {
            WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(uri, "");
            Navigating?.Invoke(this, e);
            if (e.Cancel)
            {
                return false;
            }
            ReadyState = WebBrowserReadyState.Loading;
            StatusText = "Opening page " + uri + "...";
            string html;
            try
            {
                if (uri.Scheme == "about")
                {
                    html = "";
                }
                else
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        html = client.DownloadString(uri);
                    }
                }
            }
            catch (Exception ex)
            {
                html = "<html><head><title>Page cannot be displayed</title></head><body><h1>This page cannot be displayed</h1><p>"
                    + WebUtility.HtmlEncode(uri.ToString()) + "</p><p>" + WebUtility.HtmlEncode(ex.Message) + "</p></body></html>";
            }
            url = uri;
            Document = new HtmlDocument(this, new PageDocument(Parse(html), this));
            Show(((PageDocument)Document.DomDocument).Body);
            StatusText = "Done";
            ReadyState = WebBrowserReadyState.Complete;
            DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(uri));
            return true;
        }

        /// <summary>
        /// Parses the page and returns its HTML element, adding HTML, HEAD, BODY and a table's
        /// TBODY where the markup leaves them out, as Internet Explorer does.
        /// </summary>
        private static HtmlNode Parse(string html)
        {
            HtmlAgilityPack.HtmlDocument page = new HtmlAgilityPack.HtmlDocument();
            page.LoadHtml(html);
            HtmlNode root = Wrap(page.DocumentNode, "html");
            Wrap(root, "body");
            if (root.Element("head") == null)
            {
                root.PrependChild(page.CreateElement("head"));
            }
            foreach (HtmlNode table in root.Descendants("table").ToList())
            {
                List<HtmlNode> rows = table.ChildNodes.Where(n => n.Name == "tr").ToList();
                if (rows.Count > 0)
                {
                    HtmlNode tbody = table.InsertBefore(page.CreateElement("tbody"), rows[0]);
                    foreach (HtmlNode row in rows)
                    {
                        row.Remove();
                        tbody.AppendChild(row);
                    }
                }
            }
            return root;
        }

        /// <summary>
        /// The parent's child element of this name; when missing, one is made around the parent's
        /// content (HEAD stays outside BODY).
        /// </summary>
        private static HtmlNode Wrap(HtmlNode parent, string name)
        {
            HtmlNode wrapper = parent.Element(name);
            if (wrapper == null)
            {
                wrapper = parent.OwnerDocument.CreateElement(name);
                foreach (HtmlNode child in parent.ChildNodes.ToList())
                {
                    if (child.NodeType != HtmlNodeType.Comment && !(name == "body" && child.Name == "head"))
                    {
                        child.Remove();
                        wrapper.AppendChild(child);
                    }
                }
                parent.AppendChild(wrapper);
            }
            return wrapper;
        }

        /// <summary>
        /// Fills the view with one expanded node per element from BODY down.
        /// </summary>
        private void Show(PageElement body)
        {
            view.BeginUpdate();
            view.Nodes.Clear();
            rows.Clear();
            view.Nodes.Add(MakeNode(body));
            view.ExpandAll();
            view.EndUpdate();
            view.TopNode = rows[0];
        }

        private TreeNode MakeNode(PageElement element)
        {
            string text = element.tagName;
            if (element.OwnText != null)
            {
                text += "  " + element.OwnText;
            }
            if (element.tagName == "A" && element.Link != null)
            {
                text += "  [" + element.Link.Attributes["href"].DeEntitizeValue + "]";
            }
            TreeNode node = new TreeNode(text);
            node.Tag = element;
            rows.Add(node);
            foreach (PageElement child in element.Children)
            {
                node.Nodes.Add(MakeNode(child));
            }
            return node;
        }

        /// <summary>
        /// A left click is the page's onmouseup for that element; then, unless the handler disabled
        /// the browser, a link around it opens. A right click offers "Open link".
        /// </summary>
        private void view_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            PageElement element = (PageElement)e.Node.Tag;
            view.SelectedNode = e.Node;
            if (e.Button == MouseButtons.Right)
            {
                menuElement = element;
                linkMenu.Items[0].Enabled = element.Link != null;
                linkMenu.Show(view, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                ((PageDocument)Document.DomDocument).RaiseMouseUp(element);
                if (Enabled)
                {
                    // Opened after the click is done, since it refills the view.
                    BeginInvoke(new MethodInvoker(delegate { FollowLink(element); }));
                }
            }
        }

        /// <summary>
        /// Opens the link that is or encloses the element when navigation is allowed; a
        /// target="_blank" link is offered as a new window (NewWindow3, then NewWindow).
        /// </summary>
        internal void FollowLink(PageElement element)
        {
            HtmlNode link = element.Link;
            Uri target;
            if (!AllowNavigation || link == null || !Uri.TryCreate(url, link.Attributes["href"].DeEntitizeValue, out target) || !Regex.IsMatch(target.Scheme, "^(https?|file)$"))
            {
                return;
            }
            if (link.GetAttributeValue("target", "") == "_blank")
            {
                object disp = null;
                bool cancel = false;
                activeX.RaiseNewWindow3(ref disp, ref cancel, 0, url.AbsoluteUri, target.AbsoluteUri);
                NewWindow?.Invoke(this, new CancelEventArgs());
            }
            else
            {
                Navigate(target.AbsoluteUri);
            }
        }

        internal Rectangle ContentRectangle => new Rectangle(0, 0, view.ClientSize.Width, rows.Count * view.ItemHeight);

        internal void ScrollTo(Point point)
        {
            if (rows.Count > 0)
            {
                view.TopNode = rows[Math.Min(Math.Max(point.Y, 0) / view.ItemHeight, rows.Count - 1)];
            }
        }

        /// <summary>
        /// Stands for the ActiveX browser object, for its NewWindow3 event.
        /// </summary>
        private class ActiveX : SHDocVw.WebBrowser
        {
            public event SHDocVw.DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;

            public void RaiseNewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                NewWindow3?.Invoke(ref ppDisp, ref Cancel, dwFlags, bstrUrlContext, bstrUrl);
            }
        }
    }

    public class HtmlDocument
    {
        internal HtmlDocument(WebBrowser browser, PageDocument page)
        {
            DomDocument = page;
            Body = new HtmlElement(browser, page.Body);
            Window = new HtmlWindow(browser);
        }

        public object DomDocument { get; }
        public HtmlElement Body { get; }
        public HtmlWindow Window { get; }

        public void ExecCommand(string command, bool showUI, object value)
        {
        }
    }

    public class HtmlElement
    {
        private readonly WebBrowser browser;
        private readonly PageElement element;

        internal HtmlElement(WebBrowser browser, PageElement element)
        {
            this.browser = browser;
            this.element = element;
        }

        public string InnerHtml => element.Node.InnerHtml;
        public Rectangle ScrollRectangle => browser.ContentRectangle;
        public HtmlElementCollection Children => new HtmlElementCollection(element.Children.Count);
        public string Style { get; set; }

        public void SetAttribute(string name, string value)
        {
        }
    }

    public class HtmlElementCollection
    {
        internal HtmlElementCollection(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }

    public class HtmlWindow
    {
        private readonly WebBrowser browser;

        internal HtmlWindow(WebBrowser browser)
        {
            this.browser = browser;
        }

        public void ScrollTo(Point p)
        {
            browser.ScrollTo(p);
        }
    }

    public class HtmlElementEventArgs : EventArgs
    {
        public HtmlElement ToElement { get; }
        public HtmlElement FromElement { get; }
    }
}
