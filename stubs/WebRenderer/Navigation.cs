// Part of the plain renderer stand-in (see WebBrowser.cs): the history behind the control's
// Navigate, GoBack, GoForward, CanGoBack, CanGoForward, Refresh and Stop.
using System;
using System.Collections.Generic;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Navigation : INavigation
    {
        private readonly WebBrowser browser;
        private readonly List<string> urls = new List<string>();
        private int index = -1;

        public Navigation(WebBrowser browser)
        {
            this.browser = browser;
        }

        public bool CanGoBack => index > 0;
        public bool CanGoForward => index < urls.Count - 1;
        public int HistoryCount => urls.Count;

        public void Go(string url) => browser.Start(url, -1);

        public bool Back()
        {
            if (!CanGoBack)
            {
                return false;
            }
            browser.Start(urls[index - 1], index - 1);
            return true;
        }

        public bool Forward()
        {
            if (!CanGoForward)
            {
                return false;
            }
            browser.Start(urls[index + 1], index + 1);
            return true;
        }

        /// <summary>Reads the current page again and raises no navigation events, as WinForms documents for Refresh
        /// (Mono's WebBrowser also refreshes itself whenever its Enabled changes).</summary>
        public void Reload()
        {
            if (index >= 0)
            {
                browser.Reread(urls[index]);
            }
        }

        public void Reload(ReloadOption option) => Reload();
        public void Stop() => browser.Stop();

        /// <summary>Records a finished load: a revisited entry becomes current, a new one drops the forward entries.
        /// As in a browser, a load of the current entry's URL keeps that entry, and the first page takes the place of
        /// the blank page the history starts with.</summary>
        internal void Commit(string url, int at)
        {
            if (at < 0 && index >= 0 && (urls[index] == url || urls.Count == 1 && urls[0] == "about:blank"))
            {
                urls[index] = url;
                at = index;
            }
            if (at < 0)
            {
                urls.RemoveRange(index + 1, urls.Count - index - 1);
                urls.Add(url);
                at = urls.Count - 1;
            }
            index = at;
        }

        public void Home() => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public void Go(string url, LoadFlags flags) => throw new NotSupportedException();
    }
}
