using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using global::Installer;
using Tests.Support;
using Xunit;

namespace Tests.Installer
{
    /// <summary>
    /// Drives the installer's form as a user would: presses its buttons and answers its modal message boxes (Driver).
    /// </summary>
    public sealed class Wizard : Driver
    {
        public readonly InstallerFrm Frm = new InstallerFrm();

        public Wizard()
        {
            Assert.True(Frm.frmInit());
        }

        public int Page { get { return Child.Field<int>(Frm, "mPanelNo"); } }

        public T Get<T>(string field) { return Child.Field<T>(Frm, field); }

        /// <summary>Presses a button once its 500 ms guard against double clicks (InstallerControls.ButtonBase) has passed.</summary>
        public void Click(string button)
        {
            Pump(600);
            Get<Button>(button).PerformClick();
            Pump(100);
        }

        public void Next() { Click("button2"); }

        /// <summary>The text of a message as the installer shows it.</summary>
        public static string Msg(string id) { return MsgControl.getInstance().Get(id); }

        /// <summary>Reads a value under the key the viewer reads (RegistryControl.cs), with its spelling.</summary>
        public static string Registered(string name)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Pelvitia\oneswing"))
            {
                return key == null ? null : (string)key.GetValue(name);
            }
        }
    }

    /// <summary>Starts stubs/LicenceServer (built beside Tests.exe) on a free port, as the README starts it.</summary>
    public sealed class LicenceServerProcess : IDisposable
    {
        readonly Process process;
        public readonly string Url;

        public LicenceServerProcess()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("listening", process.StandardOutput.ReadLine());
            Url = "http://127.0.0.1:" + port + "/activate";
        }

        public void Dispose()
        {
            process.Kill();
            process.Dispose();
        }
    }
}
