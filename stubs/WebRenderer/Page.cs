// Part of the plain renderer stand-in (see WebBrowser.cs): the loaded page as the control's
// Document. The page is kept as its HTML source; DocumentElement.OuterHTML gets and sets it (the
// control's DocumentText), and the few DOM reads the programs make are answered from the source.
using System;
using System.Net;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Page : Node, IDocument
    {
        private static readonly Regex Hidden = new Regex(@"<!--.*?-->|<(script|style|head|title)\b.*?</\1\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex LineEnd = new Regex(@"<(br|hr|/p|/div|/h[1-6]|/li|/dt|/dd|/tr|/table|/ul|/ol)\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex AnyTag = new Regex(@"<[^>]*>");
        private static readonly Regex Spaces = new Regex(@"[ \t\r\n\f]+");

        private readonly WebBrowser browser;
        private readonly string url;
        private string source;

        public Page(WebBrowser browser, string url, string source)
        {
            page = this;
            this.browser = browser;
            this.url = url;
            this.source = source;
        }

        internal string Source
        {
            get { return source; }
            set
            {
                source = value ?? "";
                browser.Repaint();
            }
        }

        /// <summary>The page's text as it is painted: no tags, block ends as line breaks, entities decoded.</summary>
        internal string Text => PlainText(source);

        internal static string PlainText(string html)
        {
            string s = Spaces.Replace(Hidden.Replace(html, ""), " ");
            s = WebUtility.HtmlDecode(AnyTag.Replace(LineEnd.Replace(s, "\n"), ""));
            return Regex.Replace(s, @" *\n *", "\n").Trim();
        }

        public string Url => url;
        public IElement DocumentElement => new Element(this, "html", "", -1, 0, source.Length, source.Length);
        public IElement Body => Element.First(this, "body", null) ?? DocumentElement;
        public IElement Active => Body;
        public string Title
        {
            get
            {
                Element title = Element.First(this, "title", null);
                return title == null ? "" : title.InnerText;
            }
            set => throw new NotSupportedException();
        }
        public IElement GetElementById(string id) => Element.First(this, null, id);
        public IElementCollection GetElementsByTagName(string id) => ((Element)DocumentElement).GetElementsByTagName(id);

        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public string InvokeScript(string script) => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Forms => throw new NotSupportedException();
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
        public event EventHandler LoadStopped;
    }
}
