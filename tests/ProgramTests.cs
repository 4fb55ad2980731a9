using System.IO;
using System.Linq;
using CharGen;
using Xunit;

namespace CharGen.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void HelpAboutShowsTheVersion()
        {
            MainForm view = App.Start();
            string version = null;
            App.Answer<AboutDlg>(dlg => version = dlg.versionLbl.Text, System.Windows.Forms.DialogResult.OK);
            App.Click(view, "aboutToolStripMenuItem");
            Assert.EndsWith(Manager.GetVersionString(), version);
        }
    }
}
