/*
 * Saves a one-card wallet without and then with a password, reloading each time, then expects a
 * reload with the wrong password to fail and leave no rows.
 */
using Xunit;

namespace MyWallet_C.Tests
{
    public class WalletFileTests
    {
        [Fact]
        public void WalletFileRoundTripsWithAndWithoutPasswordAndRefusesAWrongOne()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("trip");
            DataSet1.CardsRow card = StartTests.AddCard(main, "Visa");
            main.dataSet11.CardReq.AddCardReqRow(card.ID, 100, "1234");
            foreach (string pass in new[] { "", "pw" })
            {
                main.MainPass = pass;
                main.SaveAllData();
                // The byte at offset 241 of the saved file is expected to mark whether a password
                // was set.
                Assert.Equal(pass == "" ? 0 : 1, System.IO.File.ReadAllBytes(main.WorkFileName)[241]);
                // Clearing first proves that the value checked below came back from the file.
                main.dataSet11.Clear();
                Assert.Empty(StartTests.AnswerAll(() => Assert.True(main.LoadData())));
                Assert.Equal("1234", main.dataSet11.CardReq[0].s_Value);
            }
            // Last, as the failed read leaves the file open.
            main.MainPass = "";
            // The file was last saved with "pw", so the empty password is wrong here.
            Assert.NotEmpty(StartTests.AnswerAll(() => Assert.False(main.LoadData())));
            Assert.Equal(0, main.dataSet11.CardReq.Count);
        }
    }
}
