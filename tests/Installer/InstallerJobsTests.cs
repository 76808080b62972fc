/*
 * Each test hands the name of its static body method to Child.Run, with a fresh root from
 * Child.NewRoot on which a paid or free medium is written first. For paid media, a
 * LicenceServerProcess is started and its Url is written into the medium. Bodies drive a Wizard
 * through the installer's pages. ToFolderPage reaches the folder page, and InstallIntoNewFolder
 * gets past it and starts the install. The bodies then check the wizard's messages, page number,
 * progress bar, copied files and registry value, and whether the form has closed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.Support;
using Xunit;

namespace Tests.Installer
{
    /// <summary>
    /// The installer's jobs, driven through InstallerFrm and its install object as Program joins them, each on a medium
    /// of its own; paid activation goes to stubs/LicenceServer, which always refuses.
    /// </summary>
    public class InstallerJobsTests
    {
        // Passes only the key page's local typing check (CKeyChecker); the licence server refuses it.
        const string CHECKSUM_OK_KEY = "ABCD-EFGH-JKMP-QRTW-XY34-67GR";
        /// <summary>
        /// Matches CHECKSUM_OK_KEY except for its last group, so it fails the key page's own check:
        /// MistypedKeyBody expects MSG_03_CHK and page 3 to stay.
        /// </summary>
        const string MISTYPED_KEY = "ABCD-EFGH-JKMP-QRTW-XY34-6789";

        /// <summary>
        /// Built from the working directory each time it is read, so it names the books folder
        /// under whatever directory the body runs in.
        /// </summary>
        static string Books { get { return Path.Combine(Directory.GetCurrentDirectory(), "books"); } }

        /// <summary>
        /// The server is disposed only after Child.Run returns or throws, so it stays up while the
        /// body uses the Url written into the medium.
        /// </summary>
        static void RunOnPaidMedium(string body)
        {
            string root = Child.NewRoot();
            using (LicenceServerProcess server = new LicenceServerProcess())
            {
                Medium.Write(root, "paid", server.Url);
                Child.Run(root, typeof(InstallerJobsTests), body);
            }
        }

        /// <summary>
        /// A free medium gets no server URL.
        /// </summary>
        static void RunOnFreeMedium(string body)
        {
            string root = Child.NewRoot();
            Medium.Write(root, "free");
            Child.Run(root, typeof(InstallerJobsTests), body);
        }

        /// <summary>Pages 1 to 4: Next, Accept, Next, and on paid media the key and Next.</summary>
        static Wizard ToFolderPage(string key)
        {
            Wizard w = new Wizard();
            w.Next();
            Assert.Equal(2, w.Page);
            // radioButton2_1 accepts the agreement; without it Next stays disabled and the page
            // does not change (see DeclineBody).
            w.Get<RadioButton>("radioButton2_1").PerformClick();
            w.Next();
            // A null key means a free medium, where the next page is already the folder page (page
            // 4).
            if (key != null)
            {
                Assert.Equal(3, w.Page);
                // Each dash-separated group goes into its own box, textBox3_1 upward; a six-group
                // key fills textBox3_1 to textBox3_6.
                string[] groups = key.Split('-');
                for (int i = 0; i < groups.Length; i++)
                {
                    w.Get<TextBox>("textBox3_" + (i + 1)).Text = groups[i];
                }
                // With a mistyped key, the wizard stays on page 3 after this Next, and the caller
                // checks that.
                w.Next();
            }
            return w;
        }

        /// <summary>Page 4 with a folder that doesn't exist yet (as Browse would fill it in), created after MSG_04_CHK_FOLDER; then Install.</summary>
        static void InstallIntoNewFolder(Wizard w)
        {
            Assert.Equal(4, w.Page);
            w.Get<TextBox>("textBox4_1").Text = Books;
            w.Next();
            // The folder-creation message is the latest one shown, and the folder exists right
            // after it, so it was created on that message.
            Assert.Equal(Wizard.Msg("MSG_04_CHK_FOLDER"), w.Messages.Last());
            Assert.True(Directory.Exists(Books));
            Assert.Equal(5, w.Page);
            // Next on page 5 starts the install.
            w.Next();
        }

        /// <summary>
        /// The installer puts the medium's files under a sample subfolder of the chosen folder.
        /// </summary>
        static string Installed(string name) { return Path.Combine(Books, "sample", name); }

        [Fact]
        public void PaidMediumCopiesRegistersAndShowsTheServersRefusal()
        {
            RunOnPaidMedium(nameof(PaidBody));
        }

        static void PaidBody()
        {
            using (Wizard w = ToFolderPage(CHECKSUM_OK_KEY))
            {
                InstallIntoNewFolder(w);
                // Refusals appear as the code, a colon and space, then the message text.
                string refusal = "9023: " + Wizard.Msg("MSG_9023");
                // The refusal arrives after Next returns, so the body waits for it instead of
                // asserting at once.
                w.WaitFor(() => w.Messages.Contains(refusal));
                Assert.Equal(6, w.Page);
                // The progress bar at its maximum shows the copy ran to its end before the
                // refusal.
                Assert.Equal(w.Get<ProgressBar>("progressBar6_1").Maximum, w.Get<ProgressBar>("progressBar6_1").Value);
                Assert.Equal("book data", File.ReadAllText(Installed("sample.osw")));
                // catalogs.jkw_ on the medium is installed as catalogs.jkw, byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine("oneswing", "sample", "catalogs.jkw_")), File.ReadAllBytes(Installed("catalogs.jkw")));
                // GetFullPath on both sides, with a slash appended to Books, makes the check
                // independent of separator style and of the trailing separator.
                Assert.Equal(Path.GetFullPath(Books + "/"), Path.GetFullPath(Wizard.Registered("oneswingfolderEx")));
                Assert.True(w.Get<Button>("button1").Enabled);
                // After the refusal, button1 is enabled and leads back to page 5.
                w.Click("button1");
                Assert.Equal(5, w.Page);
            }
        }

        [Fact]
        public void CancelAsksAndRollsBackTheCopyAndTheRegistration()
        {
            RunOnPaidMedium(nameof(CancelBody));
        }

        static void CancelBody()
        {
            using (Wizard w = ToFolderPage(CHECKSUM_OK_KEY))
            {
                InstallIntoNewFolder(w);
                w.WaitFor(() => w.Get<Button>("button1").Enabled);
                // Cancel as the answer to MSG_CLOSE keeps the form open and leaves the copied
                // files in place; OK closes it and undoes the copy and the registry value.
                w.Answer = DialogResult.Cancel;
                w.Click("button3");
                Assert.Equal(Wizard.Msg("MSG_CLOSE"), w.Messages.Last());
                Assert.False(w.Frm.IsDisposed);
                Assert.True(File.Exists(Installed("sample.osw")));
                w.Answer = DialogResult.OK;
                w.Click("button3");
                w.WaitFor(() => w.Frm.IsDisposed);
                Assert.False(File.Exists(Installed("sample.osw")));
                Assert.False(File.Exists(Installed("catalogs.jkw")));
                Assert.Null(Wizard.Registered("oneswingfolderEx"));
            }
        }

        [Fact]
        public void FreeMediumSkipsTheKeyAndItsRefusedActivationRollsBack()
        {
            RunOnFreeMedium(nameof(FreeBody));
        }

        static void FreeBody()
        {
            using (Wizard w = ToFolderPage(null))
            {
                InstallIntoNewFolder(w);
                // On a free medium the refused activation closes the form without a click, after
                // rolling back.
                w.WaitFor(() => w.Frm.IsDisposed);
                Assert.Equal("9018: " + Wizard.Msg("MSG_9018"), w.Messages.Last());
                Assert.False(File.Exists(Installed("sample.osw")));
                Assert.False(File.Exists(Installed("catalogs.jkw")));
                Assert.Null(Wizard.Registered("oneswingfolderEx"));
            }
        }

        [Fact]
        public void NextStaysOffUntilTheAgreementIsAccepted()
        {
            RunOnFreeMedium(nameof(DeclineBody));
        }

        static void DeclineBody()
        {
            using (Wizard w = new Wizard())
            {
                w.Next();
                Button next = w.Get<Button>("button2");
                Assert.False(next.Enabled);
                w.Get<RadioButton>("radioButton2_1").PerformClick();
                Assert.True(next.Enabled);
                w.Get<RadioButton>("radioButton2_2").PerformClick();
                Assert.False(next.Enabled);
                // Next while it is disabled leaves the wizard on page 2.
                w.Next();
                Assert.Equal(2, w.Page);
            }
        }

        [Fact]
        public void MistypedKeyIsRefusedByItsChecksum()
        {
            RunOnPaidMedium(nameof(MistypedKeyBody));
        }

        static void MistypedKeyBody()
        {
            using (Wizard w = ToFolderPage(MISTYPED_KEY))
            {
                Assert.Equal(Wizard.Msg("MSG_03_CHK"), w.Messages.Single());
                Assert.Equal(3, w.Page);
            }
        }

        [Fact]
        public void FolderInsideARegisteredOneIsRefused()
        {
            RunOnFreeMedium(nameof(RegisteredFolderBody));
        }

        static void RegisteredFolderBody()
        {
            // As a former install registered it: the installer's own backslash form.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Pelvitia\ONESWING").SetValue("oneswingfolderEx", Books.Replace('/', '\\') + "\\");
            // The subfolder exists beforehand, and Single requires the 9019 refusal to be the only
            // message.
            Directory.CreateDirectory(Path.Combine(Books, "sub"));
            using (Wizard w = ToFolderPage(null))
            {
                w.Get<TextBox>("textBox4_1").Text = Path.Combine(Books, "sub");
                w.Next();
                Assert.Equal("9019: " + Wizard.Msg("MSG_9019"), w.Messages.Single());
                Assert.Equal(4, w.Page);
            }
        }
    }
}
