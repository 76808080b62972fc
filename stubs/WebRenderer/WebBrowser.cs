// Stand-in for a browser engine behind Mono's WinForms WebBrowser (there is none on this platform).
// Mono.WebBrowser.dll loads it when MONO_BROWSER_ENGINE=webkit: assembly "mono-webkit", type
// Mono.WebKit.WebBrowser. A plain renderer, not a browser: it raises the navigation events, keeps
// a history, loads file:// pages (and about:blank) as text, answers a few DOM reads from the page
// (Page.cs, Element.cs) and paints the page's text. Members nothing reaches throw NotSupportedException.
using System;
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
                e.Graphics.Clear(System.Drawing.Color.White);
                e.Graphics.DrawString(page.Text, control.Font, System.Drawing.Brushes.Black,
                    new System.Drawing.RectangleF(8, 8, Math.Max(1, control.Width - 16), Math.Max(1, control.Height - 16)));
            };
            return true;
        }

        /// <summary>
        /// Raises LoadStarted (the control's Navigating); unless a handler cancels, loads the page
        /// later on the UI thread and raises LoadCommited and LoadFinished (Navigated, DocumentCompleted).
        /// <paramref name="at"/> is the history entry being revisited, or -1 for a new one.
        /// </summary>
        internal void Start(string url, int at)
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
            if (started.Cancel || (seen[0] != null && seen[0].Cancel))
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
