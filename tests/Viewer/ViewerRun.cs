using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OneSwingViewer;
using Tests.Support;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>
    /// Starts the viewer as Program.Main joins it (MainProcess.initMainProcess, then initViewer) on books written under
    /// the current folder and registered in the value the installer writes; then drives its window as a user would
    /// and answers its message boxes (Driver).
    /// </summary>
    public sealed class ViewerRun : Driver
    {
        public readonly MainProcess Main = new MainProcess();
        public readonly OneSwingViewer.Viewer Viewer;
        public readonly bool Started;

        public static string Books { get { return Path.Combine(Directory.GetCurrentDirectory(), "books"); } }

        /// <summary>Two books: an English-Japanese one (entries in two files) and a Japanese one.</summary>
        public static void WriteBooks()
        {
            Write("eiwa/eiwa.osw", "name=English Book\ntype=32\n");
            Write("eiwa/honmon/a.jkwc", "== e1\nhead: apple\n\n<p>◇apple◇ a red fruit</p>\n== e2\nhead: apple pie\n\n<p>◇apple pie◇ a pie of apples</p>\n"
                + "== e3\nhead: pineapple\n\n<p>◇pineapple◇ a yellow fruit</p>\n");
            Write("eiwa/honmon/b.jkwc", "== e4\nhead: banana\n\n<p>◇banana◇ a long yellow fruit</p>\n");
            Write("kokugo/kokugo.osw", "name=Japanese Book\ntype=0\n");
            Write("kokugo/honmon/k.jkwc", "== k1\nhead: いぬ\nkey: inu\n\n<p>◇いぬ◇ dog, kept since old times</p>\n== k2\nhead: アップル\nkey: appuru\n\n<p>◇アップル◇ りんご</p>\n");
        }

        public static void Write(string file, string text)
        {
            string path = Path.Combine(Books, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>Runs the bodies of <paramref name="type"/> one after the other, each in a process of its own on one
        /// temp root with its registry and home folder, so a later body sees what an earlier one saved.</summary>
        public static void InChildren(Type type, params string[] bodies)
        {
            string root = Child.NewRoot();
            foreach (string body in bodies)
            {
                Child.Run(root, type, body, new Dictionary<string, string> { { "HOME", Path.Combine(root, "home") } });
            }
        }

        public static void Register(string folders)
        {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Pelvitia\oneswing").SetValue("oneswingfolderEx", folders);
        }

        public ViewerRun(string oswArgument = "")
        {
            Main.initMainProcess();
            Started = Main.initViewer(oswArgument);
            if (Started)
            {
                Viewer = Child.Field<List<OneSwingViewer.Viewer>>(Main, "viewers").Single();
                WaitFor(() => Get<TabControl>("tab_book").TabPages.Count > 0 && Get<TextBox>("textBox_srchTxt").Focused);
            }
        }

        public T Get<T>(string field) { return Child.Field<T>(Viewer, field); }

        /// <summary>Presses a button once ButtonBase's guard against double clicks has passed.</summary>
        public void Click(string button)
        {
            Press(Get<Button>(button));
        }

        /// <summary>Clicks a button and releases it as a mouse does, which lets the program's buttons take the next click.</summary>
        public static void Press(Button button)
        {
            Pump(300);
            button.PerformClick();
            Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }

        /// <summary>Raises a control's event as the user's input does, through its protected On... method.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Runs <paramref name="act"/> once on the first form of type T that is shown, also inside its modal loop,
        /// once the form has settled.</summary>
        public static void OnShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    Pump(300);
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>Selects a row and raises the list's Click, as a mouse click on it does.</summary>
        public static void ClickRow(ListView list, int row)
        {
            list.Items[row].Selected = true;
            Raise(list, "OnClick", EventArgs.Empty);
        }

        /// <summary>Types the text and presses the search button; waits for the result list.</summary>
        public string[] Search(string text, string button = "button_srch")
        {
            Get<TextBox>("textBox_srchTxt").Text = text;
            ListView list = Get<ListView>("listViewTitles");
            list.Items.Clear();
            Click(button);
            WaitFor(() => list.Items.Count > 0);
            return Results;
        }

        public string[] Results
        {
            get { return Get<ListView>("listViewTitles").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }
        }
    }
}
