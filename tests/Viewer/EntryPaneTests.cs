using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OneSwingViewer;
using Tests.Support;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>The entry pane's jobs under Mono: select all and copy with the quotation footer, and the print copy;
    /// each run in a process of its own with its registry and home folder under a temp root. Ctrl is held on the X
    /// server, which the other tests share, so these run with the pop-up window's test, alone.</summary>
    [Collection(nameof(LiaiseWindowTests))]
    public class EntryPaneTests
    {
        static void Run(string body) { ViewerRun.InChildren(typeof(EntryPaneTests), body); }

        /// <summary>Starts the viewer on the two books; the English one forbids quoting.</summary>
        static ViewerRun Start(out WebBrowserExt pane)
        {
            ViewerRun.WriteBooks();
            File.AppendAllText(Path.Combine(ViewerRun.Books, "eiwa", "eiwa.osw"), "nocopy=1\n");
            ViewerRun.Register(ViewerRun.Books);
            ViewerRun v = new ViewerRun();
            Assert.True(v.Started, string.Join(" | ", v.Messages));
            pane = v.Get<WebBrowserExt>("webBrowserDetail");
            return v;
        }

        /// <summary>Shows the first entry found for the word and puts the focus on the pane.</summary>
        static void Show(ViewerRun v, WebBrowser pane, string word, string text, string button = "button_srch")
        {
            v.Search(word, button);
            v.Get<ListView>("listViewTitles").Items[0].Selected = true;
            v.WaitFor(() => pane.DocumentText.Contains(text) && pane.Document != null);
            pane.Focus();
            ViewerRun.Pump(200);
        }

        /// <summary>Presses Ctrl and the key in the pane, as its message pre-check sees them, with Ctrl held on the X
        /// server over the pane; <paramref name="letGo"/> releases Ctrl before the key.</summary>
        static void CtrlKey(WebBrowserExt pane, Keys key, bool letGo = false)
        {
            Point at = pane.PointToScreen(new Point(pane.Width / 2, pane.Height / 2));
            Xdotool("mousemove " + at.X + " " + at.Y + " keydown ctrl");
            foreach (Keys k in new[] { Keys.ControlKey, key })
            {
                Message m = Message.Create(pane.Handle, 0x0100, (IntPtr)(int)k, IntPtr.Zero);
                pane.PreProcessMessage(ref m);
                if (letGo && k == Keys.ControlKey) Xdotool("keyup ctrl");
            }
            if (!letGo) Xdotool("keyup ctrl");
        }

        static void Xdotool(string args)
        {
            Process.Start("xdotool", args).WaitForExit();
            ViewerRun.Pump(200);
        }

        [Fact]
        public void SelectAllAndCopyPutTheEntryTextWithTheQuotationFooterOnTheClipboard() { Run(nameof(CopyBody)); }

        static void CopyBody()
        {
            WebBrowserExt pane;
            using (ViewerRun v = Start(out pane))
            {
                ContextMenuStrip menu = v.Get<ContextMenuStrip>("contextMenuStrip_wbDetail");
                // before any entry the pane's menu opens with nothing to copy
                menu.Show(pane, Point.Empty);
                Assert.False(menu.Items[0].Enabled);
                menu.Close();
                Show(v, pane, "inu", "dog");
                // Ctrl let go before the A: a plain A selects nothing
                CtrlKey(pane, Keys.A, true);
                menu.Show(pane, Point.Empty);
                Assert.False(menu.Items[0].Enabled);
                menu.Close();
                CtrlKey(pane, Keys.A);
                menu.Show(pane, Point.Empty);
                Assert.True(menu.Items[0].Enabled);
                menu.Items[0].PerformClick();
                Assert.Equal("◇いぬ◇ dog, kept since old times\r\nJapanese Bookより引用", Clipboard.GetText(TextDataFormat.UnicodeText));
                // a book whose catalog forbids quoting copies nothing
                Clipboard.SetText("kept", TextDataFormat.UnicodeText);
                Show(v, pane, "apple", "a red fruit", "button_SrchAllBook");
                CtrlKey(pane, Keys.A);
                CtrlKey(pane, Keys.C);
                Assert.Equal("kept", Clipboard.GetText(TextDataFormat.UnicodeText));
                Assert.Empty(v.Messages);
            }
        }

        [Fact]
        public void TheFileMenuWritesThePrintCopyAndPageSetupEndsInAMessage() { Run(nameof(PrintBody)); }

        static void PrintBody()
        {
            WebBrowserExt pane;
            using (ViewerRun v = Start(out pane))
            {
                string print = Path.Combine(Application.CommonAppDataPath, "print.html");
                File.Delete(print);
                ToolStripMenuItem file = v.Get<ToolStripMenuItem>("menu_file");
                Show(v, pane, "inu", "dog");
                file.ShowDropDown();
                Assert.True(v.Get<ToolStripMenuItem>("menu_print").Enabled);
                string html = File.ReadAllText(print);
                File.Delete(print);
                Assert.Contains("dog, kept since old times", html);
                Assert.Contains(">Japanese Book</Div>", html);
                file.HideDropDown();
                // Mono has no page setup dialog: the program says so and goes on
                v.Get<ToolStripMenuItem>("menu_pageSetting").PerformClick();
                Assert.Single(v.Messages);
                // a book whose catalog forbids quoting is not printed
                Show(v, pane, "apple", "a red fruit", "button_SrchAllBook");
                file.ShowDropDown();
                Assert.False(v.Get<ToolStripMenuItem>("menu_print").Enabled);
                Assert.False(File.Exists(print));
            }
        }
    }
}
