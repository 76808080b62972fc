/*
 * Entry point that sets Windows Forms rendering defaults, builds the installer form and runs its
 * message loop.
 */
using Installer;
using Installer.Properties;
using System;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>
    /// インストーラアプリケーションクラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメインエントリポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            InstallerFrm instFrm = new InstallerFrm();
            // When frmInit returns false the form is disposed and Main returns without ever
            // showing it.
            if(!instFrm.frmInit())
            {
                instFrm.Dispose();
                return;
            }
            Application.Run(instFrm);
        }
    }
}
