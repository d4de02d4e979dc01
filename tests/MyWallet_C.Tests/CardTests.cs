/*
 * Drives the card screens end to end: each test calls Ui.Reset, opens a new wallet and adds a card
 * from a template, then works the card editor, colour picker, icon and picture lists, card view
 * and password builder. Input is produced by invoking protected Control handlers such as OnClick
 * and OnMouseDown through reflection, followed by Application.DoEvents. Each action is followed by
 * Ui.Wait on the form that should come next, so the helpers chain in the order the screens open.
 * Results are checked in dataSet11 and dataSet12, where a field is matched by its
 * TemplatesReq.s_Name through CardReq.i_TemplateReq.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MyWallet_C.Tests
{
    public class CardTests
    {
        /// <summary>
        /// Lets GetMethod and GetField reach protected handlers such as OnMouseDown and non-public
        /// fields such as vs, whatever their access.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        [Fact]
        public void AddCardFromTemplateAndFillItsFields()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("cards");
            MyTableList fields = AddCard(main, "Bank Account");
            // The id is kept here because the second AddCard further down reads main.F9.CardID
            // again for the note card.
            int bank = main.F9.CardID;
            Type(main, fields, "Bank Name", "My Bank");
            Type(main, fields, "Telephone", "555 0101");
            // A value that wraps to more than ten lines, then another row selected.
            string other = string.Join(" ", Enumerable.Repeat("wallet", 40));
            // other is 40 copies of "wallet" joined by spaces, 40 × 6 + 39 = 279 characters;
            // selecting the PIN row next moves away from it before the editor closes, and the
            // assert below requires the full text to be stored.
            Type(main, fields, "Other Information", other);
            Select(fields, Row(main, fields, "PIN"));
            main.F9.Close();
            Ui.Wait(main.F3);
            // Template 1 is taken to be Bank Account: the sorted ids must match one for one, so a
            // missing or duplicated CardReq row for any template field fails the assert.
            DataSet1.CardReqRow[] rows = main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>().Where(r => r.i_Card == bank).ToArray();
            int[] wanted = main.dataSet12.TemplatesReq.Rows.Cast<DataSet2.TemplatesReqRow>().Where(t => t.i_CardTemplate == 1).Select(t => t.ID).OrderBy(i => i).ToArray();
            Assert.Equal(wanted, rows.Select(r => r.i_TemplateReq).OrderBy(i => i).ToArray());
            Assert.Equal("My Bank", Value(main, bank, "Bank Name"));
            Assert.Equal("555 0101", Value(main, bank, "Telephone"));
            Assert.Equal(other, Value(main, bank, "Other Information"));

            AddCard(main, "Note Card");
            int note = main.F9.CardID;
            // The Note Card template is expected to show NoteTextBox instead of the field list.
            TextBox text = (TextBox)Ui.Field(main.F9, "NoteTextBox");
            Assert.True(text.Visible);
            text.Text = "milk, bread";
            // The typed note stays when the editor comes back from the colour picker.
            PickColour(main, "ButtonCardColor", 5);
            Assert.Equal("milk, bread", text.Text);
            main.F9.Close();
            Ui.Wait(main.F3);
            // The note card must end with exactly one CardReq row, holding the typed text.
            Assert.Equal(new[] { "milk, bread" }, main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>().Where(r => r.i_Card == note).Select(r => r.s_Value).ToArray());
        }

        [Fact]
        public void CardEditorExtrasAreStoredInTheCard()
        {
            Ui.Reset();
            string pictures = Path.Combine(Ui.DataFolder, "Pictures");
            Directory.CreateDirectory(pictures);
            // An 8×8 bitmap is saved under the data folder's Pictures so the picture list later
            // has card.bmp to choose.
            using (Bitmap b = new Bitmap(8, 8)) b.Save(Path.Combine(pictures, "card.bmp"), ImageFormat.Bmp);
            Form1 main = Ui.OpenNewWallet("extras");
            MyTableList fields = AddCard(main, "Bank Account");
            Form9 f9 = main.F9;
            DataSet1.CardsRow card = main.dataSet11.Cards.FindByID(f9.CardID);

            TableHeader header = (TableHeader)Ui.Field(f9, "MyHeader");
            // A 30-pixel drag must move the splitter off its starting 100, and the field list's
            // ColumnWidth must follow the splitter's new Left.
            Drag(header.splitter1, 30);
            Assert.NotEqual(100, header.splitter1.Left);
            Assert.Equal(header.splitter1.Left, fields.ColumnWidth);

            ((TextBox)Ui.Field(f9, "CardName")).Text = "Visa";
            Click(f9, "ButtonChangeIcon");
            Ui.Wait(main.F5);
            ListView icons = (ListView)Ui.Field(main.F5, "PictureList");
            Ui.Pump(() => icons.Items.Count > 5);
            // Takes the first icon with a non-negative Tag that differs from the card's current
            // i_Icon, so the stored icon visibly changes.
            ListViewItem icon = icons.Items.Cast<ListViewItem>().First(i => (int)i.Tag >= 0 && (int)i.Tag != card.i_Icon);
            icon.Selected = true;
            icon.Focused = true;
            Ui.Press(main.F5, 0);
            Ui.Wait(f9);

            // Swatch 18 is row 2, column 2 of the eight-wide grid and swatch 5 is row 0, column 5;
            // the asserts expect these swatch numbers stored as the colours.
            PickColour(main, "ButtonTextColor", 18);
            PickColour(main, "ButtonCardColor", 5);

            // Each box is clicked once; the asserts after closing expect b_Border false,
            // b_SquareCorner true and i_ShowHidden 2.
            Click(f9, "BorderCheck");
            Click(f9, "SquareCheck");
            Click(f9, "RememberPassCheck");

            Click(f9, "PictureButton");
            Ui.Wait(main.F13);
            ListView pics = (ListView)Ui.Field(main.F13, "MyListView");
            Ui.Pump(() => pics.Items.Count > 0);
            ListViewItem pic = pics.Items.Cast<ListViewItem>().First(i => i.Text == "card.bmp");
            pic.Selected = true;
            pic.Focused = true;
            Ui.Press(main.F13, 0);
            Ui.Wait(f9);

            f9.Close();
            Ui.Wait(main.F3);
            Assert.Equal("Visa", card.s_Name);
            Assert.Equal((int)icon.Tag, card.i_Icon);
            Assert.Equal(18, card.i_TextColor);
            Assert.Equal(5, card.i_CardColor);
            Assert.False(card.b_Border);
            Assert.True(card.b_SquareCorner);
            Assert.Equal(2, card.i_ShowHidden);
            // The stored name must end in card.bmp and point to a file that exists.
            Assert.EndsWith("card.bmp", card.s_PicName);
            Assert.True(File.Exists(card.s_PicName));

            // No picture: the editor opened again from the card view, Remove, close.
            ((NewListBox)Ui.Field(main.F3, "NewListBox")).SelectedIndex = 1;
            Ui.Press(main.F3, 1, 8);
            Ui.Wait(main.F7);
            Ui.Press(main.F7, 0);
            Ui.Wait(f9);
            Click(f9, "RemoveButton");
            f9.Close();
            // The editor was entered from the card view, so closing it is expected to go back to
            // main.F7, with s_PicName cleared to "" by Remove.
            Ui.Wait(main.F7);
            Assert.Equal("", card.s_PicName);
        }

        [Fact]
        public void ViewCardMasksSecretsAndEditComesBack()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("view");
            MyTableList fields = AddCard(main, "Bank Account");
            DataSet1.CardsRow card = main.dataSet11.Cards.FindByID(main.F9.CardID);
            Type(main, fields, "PIN", "4321");
            main.F9.Close();
            Ui.Wait(main.F3);

            NewListBox tree = (NewListBox)Ui.Field(main.F3, "NewListBox");
            tree.SelectedIndex = 1;
            // Invoking OnDoubleClick on the tree with row 1 selected is expected to open the card
            // view.
            typeof(Control).GetMethod("OnDoubleClick", Any).Invoke(tree, new object[] { EventArgs.Empty });
            Ui.Wait(main.F7);
            MenuItem show = main.F7.Menu.MenuItems[1];
            Assert.Equal("Show", show.Text);
            // Menu item 1 reads Show while secrets are hidden; after pressing it the label becomes
            // Hide and the rendered face must differ.
            byte[] hidden1 = Render(main.F7);
            Ui.Press(main.F7, 1);
            Assert.Equal("Hide", show.Text);
            byte[] shown1 = Render(main.F7);
            Assert.NotEqual(hidden1, shown1);
            Assert.Equal(0, card.i_ShowHidden);

            Ui.Press(main.F7, 0);
            Ui.Wait(main.F9);
            // FormType is expected to be 2 when the editor is reached from the card view.
            Assert.Equal(2, main.F9.FormType);
            // fields was taken from the first editor session; typing through it here assumes
            // main.F9 still uses the same MyListBox.
            Type(main, fields, "PIN", "9876");
            Click(main.F9, "RememberPassCheck");
            main.F9.Close();
            Ui.Wait(main.F7);
            Assert.Equal("Show", show.Text);
            // The new PIN is not drawn while hidden: the face is the same as with the old one.
            Assert.Equal(hidden1, Render(main.F7));
            Ui.Press(main.F7, 1);
            // With RememberPassCheck clicked in this session, Show now stores 3 instead of the
            // earlier 0.
            Assert.Equal(3, card.i_ShowHidden);
            // The face must differ from shown1 because the PIN changed from 4321 to 9876.
            Assert.NotEqual(shown1, Render(main.F7));

            main.F7.Close();
            Ui.Wait(main.F3);
            tree.SelectedIndex = 1;
            Ui.Press(main.F3, 1, 8);
            Ui.Wait(main.F7);
            // With i_ShowHidden at 3, the reopened view is expected to start already showing, its
            // item reading Hide.
            Assert.Equal("Hide", show.Text);
        }

        [Fact]
        public void BuildPasswordAndEditTheFieldFromItsMenu()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("build");
            MyTableList fields = AddCard(main, "Bank Account");
            int card = main.F9.CardID;
            TextBox box = Select(fields, Row(main, fields, "Password"));
            Form14 f14 = OpenBuilder(main, fields);
            // myButton1 must put a non-empty password in textBox2, and myButton2 is expected to
            // copy it into the field and return to main.F9.
            Click(f14, "myButton1");
            string pw = ((TextBox)Ui.Field(f14, "textBox2")).Text;
            Assert.NotEqual("", pw);
            Click(f14, "myButton2");
            Ui.Wait(main.F9);
            Assert.Equal(pw, box.Text);

            Menu.MenuItemCollection menu = box.ContextMenu.MenuItems;
            // Going by the asserts, the menu items are used as 5 select all, 1 copy, 3 delete, 2
            // paste and 0 cut.
            box.Select(1, 0);
            menu[5].PerformClick();
            Assert.Equal(pw, box.SelectedText);
            menu[1].PerformClick();
            menu[3].PerformClick();
            Assert.Equal("", box.Text);
            menu[2].PerformClick();
            Assert.Equal(pw, box.Text);
            // With pw "abcdef": cutting "ab" leaves "cdef", and pasting at caret 0 gives "abcdef"
            // again.
            box.Select(0, 2);
            menu[0].PerformClick();
            Assert.Equal(pw.Substring(2), box.Text);
            menu[2].PerformClick();
            Assert.Equal(pw, box.Text);

            main.F9.Close();
            Ui.Wait(main.F3);
            Assert.Equal(pw, Value(main, card, "Password"));
        }

        [Fact]
        public void PasswordBuilderKeepsToLowerCaseAndSixLetters()
        {
            Ui.Reset();
            Form1 main = Ui.OpenNewWallet("limits");
            MyTableList fields = AddCard(main, "Bank Account");
            Select(fields, Row(main, fields, "Password"));
            Form14 f14 = OpenBuilder(main, fields);
            // Each box must raise one dialog, answered OK, and stay unchecked; the box name is
            // passed to the asserts so a failure names it.
            foreach (string name in new[] { "checkBox2", "checkBox3", "checkBox4" })
            {
                Ui.Dialog d = Ui.Answer(DialogResult.OK);
                Click(f14, name);
                Assert.True(d.Seen, name);
                Assert.False(((CheckBox)Ui.Field(f14, name)).Checked, name);
            }
            NumericUpDown length = (NumericUpDown)Ui.Field(f14, "MyUpDown");
            Ui.Dialog big = Ui.Answer(DialogResult.OK);
            // A length of 9 must raise a dialog and be brought down to 6.
            length.Value = 9;
            Assert.True(big.Seen);
            Assert.Equal(6, length.Value);
            Click(f14, "myButton1");
            // The generated password must consist of 1 to 6 lower-case letters only.
            Assert.Matches(new Regex("^[a-z]{1,6}$"), ((TextBox)Ui.Field(f14, "textBox2")).Text);
        }

        /// <summary>
        /// Menu > Add Card on the root category, the template picked in Form8 and Ok: returns the
        /// card editor's field list with the editor shown.
        /// </summary>
        private static MyTableList AddCard(Form1 main, string template)
        {
            Ui.Wait(main.F3);
            NewListBox tree = (NewListBox)Ui.Field(main.F3, "NewListBox");
            tree.SelectedIndex = 0;
            Ui.Press(main.F3, 1, 0);
            Ui.Wait(main.F8);
            ListView templates = (ListView)Ui.Field(main.F8, "MyListView");
            // First throws when no template has that caption, failing the test at once.
            ListViewItem item = templates.Items.Cast<ListViewItem>().First(i => i.Text == template);
            item.Selected = true;
            item.Focused = true;
            Ui.Press(main.F8, 0);
            Ui.Wait(main.F9);
            return (MyTableList)Ui.Field(main.F9, "MyListBox");
        }

        /// <summary>
        /// Scrolls the row into view and clicks it as a user does; returns the edit box.
        /// </summary>
        private static TextBox Select(MyTableList list, int row)
        {
            list.EnsureVisible(row);
            VScrollBar vs = (VScrollBar)typeof(BaseTableControl).GetField("vs", Any).GetValue(list);
            ArrayList heights = (ArrayList)Ui.Field(list, "ItemsHeights");
            // y starts at half a row and adds each row's line count times ItemHeight from the
            // first visible row; with ItemHeight 16, vs.Value 0 and rows 0 and 1 of 1 and 3 lines,
            // row 2 gives 8 + 16 + 48 = 72. x 150 lies beyond the name column's starting width of
            // 100.
            int y = list.ItemHeight / 2;
            for (int j = vs.Value; j < row; j++) y += (int)heights[j] * list.ItemHeight;
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 150, y, 0) });
            Application.DoEvents();
            // Fails here when the click landed on another row.
            Assert.Equal(row, list.SelectedIndex);
            return (TextBox)Ui.Field(list, "MyTextBox");
        }

        private static void Type(Form1 main, MyTableList list, string field, string text)
        {
            Select(list, Row(main, list, field)).Text = text;
        }

        private static int Row(Form1 main, MyTableList list, string field)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                // Items hold CardReq ids; rows with negative ids are skipped, and a name with no
                // match throws.
                int id = (int)list.Items[i];
                if (id >= 0 && main.dataSet12.TemplatesReq.FindByID(main.dataSet11.CardReq.FindByID(id).i_TemplateReq).s_Name == field) return i;
            }
            throw new Exception("no field " + field);
        }

        private static string Value(Form1 main, int card, string field)
        {
            // Single throws when the card has no row for the field or has more than one.
            return main.dataSet11.CardReq.Cast<DataSet1.CardReqRow>().Single(r => r.i_Card == card
                && main.dataSet12.TemplatesReq.FindByID(r.i_TemplateReq).s_Name == field).s_Value;
        }

        /// <summary>
        /// Raises a control's Click as a tap does (MyButton, CheckBox).
        /// </summary>
        private static void Click(Form f, string control)
        {
            // Invoking the virtual OnClick runs the control's override and raises Click; DoEvents
            // lets posted messages run before the test goes on.
            typeof(Control).GetMethod("OnClick", Any).Invoke(Ui.Field(f, control), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Opens Form6 from the editor's colour button, taps swatch n and closes Form6.
        /// </summary>
        private static void PickColour(Form1 main, string button, int n)
        {
            Click(main.F9, button);
            Ui.Wait(main.F6);
            int x = (int)Ui.Field(main.F6, "xStep"), y = (int)Ui.Field(main.F6, "yStep");
            // Swatches sit eight to a row, and the tap lands in the middle of a cell; with xStep
            // 30, yStep 20 and n 18 it is at (75, 50).
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(main.F6, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (n % 8) * x + x / 2, (n / 8) * y + y / 2, 0) });
            main.F6.Close();
            Ui.Wait(main.F9);
        }

        /// <summary>
        /// Drags the splitter by dx pixels with the mouse.
        /// </summary>
        private static void Drag(Splitter s, int dx)
        {
            MethodInfo down = typeof(Control).GetMethod("OnMouseDown", Any), move = typeof(Control).GetMethod("OnMouseMove", Any), up = typeof(Control).GetMethod("OnMouseUp", Any);
            // Down at x 1, move and up at 1 + dx, so Drag(s, 30) ends at x 31.
            down.Invoke(s, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 5, 0) });
            move.Invoke(s, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 1 + dx, 5, 0) });
            up.Invoke(s, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1 + dx, 5, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// The field menu's Build Password: returns Form14 shown with its settings loaded.
        /// </summary>
        private static Form14 OpenBuilder(Form1 main, MyTableList fields)
        {
            ((TextBox)Ui.Field(fields, "MyTextBox")).ContextMenu.MenuItems[7].PerformClick();
            Ui.Wait(main.F14);
            // The builder is expected to replace the editor, so main.F9 must not be shown while
            // main.F14 is up.
            Assert.False(Ui.Shown(main.F9));
            return main.F14;
        }


        private static byte[] Render(Form f)
        {
            using (Bitmap b = new Bitmap(f.ClientSize.Width, f.ClientSize.Height))
            using (MemoryStream m = new MemoryStream())
            {
                // The client area is encoded as PNG, so two renders count as equal only when their
                // encoded bytes match.
                f.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                b.Save(m, ImageFormat.Png);
                return m.ToArray();
            }
        }
    }
}
