using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Support
{
    /// <summary>
    /// What the programs' drivers share: running the message loop, and answering the programs' modal message boxes
    /// (a timer that ticks inside their modal loop finds Mono's MessageBoxForm, records its text in
    /// <see cref="Messages"/> and closes it with <see cref="Answer"/>).
    /// </summary>
    public abstract class Driver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        protected Driver()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                    {
                        Messages.Add(Child.Field<string>(f, "msgbox_text"));
                        f.DialogResult = Answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Lets the program run until <paramref name="done"/> holds (at most 30 s).</summary>
        public void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
