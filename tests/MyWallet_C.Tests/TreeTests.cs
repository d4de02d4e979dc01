/*
 * Drives the category tree held in F3 through its menu items and dialogs, then checks the DataSet1
 * tables behind it. The helpers turn names into selections: Lines reads every other item of the
 * NewListBox, Select and SelectCard set SelectedIndex, and Raise calls protected Control handlers
 * through reflection. Redrawn waits until the PicturesArr field holds a different array, so
 * callers take the old value before the step that rebuilds the tree. Reopen closes and reopens the
 * wallet, so the checks that follow see what was saved.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyWallet_C.Tests
{
    /// <summary>
    /// The tree screen (Form3): categories (Form4, Form5, Form8 as template picker), opening and
    /// closing them, moving and copying cards, Settings (Form15) and About (Form10).
    /// </summary>
    public class TreeTests
    {
        [Fact]
        public void AddCategoryWithIconAndDefaultTemplate()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("add");
            Select(main, "add");
            Ui.Press(main.F3, 1, 1);
            // An empty name box is what the test waits for before working on a new category.
            Ui.Wait(main.F4, () => ((TextBox)Ui.Field(main.F4, "textBox1")).Text == "");
            // The protected OnClick of IconButton is raised directly to open F5.
            Raise(Ui.Field(main.F4, "IconButton"), "OnClick", EventArgs.Empty);
            ListView icons = (ListView)Ui.Field(main.F5, "PictureList");
            // The test waits for at least six icons so that item 5 exists.
            Ui.Wait(main.F5, () => icons.Items.Count > 5);
            // The picked item's Tag is the value expected later in i_Icon.
            int icon = Pick(icons.Items[5]);
            Ui.Press(main.F5, 0);
            Ui.Wait(main.F4, () => (string)Ui.Field(main.F4, "ChangeParam") == "");
            Raise(Ui.Field(main.F4, "TempButton"), "OnClick", EventArgs.Empty);
            Ui.Wait(main.F8, () => true);
            ListView templates = (ListView)Ui.Field(main.F8, "MyListView");
            // The template is chosen by its shown text, and its Tag must end up in i_DefaultCard.
            int template = Pick(templates.Items.Cast<ListViewItem>().First(i => i.Text == "Bank Account"));
            Ui.Press(main.F8, 0);
            Ui.Wait(main.F4, () => (string)Ui.Field(main.F4, "ChangeParam") == "");
            ((TextBox)Ui.Field(main.F4, "textBox1")).Text = "Banks";
            Ui.Press(main.F4, 0);
            Ui.Wait(main.F3, () => Lines(main).Contains("Banks"));
            DataSet1.CardGroupsRow row = Group(main, "Banks");
            // The new group must hang under the selected root and carry the picked template and
            // icon.
            Assert.Equal(Group(main, "add").ID, row.i_HiGroup);
            Assert.Equal(template, row.i_DefaultCard);
            Assert.Equal(icon, row.i_Icon);
            Assert.NotEqual(10, icon);
        }

        [Fact]
        public void EditCategoryRenamesIt()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("edit");
            AddCategory(main, "edit", "Old");
            Select(main, "Old");
            Ui.Press(main.F3, 1, 8);
            TextBox name = (TextBox)Ui.Field(main.F4, "textBox1");
            // Editing fills the box with the current name, while adding starts it empty.
            Ui.Wait(main.F4, () => name.Text == "Old");
            name.Text = "New";
            Ui.Press(main.F4, 0);
            Ui.Wait(main.F3, () => Lines(main).Contains("New"));
            // Renaming must keep the group count at two (root and the category) and keep the
            // parent link.
            Assert.Equal(2, main.dataSet11.CardGroups.Count);
            Assert.Equal(Group(main, "edit").ID, Group(main, "New").i_HiGroup);
        }

        [Fact]
        public void DeleteCategoryTakesSubcategoriesCardsAndTheirValues()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("del");
            AddCategory(main, "del", "Home");
            AddCategory(main, "Home", "Sub");
            // Home is opened so that Sub appears as a line and can take a card.
            DoubleClick(main, "Home");
            AddCard(main, "Sub", "deep");
            AddCard(main, "del", "kept");
            Reopen(main, "del");
            Select(main, "Home");
            Ui.Dialog no = Ui.Answer(DialogResult.No);
            // Answering No must leave all three groups in place.
            Ui.Press(main.F3, 1, 6);
            Assert.True(no.Seen);
            Assert.Equal(3, main.dataSet11.CardGroups.Count);
            Select(main, "Home");
            Ui.Answer(DialogResult.Yes);
            Ui.Press(main.F3, 1, 6);
            Reopen(main, "del");
            // Yes removes Home, Sub, the card in Sub and that card's values; the root's card
            // survives.
            Assert.Equal(new[] { "del", "Bank Account" }, Lines(main));
            Assert.Equal(1, main.dataSet11.CardGroups.Count);
            Assert.Equal(1, main.dataSet11.Cards.Count);
            Assert.DoesNotContain(main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>(), r => r.s_Value == "deep");
            // Every CardReq row left is either the open-category row with i_Card -10 or a value of
            // the one card that remains.
            Assert.All(main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>(), r => Assert.True(r.i_Card == -10 || r.i_Card == main.dataSet11.Cards[0].ID));
        }

        [Fact]
        public void DoubleClickOpensAndClosesCategoriesAndReopeningRestoresThem()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("open");
            AddCategory(main, "open", "Home");
            AddCategory(main, "Home", "Sub");
            // Only the children of open categories are listed: Sub appears after Home is
            // double-clicked, goes on the second double-click, and double-clicking the root leaves
            // Home listed.
            Assert.Equal(new[] { "open", "Home" }, Lines(main));
            DoubleClick(main, "Home");
            Assert.Equal(new[] { "open", "Home", "Sub" }, Lines(main));
            DoubleClick(main, "Home");
            Assert.Equal(new[] { "open", "Home" }, Lines(main));
            DoubleClick(main, "open");
            Assert.Equal(new[] { "open", "Home" }, Lines(main));
            DoubleClick(main, "Home");
            // Home was left open before Reopen, so it comes back open and Sub is listed.
            Reopen(main, "open");
            Assert.Equal(new[] { "open", "Home", "Sub" }, Lines(main));
            // Down and End stop at the last line.
            Select(main, "Home");
            Raise(Tree(main), "OnKeyDown", new KeyEventArgs(Keys.Down));
            Raise(Tree(main), "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(2, Tree(main).SelectedIndex);
            Raise(Tree(main), "OnKeyDown", new KeyEventArgs(Keys.End));
            Assert.Equal(2, Tree(main).SelectedIndex);
        }

        [Fact]
        public void CutCopyPasteAndDeleteCards()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("move");
            AddCategory(main, "move", "Home");
            int card = AddCard(main, "move", "v");
            int home = Group(main, "Home").ID;
            Select(main, "Bank Account");
            // Menu item 3 followed by 5 on Home must move the card there, as the group assertion
            // shows.
            Ui.Press(main.F3, 1, 3);
            Select(main, "Home");
            Ui.Press(main.F3, 1, 5);
            Assert.Equal(home, main.dataSet11.Cards.FindByID(card).i_Group);
            DoubleClick(main, "Home");
            Select(main, "Bank Account");
            Ui.Press(main.F3, 1, 4);
            Select(main, "move");
            Ui.Press(main.F3, 1, 5);
            // After item 4 and a paste, exactly one card has an ID other than the original's, and
            // that card is the copy.
            DataSet1.CardsRow copy = main.dataSet11.Cards.Cast<DataSet1.CardsRow>().Single(c => c.ID != card);
            Assert.Equal(Group(main, "move").ID, copy.i_Group);
            // The copy must carry its own CardReq row holding the value.
            Assert.Equal(1, Values(main, copy.ID, "v"));
            int copyId = copy.ID;
            SelectCard(main, copyId);
            Ui.Dialog yes = Ui.Answer(DialogResult.Yes);
            Ui.Press(main.F3, 1, 6);
            Assert.True(yes.Seen);
            // Deleting the copy removes its row and its values and leaves the original in Home.
            Assert.Null(main.dataSet11.Cards.FindByID(copyId));
            Assert.DoesNotContain(main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>(), r => r.i_Card == copyId);
            Assert.Equal(home, main.dataSet11.Cards.FindByID(card).i_Group);
            // Paste with nothing selected puts the card into the root category.
            Select(main, "Bank Account");
            Ui.Press(main.F3, 1, 3);
            // SelectedIndex -1 clears the selection.
            Tree(main).SelectedIndex = -1;
            Ui.Press(main.F3, 1, 5);
            Assert.Equal(Group(main, "move").ID, main.dataSet11.Cards.FindByID(card).i_Group);
        }

        [Fact]
        public void SettingsRememberOpenCategoriesOverRestartAndAboutShowsVersion()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("set");
            CheckBox check = Settings(main);
            Assert.True(check.Checked);
            check.Checked = false;
            Ui.Press(main.F15, 0);
            Ui.Wait(main.F3, () => true);
            // Leaving with index 0 stores the unchecked box as RemOpenGroups 0.
            Assert.Equal(0, main.RemOpenGroups);
            check = Settings(main);
            Assert.False(check.Checked);
            check.Checked = true;
            // The box is checked again, but leaving with index 1 discards the change, so the value
            // stays 0.
            Ui.Press(main.F15, 1);
            Ui.Wait(main.F3, () => true);
            Assert.Equal(0, main.RemOpenGroups);

            Ui.Press(main.F3, 1, 13);
            Ui.Pump(() => Ui.Shown(main.F10));
            // The first label repeats the window title, and the second must contain
            // Application.ProductVersion.
            Assert.Equal(main.F10.Text, ((Label)Ui.Field(main.F10, "label1")).Text);
            Assert.Contains(Application.ProductVersion, ((Label)Ui.Field(main.F10, "label2")).Text);
            Ui.Press(main.F10, 0);
            Ui.Wait(main.F3, () => true);

            // Pressing index 0 locks; after the restart the setting is read back as 0 and the box
            // shows unchecked.
            Ui.Press(main.F3, 0);
            main = Ui.Start();
            Assert.Equal(0, main.RemOpenGroups);
            Assert.False(Settings(main).Checked);
        }

        // Rules the jobs rest on.

        [Fact]
        public void RootCategoryRefusesEditAndDelete()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("root");
            Select(main, "root");
            Ui.Dialog edit = Ui.Answer(DialogResult.OK);
            // On the root, editing shows a message captioned "Edit Group" and F4 never opens.
            Ui.Press(main.F3, 1, 8);
            Assert.Equal("Edit Group", edit.Caption);
            Assert.False(Ui.Shown(main.F4));
            Select(main, "root");
            Ui.Dialog delete = Ui.Answer(DialogResult.Yes);
            // Even with Yes as the answer, deleting the root only shows a message captioned
            // "Delete Group".
            Ui.Press(main.F3, 1, 6);
            Assert.Equal("Delete Group", delete.Caption);
            Reopen(main, "root");
            Assert.Equal(new[] { "root" }, Lines(main));
            // After the reopen the root is still the only line, and its parent ID is -1.
            Assert.Equal(-1, Group(main, "root").i_HiGroup);
        }

        [Fact]
        public void CopiedCardHasItsOwnFieldValues()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("copy");
            int card = AddCard(main, "copy", "first");
            Select(main, "Bank Account");
            Ui.Press(main.F3, 1, 4);
            Select(main, "copy");
            Ui.Press(main.F3, 1, 5);
            int copy = main.dataSet11.Cards.Cast<DataSet1.CardsRow>().Single(c => c.ID != card).ID;
            SelectCard(main, copy);
            // Item 8 on the copy opens F7 and then F9, where "second" is written into the third
            // field row.
            Ui.Press(main.F3, 1, 8);
            Ui.Wait(main.F7, () => true);
            Ui.Press(main.F7, 0);
            Ui.Wait(main.F9, () => true);
            SetField(main, "second");
            main.F9.Close();
            Ui.Wait(main.F7, () => true);
            main.F7.Close();
            Ui.Wait(main.F3, () => true);
            // The original keeps "first" and never gets "second", so the copy's field values are
            // separate rows, not shared ones.
            Assert.Equal(1, Values(main, card, "first"));
            Assert.Equal(0, Values(main, card, "second"));
            Assert.Equal(1, Values(main, copy, "second"));
        }

        [Fact]
        public void OpenCategoriesAreKeptAsIdListOnlyWhileRemembering()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("keep");
            AddCategory(main, "keep", "Home");
            AddCategory(main, "Home", "Sub");
            DoubleClick(main, "Home");
            Reopen(main, "keep");
            DataSet1.CardReqRow kept = main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>().Single(r => r.i_Card == -10);
            // The open categories are kept in the CardReq row with i_Card -10 as group IDs, each
            // followed by ';'. Sub has no children, so only the root and Home are listed.
            Assert.Equal(Group(main, "keep").ID + ";" + Group(main, "Home").ID + ";", kept.s_Value);
            Settings(main).Checked = false;
            Ui.Press(main.F15, 0);
            Ui.Wait(main.F3, () => true);
            Reopen(main, "keep");
            // With remembering off, Home comes back closed after Reopen, so Sub is not listed.
            Assert.Equal(new[] { "keep", "Home" }, Lines(main));
        }

        // Helpers

        private static NewListBox Tree(Form1 main)
        {
            return (NewListBox)Ui.Field(main.F3, "NewListBox");
        }

        /// <summary>The names of the tree's visible lines, top to bottom.</summary>
        private static string[] Lines(Form1 main)
        {
            NewListBox tree = Tree(main);
            // Each line takes two items, so line i's name is item 2i+1; for example, 6 items give
            // 3 lines, read from items 1, 3 and 5.
            return Enumerable.Range(0, tree.Items.Count / 2).Select(i => (string)tree.Items[i * 2 + 1]).ToArray();
        }

        private static void Select(Form1 main, string name)
        {
            // The test waits until the name appears, since the tree may still be rebuilding.
            Ui.Pump(() => Lines(main).Contains(name));
            // SelectedIndex counts lines, not items, so the line's position is used directly.
            Tree(main).SelectedIndex = Array.IndexOf(Lines(main), name);
        }

        /// <summary>Selects the card line whose ID is given, through Form3's line map.</summary>
        private static void SelectCard(Form1 main, int id)
        {
            int[,] map = (int[,])Ui.Field(main.F3, "PicturesArr");
            int idColumn = (int)Ui.Field(main.F3, "IDColumn"), kindColumn = (int)Ui.Field(main.F3, "KindColumn");
            int row = Enumerable.Range(1, map.GetLength(0) - 1).First(r => map[r, kindColumn] == 3 && map[r, idColumn] == id);
            Tree(main).SelectedIndex = row - 1;
        }

        private static void DoubleClick(Form1 main, string name)
        {
            Select(main, name);
            Raise(Tree(main), "OnDoubleClick", EventArgs.Empty);
        }

        private static void Raise(object control, string method, EventArgs e)
        {
            // The protected On handlers of Control are looked up by name; DoEvents then runs what
            // they queued.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        private static int Pick(ListViewItem item)
        {
            // The item is selected and focused as a user's choice would be, and its Tag is
            // returned as the picked ID.
            item.Selected = true;
            item.Focused = true;
            return (int)item.Tag;
        }

        private static DataSet1.CardGroupsRow Group(Form1 main, string name)
        {
            // Single throws if two groups share a name, so the tests give each category its own
            // name.
            return main.dataSet11.CardGroups.Cast<DataSet1.CardGroupsRow>().Single(g => g.s_Name == name);
        }

        private static int Values(Form1 main, int card, string value)
        {
            // Counts the CardReq rows of one card that hold exactly this value.
            return main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>().Count(r => r.i_Card == card && r.s_Value == value);
        }

        private static void AddCategory(Form1 main, string parent, string name)
        {
            Select(main, parent);
            Ui.Press(main.F3, 1, 1);
            Ui.Wait(main.F4, () => ((TextBox)Ui.Field(main.F4, "textBox1")).Text == "");
            ((TextBox)Ui.Field(main.F4, "textBox1")).Text = name;
            // The old array is captured before Ok so Redrawn can tell when the tree has been
            // rebuilt.
            object old = Ui.Field(main.F3, "PicturesArr");
            Ui.Press(main.F4, 0);
            Redrawn(main, old);
        }

        /// <summary>
        /// Adds a "Bank Account" card to the category with one field filled, as Menu > Add Card,
        /// the template picker and the card editor do; returns the card's ID.
        /// </summary>
        private static int AddCard(Form1 main, string category, string value)
        {
            Select(main, category);
            // Menu item 0 opens F8, where the template is picked.
            Ui.Press(main.F3, 1, 0);
            Ui.Wait(main.F8, () => true);
            ListView templates = (ListView)Ui.Field(main.F8, "MyListView");
            Pick(templates.Items.Cast<ListViewItem>().First(i => i.Text == "Bank Account"));
            Ui.Press(main.F8, 0);
            Ui.Wait(main.F9, () => true);
            SetField(main, value);
            object old = Ui.Field(main.F3, "PicturesArr");
            main.F9.Close();
            Redrawn(main, old);
            // The new card's ID is read from F9's CardID after the editor has closed.
            return main.F9.CardID;
        }

        /// <summary>Clicks the card editor's third row and types the value there.</summary>
        private static void SetField(Form1 main, string value)
        {
            MyTableList fields = (MyTableList)Ui.Field(main.F9, "MyListBox");
            TextBox box = (TextBox)Ui.Field(fields, "MyTextBox");
            // The editor has loaded this card's fields when its edit box stands on one of them.
            Ui.Wait(main.F9, () => box.Tag is int && main.dataSet11.CardReq.FindByID((int)box.Tag) != null
                && main.dataSet11.CardReq.FindByID((int)box.Tag).i_Card == main.F9.CardID);
            // OnMouseDown is protected on BaseTableControl; a left click at y = ItemHeight*2+2
            // lands in the third row, so an ItemHeight of 16 gives y 34, past rows 0 and 1, which
            // end at 32.
            typeof(BaseTableControl).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(fields, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, fields.ItemHeight * 2 + 2, 0) });
            // SetNewText writes the value into the row the click selected.
            fields.SetNewText(value);
        }

        /// <summary>Closes the tree (it saves and goes back to the chooser) and opens the wallet again.</summary>
        private static void Reopen(Form1 main, string name)
        {
            object old = Ui.Field(main.F3, "PicturesArr");
            main.F3.Close();
            // The wallet is opened again only once F2 shows and F3 is hidden.
            Ui.Pump(() => Ui.Shown(main.F2) && !Ui.Shown(main.F3));
            Ui.Activate(main, name);
            Redrawn(main, old);
        }

        /// <summary>Waits until the tree is shown again and has rebuilt its lines.</summary>
        private static void Redrawn(Form1 main, object old)
        {
            // This is a reference comparison, so any new array counts, even one with the same
            // content.
            Ui.Wait(main.F3, () => Ui.Field(main.F3, "PicturesArr") != old);
        }

        /// <summary>Opens Settings; returns its check box once it shows the stored choice.</summary>
        private static CheckBox Settings(Form1 main)
        {
            Ui.Press(main.F3, 1, 11);
            CheckBox check = (CheckBox)Ui.Field(main.F15, "RemOpenCheck");
            // The wait lasts until the box agrees with RemOpenGroups > 0, so callers never read it
            // before the stored choice is shown.
            Ui.Wait(main.F15, () => check.Checked == (main.RemOpenGroups > 0));
            return check;
        }
    }
}
