// Stand-in for a browser engine behind Mono's WinForms WebBrowser (there is none on this platform).
// Mono.WebBrowser.dll loads it when MONO_BROWSER_ENGINE=webkit: assembly "mono-webkit", type
// Mono.WebKit.WebBrowser. A plain renderer, not a browser: it raises the navigation events, keeps
// a history, loads file:// pages (and about:blank) as text, answers a few DOM reads from the page
// (Page.cs, Element.cs), paints the page's text and local images and follows a clicked link.
// Members nothing reaches throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private Control control;
        private readonly Navigation navigation;
        private Page page;
        // Holds the control's own Navigating args for the LoadStarted being raised (see Start).
        private WebBrowserNavigatingEventArgs[] waiting;
        // Only the last load that was started is finished; Stop drops the pending one.
        private int loads;
        // The links' boxes as last painted, for clicks.
        private readonly List<KeyValuePair<RectangleF, string>> links = new List<KeyValuePair<RectangleF, string>>();

        public WebBrowser()
        {
            navigation = new Navigation(this);
            page = new Page(this, null, "");
        }

        /// <summary>Called by the control's constructor with its own handle.</summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            control = Control.FromHandle(handle);
            // The control hands its Navigating handlers new args, so e.Cancel is read from them.
            ((System.Windows.Forms.WebBrowser)control).Navigating += delegate(object sender, WebBrowserNavigatingEventArgs e)
            {
                if (waiting != null)
                {
                    waiting[0] = e;
                    waiting = null;
                }
            };
            control.Paint += delegate(object sender, PaintEventArgs e)
            {
                Paint(e.Graphics);
            };
            control.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                foreach (KeyValuePair<RectangleF, string> link in links)
                {
                    if (link.Key.Contains(e.Location))
                    {
                        Follow(link.Value);
                        return;
                    }
                }
            };
            return true;
        }

        /// <summary>
        /// Paints the page's runs in text order, without layout: text wraps at the control's width (at a space where
        /// there is one), a line break starts a new line, an image stands where it is (shrunk to the width), links are
        /// blue and are kept for clicks.
        /// </summary>
        private void Paint(Graphics g)
        {
            g.Clear(Color.White);
            links.Clear();
            float left = 8, right = Math.Max(left + 1, control.Width - 8), x = left, y = 8, line = control.Font.Height;
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                foreach (Run run in page.Runs)
                {
                    string rest = run.Text;
                    if (run.Image != null || rest == "\n")
                    {
                        float width = run.Image == null ? 0 : Math.Min(run.Image.Width, right - left);
                        if (rest == "\n" || (x > left && x + width > right))
                        {
                            x = left;
                            y += line;
                            line = control.Font.Height;
                        }
                        if (run.Image != null)
                        {
                            float height = run.Image.Height * width / run.Image.Width;
                            g.DrawImage(run.Image, x, y, width, height);
                            Keep(run.Href, new RectangleF(x, y, width, height));
                            x += width;
                            line = Math.Max(line, height);
                        }
                        continue;
                    }
                    while ((rest = x == left ? rest.TrimStart() : rest).Length > 0)
                    {
                        int fit = Fit(g, rest, control.Font, format, right - x);
                        if (fit > 0 || x == left)
                        {
                            string part = rest.Substring(0, Math.Max(fit, 1));
                            SizeF size = g.MeasureString(part, control.Font, PointF.Empty, format);
                            g.DrawString(part, control.Font, run.Href == null ? Brushes.Black : Brushes.Blue, x, y, format);
                            Keep(run.Href, new RectangleF(x, y, size.Width, size.Height));
                            x += size.Width;
                            line = Math.Max(line, size.Height);
                            rest = rest.Substring(part.Length);
                        }
                        if (rest.Length > 0)
                        {
                            x = left;
                            y += line;
                            line = control.Font.Height;
                        }
                    }
                }
            }
        }

        /// <summary>How many of the text's first characters fit in the width, ending after a space where one does.</summary>
        private static int Fit(Graphics g, string text, Font font, StringFormat format, float width)
        {
            int low = 0, high = text.Length;
            while (low < high)
            {
                int middle = (low + high + 1) / 2;
                if (g.MeasureString(text.Substring(0, middle), font, PointF.Empty, format).Width <= width)
                {
                    low = middle;
                }
                else
                {
                    high = middle - 1;
                }
            }
            int space = low < text.Length && low > 0 ? text.LastIndexOf(' ', low - 1) : -1;
            return space > 0 ? space + 1 : low;
        }

        private void Keep(string href, RectangleF box)
        {
            if (href != null)
            {
                links.Add(new KeyValuePair<RectangleF, string>(box, href));
            }
        }

        /// <summary>
        /// A click on a link: its href resolved against the page's URL is navigated to, as a browser does. A javascript:
        /// link raises Navigating alone (no script runs here).
        /// </summary>
        private void Follow(string href)
        {
            Uri url = page.Resolve(href);
            if (url == null)
            {
                return;
            }
            if (url.Scheme == "javascript")
            {
                Starting(url.AbsoluteUri);
            }
            else
            {
                Start(url.AbsoluteUri, -1);
            }
        }

        /// <summary>
        /// Raises LoadStarted (the control's Navigating); unless a handler cancels, loads the page
        /// later on the UI thread and raises LoadCommited and LoadFinished (Navigated, DocumentCompleted).
        /// <paramref name="at"/> is the history entry being revisited, or -1 for a new one.
        /// </summary>
        internal void Start(string url, int at)
        {
            if (!Starting(url))
            {
                return;
            }
            int load = ++loads;
            control.BeginInvoke((MethodInvoker)delegate
            {
                if (load == loads)
                {
                    Finish(url, at);
                }
            });
        }

        /// <summary>Raises LoadStarted; false when a handler cancels.</summary>
        private bool Starting(string url)
        {
            WebBrowserNavigatingEventArgs[] seen = new WebBrowserNavigatingEventArgs[1];
            waiting = seen;
            LoadStartedEventArgs started = new LoadStartedEventArgs(url, "");
            if (LoadStarted != null)
            {
                LoadStarted(this, started);
            }
            if (waiting == seen)
            {
                waiting = null;
            }
            return !started.Cancel && (seen[0] == null || !seen[0].Cancel);
        }

        private void Finish(string url, int at)
        {
            navigation.Commit(url, at);
            Reread(url);
            if (LoadCommited != null)
            {
                LoadCommited(this, new LoadCommitedEventArgs(url));
            }
            if (LoadFinished != null)
            {
                LoadFinished(this, new LoadFinishedEventArgs(url));
            }
        }

        /// <summary>The page behind a URL: a file:// URL's file without its query and fragment; anything else is empty.</summary>
        private static string Read(string url)
        {
            if (!url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            string path = new Uri(url.Split('?', '#')[0]).LocalPath;
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        internal void Reread(string url)
        {
            page = new Page(this, url, Read(url));
            Repaint();
        }

        internal void Stop()
        {
            loads++;
        }

        internal void Repaint()
        {
            if (control != null)
            {
                control.Invalidate();
            }
        }

        public bool Initialized => control != null;
        public IDocument Document => page;
        public INavigation Navigation => navigation;
        public bool Offline { get => false; set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) => Repaint();
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public void ExecuteScript(string script) => throw new NotSupportedException();

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }
}
