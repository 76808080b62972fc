// Part of the plain renderer stand-in (see WebBrowser.cs): elements of a loaded page, found in its
// HTML source by tag name or id. An element is a stretch of the source: its start tag up to the
// matching end tag. It answers reads (tag name, attributes, inner and outer HTML, inner text);
// only the whole page (the document element) can be set.
using System;
using System.Collections;
using System.Net;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Element : Node, IElement
    {
        internal static readonly Regex Tag = new Regex(@"<(/?)([A-Za-z][A-Za-z0-9]*)([^>]*)>");
        private static readonly string[] Empty = { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "wbr" };

        private readonly string tag;
        private readonly string attributes;
        // start < 0 marks the document element: the whole page.
        private readonly int start, innerStart, innerEnd, end;

        public Element(Page page, string tag, string attributes, int start, int innerStart, int innerEnd, int end)
        {
            this.page = page;
            this.tag = tag;
            this.attributes = attributes;
            this.start = start;
            this.innerStart = innerStart;
            this.innerEnd = innerEnd;
            this.end = end;
        }

        /// <summary>The elements whose start tags lie between from and to, of a tag name and an id where these are given.</summary>
        internal static ElementCollection Find(Page page, int from, int to, string tag, string id)
        {
            ElementCollection found = new ElementCollection();
            // Start tags are found by a regular expression run over the raw source text, so tags
            // written inside comments or scripts are matched too, whereas a browser's DOM first
            // parses the page into a tree of nodes.
            for (Match m = Tag.Match(page.Source, from); m.Success && m.Index < to; m = m.NextMatch())
            {
                if (m.Groups[1].Value == "/" || (tag != null && !m.Groups[2].Value.Equals(tag, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                Element element = At(page, m);
                if (id == null || id == element.GetAttribute("id"))
                {
                    found.Add(element);
                }
            }
            return found;
        }

        internal static Element First(Page page, string tag, string id)
        {
            ElementCollection found = Find(page, 0, page.Source.Length, tag, id);
            return found.Count > 0 ? (Element)found[0] : null;
        }

        /// <summary>The element a start tag opens: up to its matching end tag, or to the page's end when none follows.</summary>
        private static Element At(Page page, Match open)
        {
            string name = open.Groups[2].Value;
            string attributes = open.Groups[3].Value;
            int inner = open.Index + open.Length;
            if (attributes.EndsWith("/") || Array.IndexOf(Empty, name.ToLowerInvariant()) >= 0)
            {
                return new Element(page, name, attributes, open.Index, inner, inner, inner);
            }
            int depth = 1;
            for (Match m = open.NextMatch(); m.Success; m = m.NextMatch())
            {
                if (m.Groups[2].Value.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    depth += m.Groups[1].Value == "/" ? -1 : 1;
                    if (depth == 0)
                    {
                        return new Element(page, name, attributes, open.Index, inner, m.Index, m.Index + m.Length);
                    }
                }
            }
            return new Element(page, name, attributes, open.Index, inner, page.Source.Length, page.Source.Length);
        }

        public string TagName => tag.ToUpperInvariant();

        public string OuterHTML
        {
            get => start < 0 ? page.Source : page.Source.Substring(start, end - start);
            set
            {
                if (start >= 0)
                {
                    throw new NotSupportedException();
                }
                page.Source = value;
            }
        }

        public string InnerHTML { get => page.Source.Substring(innerStart, innerEnd - innerStart); set => throw new NotSupportedException(); }
        public string InnerText { get => Page.PlainText(InnerHTML); set => throw new NotSupportedException(); }
        public string OuterText { get => InnerText; set => throw new NotSupportedException(); }
        public IElementCollection All => Find(page, innerStart, innerEnd, null, null);
        public IElementCollection GetElementsByTagName(string id) => Find(page, innerStart, innerEnd, id, null);

        /// <summary>An attribute's value from the start tag, "" when it has none.</summary>
        public string GetAttribute(string name) => Attribute(attributes, name);

        /// <summary>An attribute's value from a start tag's attributes, "" when they have none.</summary>
        internal static string Attribute(string attributes, string name)
        {
            Match m = Regex.Match(attributes, @"(?:^|\s)" + Regex.Escape(name) + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+))", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value) : "";
        }

        public bool HasAttribute(string name) => Regex.IsMatch(attributes, @"(?:^|\s)" + Regex.Escape(name) + @"(?=\s|=|/|$)", RegexOptions.IgnoreCase);

        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public void SetAttribute(string name, string value) => throw new NotSupportedException();
        public IElementCollection Children => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollWidth => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public System.IO.Stream ContentStream => throw new NotSupportedException();
    }

    /// <summary>A list of found elements, as the control enumerates them.</summary>
    internal class ElementCollection : ArrayList, IElementCollection
    {
        IElement IElementCollection.this[int index] { get => (IElement)this[index]; set => this[index] = value; }
        INode INodeList.this[int index] { get => (INode)this[index]; set => this[index] = value; }
    }

    /// <summary>What the page and its elements share as nodes: their page; the rest is not reached.</summary>
    internal abstract class Node : INode
    {
        protected Page page;

        public IDocument Owner => page;

        /// <summary>
        /// Tree navigation, node editing, attribute collections and event attachment all throw
        /// NotSupportedException here, while a browser's DOM node provides them.
        /// </summary>
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode AppendChild(INode child) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp, MouseOver, OnFocus, OnBlur;
    }
}
