using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyWallet_C.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsChooserListingWallets()
        {
            Ui.Reset();
            Directory.CreateDirectory(Path.Combine(Ui.Home, "sub"));
            File.WriteAllText(Path.Combine(Ui.Home, "sub", "two.cwl"), "");
            Form1 main = Ui.Start();
            Assert.True(Ui.Shown(main.F2));
            ListView list = (ListView)((Control)Ui.Field(main.F2, "documentList1")).Controls[0];
            Ui.Pump(() => list.Items.Count == 1);
            Assert.Equal("two", list.Items[0].Text);
        }

        [Fact]
        public void NewSavesAnEmptyEncryptedWalletThatTheListShows()
        {
            Ui.Reset();
            Form1 main = Ui.Start();
            string path = Path.Combine(Ui.Home, "home.cwl");
            Ui.Dialog d = Ui.SaveAs(path);
            Ui.Press(main.F2, 0);
            Assert.True(d.Seen);
            byte[] file = File.ReadAllBytes(path);
            Assert.Equal(2, file[240]);
            Assert.DoesNotContain("DataSet1", System.Text.Encoding.ASCII.GetString(file));
            ListView list = (ListView)((Control)Ui.Field(main.F2, "documentList1")).Controls[0];
            Ui.Pump(() => list.Items.Count == 1 && list.Items[0].Text == "home");
        }
    }
}
