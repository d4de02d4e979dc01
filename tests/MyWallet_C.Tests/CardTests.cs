using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyWallet_C.Tests
{
    public class CardTests
    {
        [Fact]
        public void AddCardFromTemplateAndFillItsFields()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("cards");
            NewListBox tree = (NewListBox)Ui.Field(main.F3, "NewListBox");
            tree.SelectedIndex = 0;
            Ui.Press(main.F3, 1, 0);
            Ui.Pump(() => Ui.Shown(main.F8));
            ListView templates = (ListView)Ui.Field(main.F8, "MyListView");
            ListViewItem bank = templates.Items.Cast<ListViewItem>().First(i => i.Text == "Bank Account");
            bank.Selected = true;
            bank.Focused = true;
            Ui.Press(main.F8, 0);
            Ui.Pump(() => Ui.Shown(main.F9));
            MyTableList fields = (MyTableList)Ui.Field(main.F9, "MyListBox");
            fields.SelectedIndex = 2;
            fields.Refresh();
            fields.SetNewText("My Bank");
            main.F9.Close();
            Ui.Pump(() => Ui.Shown(main.F3));
            Assert.Contains(main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>(), r => r.s_Value == "My Bank");
        }
    }
}
