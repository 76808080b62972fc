// Part of the plain renderer stand-in (see WebBrowser.cs): the loaded page as the control's
// Document. The page is kept as its HTML source; DocumentElement.OuterHTML gets and sets it (the
// control's DocumentText); the few DOM reads the programs make, and the runs the page is painted
// in, are read from the source.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// Page keeps the loaded page only as HTML text and answers reads by scanning it with regular
    /// expressions, not from a parsed DOM. Setting Source drops the cached Runs, and the next read
    /// of Runs rebuilds them. Members a browser document would serve from a live DOM throw
    /// NotSupportedException here instead.
    /// </summary>
    internal class Page : Node, IDocument
    {
        private static readonly Regex Hidden = new Regex(@"<!--.*?-->|<(script|style|head|title)\b.*?</\1\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex LineEnd = new Regex(@"<(br|hr|/p|/div|/h[1-6]|/li|/dt|/dd|/tr|/table|/ul|/ol)\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex AnyTag = new Regex(@"<[^>]*>");
        private static readonly Regex Spaces = new Regex(@"[ \t\r\n\f]+");

        private readonly WebBrowser browser;
        private readonly string url;
        private string source;
        private List<Run> runs;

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
                runs = null;
                browser.Repaint();
            }
        }

        /// <summary>An HTML stretch's text: no tags, block ends as line breaks, entities decoded.</summary>
        internal static string PlainText(string html)
        {
            string s = Spaces.Replace(Hidden.Replace(html, ""), " ");
            s = WebUtility.HtmlDecode(AnyTag.Replace(LineEnd.Replace(s, "\n"), ""));
            return Regex.Replace(s, @" *\n *", "\n").Trim();
        }

        /// <summary>The page as it is painted, in text order: its text (a line break is "\n"), each piece with the href
        /// of the link it lies in, and the images whose source is a local file.</summary>
        internal List<Run> Runs
        {
            get
            {
                if (runs != null)
                {
                    return runs;
                }
                runs = new List<Run>();
                string html = Spaces.Replace(Hidden.Replace(source, ""), " ");
                string href = null;
                int at = 0;
                for (Match m = AnyTag.Match(html); ; m = m.NextMatch())
                {
                    int end = m.Success ? m.Index : html.Length;
                    if (end > at)
                    {
                        runs.Add(new Run { Text = WebUtility.HtmlDecode(html.Substring(at, end - at)), Href = href });
                    }
                    if (!m.Success)
                    {
                        return runs;
                    }
                    at = m.Index + m.Length;
                    Match tag = Element.Tag.Match(m.Value);
                    string name = tag.Groups[1].Value + tag.Groups[2].Value.ToLowerInvariant();
                    if (LineEnd.IsMatch(m.Value))
                    {
                        runs.Add(new Run { Text = "\n" });
                    }
                    else if (name == "a" || name == "/a")
                    {
                        href = name == "a" ? Element.Attribute(tag.Groups[3].Value, "href") : "";
                        href = href == "" ? null : href;
                    }
                    else if (name == "img")
                    {
                        // Only images whose resolved URL is an existing local file are painted; a
                        // browser would also fetch http and other images.
                        Image image = LocalImage(Element.Attribute(tag.Groups[3].Value, "src"));
                        if (image != null)
                        {
                            runs.Add(new Run { Image = image, Href = href });
                        }
                    }
                }
            }
        }

        /// <summary>A link's or an image's URL, resolved against the page's URL as a browser does; null when it isn't one.</summary>
        internal Uri Resolve(string href)
        {
            Uri from, to;
            return Uri.TryCreate(url ?? "about:blank", UriKind.Absolute, out from) && Uri.TryCreate(from, href, out to) ? to : null;
        }

        private Image LocalImage(string src)
        {
            Uri uri = Resolve(src);
            if (uri == null || !uri.IsFile || !File.Exists(uri.LocalPath))
            {
                return null;
            }
            try
            {
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(uri.LocalPath)));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public string Url => url;
        public IElement DocumentElement => new Element(this, "html", "", -1, 0, source.Length, source.Length);
        /// <summary>
        /// With no body tag this falls back to the whole document, where an HTML parser always
        /// supplies a body element.
        /// </summary>
        public IElement Body => Element.First(this, "body", null) ?? DocumentElement;
        public IElement Active => Body;
        public string Title
        {
            get
            {
                Element title = Element.First(this, "title", null);
                return title == null ? "" : title.InnerText;
            }
            // Setting the title throws here, where a browser's document lets its host change the
            // title.
            set => throw new NotSupportedException();
        }
        public IElement GetElementById(string id) => Element.First(this, null, id);
        public IElementCollection GetElementsByTagName(string id) => ((Element)DocumentElement).GetElementsByTagName(id);

        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        /// <summary>
        /// Writing into the page and running script throw here; a browser engine would carry them
        /// out.
        /// </summary>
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
        /// <summary>
        /// Nothing here ever raises LoadStopped.
        /// </summary>
        public event EventHandler LoadStopped;
    }

    /// <summary>A piece of a painted page: text, or an image; Href is the link it lies in, or null.</summary>
    internal class Run
    {
        public string Text;
        public Image Image;
        public string Href;
    }
}
