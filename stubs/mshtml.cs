// Stands for the mshtml interop types of Internet Explorer's browser engine: the page's DOM as
// IHTMLDocument2, HTMLDocument, IHTMLElement and their collections. Here they are answered over the
// page that the WebBrowser stand-in parsed with HtmlAgilityPack, the way Internet Explorer answers.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace mshtml
{
    public interface IHTMLEventObj
    {
        IHTMLElement srcElement { get; }
    }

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

    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }
    }

    public interface HTMLDocument : IHTMLDocument2, HTMLDocumentEvents2_Event
    {
    }

    /// <summary>
    /// One loaded page: its elements from HTML down in document order, and its onmouseup event.
    /// </summary>
    internal class PageDocument : HTMLDocument
    {
        private readonly List<PageElement> elements = new List<PageElement>();
        internal readonly System.Windows.Forms.WebBrowser Browser;
        internal PageElement Body;

        public PageDocument(HtmlNode html, System.Windows.Forms.WebBrowser browser)
        {
            Browser = browser;
            Add(html, null);
            all = new PageElementCollection(elements);
        }

        private void Add(HtmlNode node, PageElement parent)
        {
            PageElement element = new PageElement(this, node, parent, elements.Count);
            elements.Add(element);
            if (parent != null)
            {
                parent.Children.Add(element);
            }
            if (Body == null && element.tagName == "BODY")
            {
                Body = element;
            }
            foreach (HtmlNode child in node.ChildNodes)
            {
                if (child.NodeType == HtmlNodeType.Element)
                {
                    Add(child, element);
                }
            }
        }

        public IHTMLElementCollection all { get; }

        public event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;

        internal void RaiseMouseUp(PageElement element)
        {
            onmouseup?.Invoke(new PageEventObj(element));
        }
    }

    internal class PageElement : IHTMLElement
    {
        /// <summary>
        /// Elements whose edges separate words in innerText.
        /// </summary>
        private static readonly HashSet<string> Blocks = new HashSet<string> { "address", "article", "aside", "blockquote", "br", "dd", "div", "dl", "dt", "footer", "form", "h1", "h2", "h3", "h4", "h5", "h6", "header", "hr", "li", "nav", "ol", "option", "p", "pre", "section", "table", "tbody", "td", "tfoot", "th", "thead", "tr", "ul" };
        private readonly PageDocument document;
        internal readonly HtmlNode Node;
        internal readonly List<PageElement> Children = new List<PageElement>();

        public PageElement(PageDocument document, HtmlNode node, PageElement parent, int index)
        {
            this.document = document;
            Node = node;
            parentElement = parent;
            sourceIndex = index;
        }

        public string tagName => Node.Name.ToUpperInvariant();

        public string className => Node.Attributes["class"]?.Value;

        public IHTMLElement parentElement { get; }

        public object children => new PageElementCollection(Children);

        public int sourceIndex { get; }

        public string innerText
        {
            get
            {
                StringBuilder text = new StringBuilder();
                AppendText(Node, text, true);
                return Collapse(text.ToString());
            }
        }

        public string outerHTML => Node.OuterHtml;

        public void click()
        {
            document.Browser.FollowLink(this);
        }

        /// <summary>
        /// The text directly inside the element, without its child elements' text.
        /// </summary>
        internal string OwnText
        {
            get
            {
                StringBuilder text = new StringBuilder();
                AppendText(Node, text, false);
                return Collapse(text.ToString());
            }
        }

        /// <summary>
        /// The link (an A with href) that is this element or encloses it, or null.
        /// </summary>
        internal HtmlNode Link => Node.AncestorsAndSelf("a").FirstOrDefault(a => a.Attributes["href"] != null);

        private static void AppendText(HtmlNode node, StringBuilder text, bool deep)
        {
            foreach (HtmlNode child in node.ChildNodes)
            {
                if (child.NodeType == HtmlNodeType.Text && node.Name != "script" && node.Name != "style")
                {
                    text.Append(HtmlEntity.DeEntitize(child.InnerText));
                }
                else if (child.NodeType == HtmlNodeType.Element)
                {
                    // Without deep, a child element only separates the text around it.
                    bool block = !deep || Blocks.Contains(child.Name);
                    text.Append(block ? " " : "");
                    if (deep)
                    {
                        AppendText(child, text, true);
                    }
                    text.Append(block ? " " : "");
                }
            }
        }

        /// <summary>
        /// Collapses whitespace runs to one space and trims; an empty text gives null.
        /// </summary>
        private static string Collapse(string text)
        {
            text = Regex.Replace(text, @"\s+", " ").Trim();
            return text == "" ? null : text;
        }
    }

    internal class PageElementCollection : IHTMLElementCollection
    {
        private readonly List<PageElement> items;

        public PageElementCollection(List<PageElement> items)
        {
            this.items = items;
        }

        public int length => items.Count;

        public object item(object name, object index)
        {
            // A number in name picks by position; any other name, such as a string id or element
            // name, gives null in this stub, unlike Internet Explorer, which also looks items up
            // by id and name. The index argument is ignored here.
            return name is int i && i >= 0 && i < items.Count ? items[i] : null;
        }

        public object tags(object tagName)
        {
            return new PageElementCollection(items.FindAll(e => string.Equals(e.tagName, (string)tagName, System.StringComparison.OrdinalIgnoreCase)));
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    internal class PageEventObj : IHTMLEventObj
    {
        public PageEventObj(IHTMLElement element)
        {
            srcElement = element;
        }

        public IHTMLElement srcElement { get; }
    }
}
