using System;
using System.IO;
using System.Linq;
using global::Installer;
using Tests.Support;
using Xunit;

namespace Tests.Installer
{
    public class InstallerStartupTests
    {
        [Fact]
        public void StartUpReadsTheMediumAndShowsTheBookTitle()
        {
            string root = Child.NewRoot();
            Medium.Write(root);
            Child.Run(root, typeof(InstallerStartupTests), nameof(StartUpBody));
        }

        static void StartUpBody()
        {
            InstallerFrm frm = new InstallerFrm();
            // The title and file lists below come from the medium Medium.Write laid out.
            Assert.True(frm.frmInit());
            Assert.Equal(Medium.TITLE + " Setup", frm.Text);
            object ins = Child.Field<object>(frm, "mInstall");
            string[] src = (string[])ins.GetType().GetProperty("SrcOswFiles").GetValue(ins);
            string[] trg = (string[])ins.GetType().GetProperty("TrgOswFiles").GetValue(ins);
            string[] cat = (string[])ins.GetType().GetProperty("TrgCatFiles").GetValue(ins);
            // Source names keep the medium's trailing underscore, and target names drop it.
            Assert.EndsWith("sample.osw_", Assert.Single(src));
            Assert.EndsWith("sample.osw", Assert.Single(trg));
            Assert.EndsWith("catalogs.jkw", Assert.Single(cat));
        }
    }
}
