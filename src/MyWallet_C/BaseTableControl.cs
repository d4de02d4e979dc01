/*
 * A scrollable list control that draws into an off-screen bitmap and, for list type 8, lays out
 * each item as a two-column row: a template name on the left and the item's CardReq value on the
 * right, each column word-wrapped over as many text rows as the longer one needs. MakeResize
 * rebuilds the per-item heights and wrapped strings, sizes the vertical scroll bar and recreates
 * the bitmap. SetTextBoxPosition then lays the embedded text box over the value column of the
 * selected item so the value can be edited in place. Mouse and key input change SelectedIndex,
 * whose setter writes the text box back to its data row, re-lays out the control and raises
 * SelectedIndexChanged. The main form must be set through SetMainForm, and ItemHeight made
 * positive, before layout runs.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;

namespace MyWallet_C
{
	//
	// Summary description for BaseTableControl.
	//
	//
	internal class BaseTableControl : Control
	{
        /// <summary>
        /// Win32 SendMessage, used only with EM_GETLINECOUNT to ask the multiline text box how many
        /// lines its text currently wraps to.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int msg, 
                  int wParam, int iParam);
        /// <summary>
        /// The constructor replaces this with 1.4 times the measured width of "W" in the control
        /// font; it is both the scroll bar's width and the strip kept off the bitmap for the bar.
        /// </summary>
        private int SCROLL_WIDTH = 13;
        private Bitmap		 offScreenBitmap = null;
		private VScrollBar   vs;
		/// <summary>
		/// Row height in pixels, -1 until a caller sets it; layout and mouse hit-testing divide the
		/// client height and the click Y by it.
		/// </summary>
		private int			 itemH = -1;
		private int			 selIndex = -1;
		/// <summary>
		/// Number of Items entries per list item; item counts are Items.Count divided by this, and
		/// setting ListType resets it to 1.
		/// </summary>
		protected int		 OneItemElements = 1;
		public  int			 OneItemPictures = 1;
		protected int		 BorderWidth = 1;
		private ArrayList itemsAList = null;
		private int MyListType = 0;
		private const int EM_GETLINECOUNT = 0x00BA;
        private int Column1Width = 100;
        private int Column2Width = 100;
		/// <summary>
		/// For list type 8, one entry per item giving how many ItemHeight rows that item spans;
		/// MakeResize rebuilds it.
		/// </summary>
		protected ArrayList ItemsHeights = null;
        /// <summary>
        /// For list type 8, each item adds its height's worth of name-column lines followed by the
        /// same number of value-column lines, with blanks padding the shorter column.
        /// </summary>
        protected ArrayList ItemsStrings = null;
        protected int OneCharWidth = 0;
        protected Font MyFont = null;
        /// <summary>
        /// The wrapped lines of the last SplitString call; it starts with 10 slots and SplitString
        /// makes room for as many lines as the text has characters.
        /// </summary>
        private string[] StrArray = null;
        /// <summary>
        /// In-place editor for the selected item's value; it stays a child of this control and is
        /// only moved and resized, and is parked off-screen when the selection is not visible.
        /// </summary>
        protected TextBox MyTextBox = null;
        /// <summary>
        /// Rows the current name needs; 0 means not yet measured, and MyTextBox_TextChanged then
        /// computes it once from CurrentValueName.
        /// </summary>
        protected int CurrentValueHeight = 0;
        protected string CurrentValueName = "";
        protected Form1	MainForm = null;
        protected bool need_update;
		//
		// constructor
		//
		//
		public BaseTableControl()
		{
			vs = new VScrollBar();
			vs.Parent = this;
			vs.Visible = false;
			vs.SmallChange = 1;
			itemsAList = new ArrayList();
            ItemsHeights = new ArrayList();
            ItemsStrings = new ArrayList();
            StrArray = new string[10];

            // Sizes are measured once here; OneCharWidth, half the width of "0", is taken off each
            // column width as a margin before wrapping.
            Graphics g = this.CreateGraphics();
            SCROLL_WIDTH = (int)(g.MeasureString("W", Font).Width*1.4);
            OneCharWidth= (int)(g.MeasureString("0", Font).Width*0.5);
            g.Dispose();

            // Regular-style copy of the control font; SplitString uses it for every width
            // measurement.
            MyFont = new System.Drawing.Font(Font.Name, Font.Size, System.Drawing.FontStyle.Regular);


            MyTextBox = new System.Windows.Forms.TextBox();
            // The editor starts at 1x1 outside the client area, and SetTextBoxPosition gives it
            // its real place.
            MyTextBox.Location = new System.Drawing.Point(-20, -20);
            MyTextBox.Multiline = true;
            MyTextBox.Size = new System.Drawing.Size(1,1);
            MyTextBox.Text = "";
            MyTextBox.WordWrap = true;
            MyTextBox.Visible = true;
            MyTextBox.BorderStyle = BorderStyle.None;
            MyTextBox.BackColor = Color.LightCyan;
            MyTextBox.AcceptsReturn = false;
            // Tag holds the ID of the CardReq row that SaveCardReq writes the text into; it starts
            // at -1.
            MyTextBox.Tag = -1;

            this.Controls.Add(MyTextBox);

			vs.ValueChanged += new EventHandler(ScrollValueChanged);
            MyTextBox.TextChanged += new EventHandler(MyTextBox_TextChanged);
            MyTextBox.KeyPress += new KeyPressEventHandler(MyTextBox_KeyPress);

            need_update = true;
		}

        #region Events

        /// <summary>
        /// Marks carriage return (13) as handled, so Enter never puts a line break into the value.
        /// </summary>
        private void MyTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) e.Handled = true;
        }

		#endregion

		#region Public Properties

        public ArrayList Items
        {
            get { return itemsAList; }
        }

        public Form1 SetMainForm
        {
            set { MainForm = value; }
        }

        public int ColumnWidth
        {
            get { return Column1Width; }

            set 
            {
                Column1Width = value;
                MakeResize(false);
            }
        }

        public void SetNewText(string s)
        {
            MyTextBox.Text = s;
        }

        /// <summary>
        /// Keeps the editor tall enough for its content: the height becomes ItemHeight times the
        /// larger of the name's row count and the box's line count, less two borders. With
        /// ItemHeight 16, BorderWidth 1, a 30-pixel box (ceiling gives 2 rows) and 3 lines of text,
        /// the height becomes 16*3-2 = 46. When the counts already agree, the height is left
        /// unchanged.
        /// </summary>
        private void MyTextBox_TextChanged(object sender, EventArgs e)
        {
            int lineCount;
            int heightRows;
            int w;
            if (CurrentValueHeight == 0)
            {
                w = Column1Width - OneCharWidth - 2 * BorderWidth;
                // SplitString returns the index of the last wrapped line, so adding 1 turns it
                // into a line count.
                CurrentValueHeight = SplitString(CurrentValueName, w) + 1;
            }
            w = MyTextBox.Width;

            try
            {
                lineCount = SendMessage(MyTextBox.Handle, EM_GETLINECOUNT, 0, 0);
            }
            catch (Exception)
            {
                // If the native call throws, the text is wrapped here at the box's width instead,
                // again adding 1 for a count.
                lineCount = SplitString(MyTextBox.Text, w) + 1;
            }

            heightRows = (int)System.Math.Ceiling((double)MyTextBox.Height / (double)(ItemHeight));
            if (System.Math.Max(CurrentValueHeight, lineCount) != heightRows)
            {
                MyTextBox.Height = ItemHeight * System.Math.Max(CurrentValueHeight, lineCount) - 2 * BorderWidth;
            }
        }
        #endregion

        /// <summary>
        /// Type 8 selects the variable-height two-column layout in MakeResize and OnMouseDown;
        /// setting the type does not re-lay out the control by itself.
        /// </summary>
        public int ListType
        {
            set 
            { 
                MyListType = value;
                OneItemElements = 1;
            }
            get 
            {
                return MyListType;
            }
        }

        protected Bitmap OffScreen
		{
			get
			{
				return offScreenBitmap;
			}
		}
		protected VScrollBar VScrollBar
		{
			get
			{
				return vs;
			}
		}
		private EventHandler EVT_SelectedIndexChanged;
		public event System.EventHandler SelectedIndexChanged
		{
			add
			{
				EVT_SelectedIndexChanged += value;
			}
			remove
			{
				EVT_SelectedIndexChanged -= value;				
			}
		}
		/// <summary>
		/// Raises SelectedIndexChanged for derived classes; the SelectedIndex setter raises the
		/// event directly instead.
		/// </summary>
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (EVT_SelectedIndexChanged != null)
				EVT_SelectedIndexChanged(this, e);
		}
		#region onMouseUp and related properties
		// we need a mousedown to deal with clicks that are off an item
		protected override void OnMouseDown(MouseEventArgs e)
		{
			int i;
			int rowOffset;
			int j = 0;
			i = 1;
			// For type 8, rows differ in height, so the click's row offset is walked down from the
			// top item, subtracting each item's height until the offset lands inside one. With
			// ItemHeight 16, Y 50 (row 3) and heights 2 and 2 from the top, 3-2 leaves 1, which is
			// under 2, so the second visible item is hit.
			if (ListType == 8)
			{
				i = ItemHeight;
				rowOffset = e.Y/i;
				j = vs.Value;
				while ((rowOffset >= 0) && j < vs.Maximum)
				{
					if (rowOffset >= (int)ItemsHeights[j])
					{
						rowOffset = rowOffset - (int)ItemsHeights[j];
						j++;
					}
                    else
                        rowOffset = -1;
                }
            }
            if (ListType != 8)
            {
                i = vs.Value + e.Y / ItemHeight;
                // A click below the last item picks the last item; an index that is still invalid,
                // as on an empty list, is dropped by the SelectedIndex setter.
                if (i >= Items.Count / OneItemElements - 1) i = Items.Count / OneItemElements - 1;
                SelectedIndex = i;
            }
            else
            {
                i = j;
                if (i >= Items.Count / OneItemElements - 1) i = Items.Count / OneItemElements - 1;
                SelectedIndex = i;
            }
            SetTextBoxPosition();
            Refresh();
        }
		public int SelectedIndex
		{
			get
			{
				return selIndex;
			}
			set
			{
				// Only an index inside Items whose entry is non-negative is accepted; any other
				// value is ignored without raising the event, and the selection stays as it was.
				if ((value >= 0) && (Items.Count > value) && ((int)Items[value] >= 0))
				{
					selIndex = value;
                    // The editor's text is saved to its row before MakeResize, so the strings
                    // rebuilt from the data set read the edited value.
                    SaveCardReq();
		            MakeResize(true);
					if (this.EVT_SelectedIndexChanged != null)
						EVT_SelectedIndexChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// Scrolling moves the editor along with its item and redraws the control.
		/// </summary>
		protected void ScrollValueChanged(Object o, EventArgs e)
		{
            SetTextBoxPosition();
            Refresh();
		}
		#endregion
		#region ItemHeight Accessors
		public virtual int ItemHeight
		{
			get
			{
				return itemH;
			}
			set
			{
				itemH = value;
			}
		}
		#endregion
        #region Adjust visible element
        /// <summary>
        /// Scrolls by the least amount that brings the index into view: an index above the top
        /// becomes the top item, and an index past the last shown item becomes the bottom one. With
        /// Value 0 and DrawCount 4, index 6 sets Value to 3, showing items 3 to 6.
        /// </summary>
        public void EnsureVisible(int index, bool refresh)
		{
			if (index < vs.Value)
			{
				vs.Value = index;
			}
			else if (index >= (vs.Value + DrawCount))
			{
				if (vs.Value != (index - DrawCount + 1))
				{
					if ((index - DrawCount + 1) >= 0)
						vs.Value = index - DrawCount + 1;
				}
			}
		}
		public void EnsureVisible(int index)
		{
			EnsureVisible(index, true);
		}
		#endregion
		#region Trap keyboard events not handled by WinCE
		/// <summary>
		/// Left empty, so the Click event is not raised; selection is handled in OnMouseDown
		/// instead.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Down:
					// ++SelectedIndex reads the index and assigns one more through the setter,
					// which saves the row, re-lays out the control and raises the event.
					if (SelectedIndex < vs.Maximum)
					{
						EnsureVisible(++SelectedIndex);
						Refresh();
					}
					break;
				case System.Windows.Forms.Keys.Up:
					if (SelectedIndex > vs.Minimum)
					{
						EnsureVisible(--SelectedIndex);
						Refresh();
					}
					break;
				case System.Windows.Forms.Keys.Next:
					// select and show the equivalent next screen
					SelectedIndex = System.Math.Min(vs.Maximum, SelectedIndex + DrawCount);
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
				case System.Windows.Forms.Keys.Prior:
					// select and show the equivalent top of next screen
					SelectedIndex = System.Math.Max(vs.Minimum, SelectedIndex - DrawCount);
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
				case System.Windows.Forms.Keys.Home:
					SelectedIndex = 0;
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
				case System.Windows.Forms.Keys.End:
					SelectedIndex = Items.Count - 1;
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
			}
			base.OnKeyDown(e);
		}
		#endregion

		#region Common support routines
		/// <summary>
		/// Number of items shown from the top item: LargeChange, cut short at the end of the list.
		/// With Maximum 9 and LargeChange 4, Value 7 gives 9-7+1 = 3, and Value 5 gives 4.
		/// </summary>
		protected int DrawCount
		{
			get
			{
				if ((vs.Value + vs.LargeChange) > vs.Maximum)
					return vs.Maximum - vs.Value + 1;

				return vs.LargeChange;
			}
		}
        protected override void OnResize(System.EventArgs e)
		{
			// Under Mono the constructor's CreateGraphics makes the window at 1x1 and raises a
			// resize, where the off-screen bitmap would have no size.
			if (ClientSize.Width > SCROLL_WIDTH + 1 && ClientSize.Height > 2)
				MakeResize(false);
		}
        /// <summary>
        /// Recomputes everything drawing depends on: the type 8 row data, the scroll range, the
        /// scroll bar's bounds and visibility, and a new off-screen bitmap sized to the space the
        /// bar leaves.
        /// </summary>
        protected void MakeResize(bool fast)
		{
			int i;
            int j; 
            int k; 
            int w; 
            int rows;
            int fit;

            if (ListType == 8)
            {
                ItemsHeights.Clear();
                ItemsStrings.Clear();
                int i1;
                int w1;
                int barWidth;

                // Column 2 takes the width left after column 1 and the bar, or after a 2-pixel
                // edge when the bar is hidden.
                if (vs.Visible) barWidth = vs.Width; else barWidth = 2;
                Column2Width = ClientSize.Width - Column1Width - barWidth;
                k = 0;

                while (k < Items.Count)
                {
                    DataSet1.CardReqRow Row;
                    string nameText;
                    string valueText;
                    try
                    {

                        // Items holds CardReq row IDs, and the name comes from the row's template.
                        // Any failed lookup leaves both columns blank for that item rather than
                        // stopping the layout.
                        Row = MainForm.dataSet11.CardReq.FindByID((int)Items[k]);
                        valueText = Row.s_Value;
                        nameText = MainForm.dataSet12.TemplatesReq.FindByID(Row.i_TemplateReq).s_Name;
                    }
                    catch (Exception)
                    {
                        nameText = "";
                        valueText = "";
                    }
                    w1 = Column1Width - OneCharWidth - 2 * BorderWidth;
                    w = SplitString(nameText, w1);
                    j = 0;
                    while (j <= w)
                    {
                        ItemsStrings.Add(StrArray[j]);
                        j++;
                    }
                    j = w;
                    w1 = Column2Width - OneCharWidth - 2 * BorderWidth;
                    w = SplitString(valueText, w1);
                    // When the value wraps to more lines than the name, blank lines pad the name
                    // column to the same height, and the reverse happens below. A one-line name
                    // with a three-line value gives one name line, two blanks, three value lines
                    // and a height of 3.
                    if (j < w)
                    {
                        i1 = 1;
                        while (i1 <= w - j)
                        {
                            ItemsStrings.Add("");
                            i1++;
                        }
                    }
                    i = 0;
                    while (i <= w)
                    {
                        ItemsStrings.Add(StrArray[i]);
                        i++;
                    }
                    i = w;

                    if (j > w)
                    {
                        i1 = 1;
                        while (i1 <= j - w)
                        {
                            ItemsStrings.Add("");
                            i1++;
                        }
                    }
                    // The item's height is the line count of the longer column.
                    ItemsHeights.Add(System.Math.Max(j, i) + 1);
                    k++;
                }

            }
            i = Items.Count / OneItemElements;
            j = 1;
            vs.Maximum = Items.Count / OneItemElements;
            j = this.ClientSize.Height / ItemHeight;
            k = ItemsHeights.Count - 1;
            w = 0;
            while (k >= 0)
            {
                if (w + (int)ItemsHeights[k] <= j)
                {
                    w = w + (int)ItemsHeights[k];
                    k--;
                }
                else k = -1;
            }
            j = w;
            // An empty list keeps Maximum at 0: -1 would drag Minimum and Value below 0 with it,
            // and the first row shown would then be item -1.
            vs.Maximum = System.Math.Max(0, Items.Count / OneItemElements - 1);
            k = ItemsHeights.Count;
            // Counts how many whole items, taken from the end of the list, fit in the client rows.
            // With heights 2, 3, 1 and 5 rows: 1 fits (total 1), 3 fits (total 4), and 2 would
            // make 6, so fit is 2. Fit stays 0 while ItemsHeights is empty.
            rows = this.ClientSize.Height / ItemHeight;
            fit = 0;
            if (k > 0)
            {
                w = 0;
                k--;
                while (k >= 0)
                {
                    if (w + (int)ItemsHeights[k] <= rows)
                    {
                        w = w + (int)ItemsHeights[k];
                        k--;
                        fit++;
                    }
                    else k = -1;
                }
            }
            j = fit;
            // The bar is pinned to the right edge at full height, and its bounds are assigned only
            // when they differ.
            if (vs.Left != this.ClientSize.Width - SCROLL_WIDTH || vs.Top != 0 || vs.Width != SCROLL_WIDTH || vs.Height != this.ClientSize.Height)
                vs.Bounds = new System.Drawing.Rectangle(this.ClientSize.Width - SCROLL_WIDTH, 0, SCROLL_WIDTH, this.ClientSize.Height);

            // Each resize allocates a new bitmap, so the old one is released first.
            if (offScreenBitmap != null) offScreenBitmap.Dispose();
            // When the item count is non-zero and at least the fitting count, the bar is shown
            // with LargeChange equal to the number of items that fit, and the bitmap leaves room
            // for the bar.
            if ((i >= j) && (i != 0))
            {
                vs.Visible = true;
                vs.LargeChange = j;
                offScreenBitmap = new System.Drawing.Bitmap(this.ClientSize.Width - SCROLL_WIDTH - 1, this.ClientSize.Height - 2);
            }
            else
                if (i != 0)
                {
                    // Otherwise the bar is hidden, and the bitmap spans the width less a 2-pixel
                    // border.
                    vs.Visible = false;
                    vs.LargeChange = Items.Count;
                    offScreenBitmap = new System.Drawing.Bitmap(this.ClientSize.Width - 2, this.ClientSize.Height - 2);
                }
                else
                    if (i == 0)
                    {
                        // An empty list also hides the bar, with LargeChange set to 1.
                        vs.Visible = false;
                        vs.LargeChange = 1;
                        offScreenBitmap = new System.Drawing.Bitmap(this.ClientSize.Width - 2, this.ClientSize.Height - 2);
                    }
        }
        /// <summary>
        /// Writes the editor's text into the CardReq row whose ID is in its Tag. A missing row, a
        /// Tag that is not an int or an unset main form throws, and the exception is swallowed, so
        /// nothing is saved.
        /// </summary>
        protected void SaveCardReq()
        {
            int i;

            try
            {
                i = (int)MyTextBox.Tag;
                DataSet1.CardReqRow Row = MainForm.dataSet11.CardReq.FindByID(i);
                Row.s_Value = MyTextBox.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Word-wraps InStr into StrArray, breaking where a line measured in MyFont would pass
        /// maxWidth, and returns the index of the last line, one less than the line count. Text
        /// that fits on one line returns 0, and so does null, which leaves every slot empty.
        /// </summary>
        private int SplitString(string InStr, int maxWidth)
        {
            int i;
            // Each character ends at most one line, so Length+1 slots are enough; the array only
            // ever grows.
            if (InStr != null && InStr.Length >= StrArray.Length) StrArray = new string[InStr.Length + 1];
            for (i = 0; i < StrArray.Length; i++)
            {
                // Slots are cleared so lines from an earlier, longer call do not remain in the
                // array.
                StrArray[i] = "";
            }
            if (InStr == null) return 0;
            int l = InStr.Length;
            int j;
            string line;
            string word;
            string letter;
            Graphics g = CreateGraphics();
            // line holds finished words with their trailing spaces, and word holds the characters
            // since the last space.
            line = "";
            word = "";
            j = 0;
            bool f = false;
            for (i = 0; i < l; i++)
            {
                letter = InStr.Substring(i, 1);
                // At a space, the pending word and the space join the line if the result still
                // fits.
                if (letter == " ")
                {
                    if (g.MeasureString(line + word + letter, MyFont).Width > maxWidth)
                    {
                        if (f)
                        {
                            StrArray[j] = line;
                            j++;
                            line = word + letter;
                            word = "";
                        }
                        else
                        {
                            f = true;
                        }
                    }
                    else
                    {
                        line = line + word + letter;
                        word = "";
                    }
                }
                else
                {
                    // A word that alone overflows an empty line is cut: the part so far becomes
                    // its own line, and the current letter starts the rest.
                    if (g.MeasureString(line + word + letter, MyFont).Width > maxWidth & line == "")
                    {
                        StrArray[j] = word;
                        j++;
                        word = letter;
                        f = false;
                    }
                    else
                    {
                        // When a letter overflows a line that already has words, that line is
                        // emitted and the growing word moves down to begin the next line. If only
                        // "aa " fits, "aa bb" yields "aa " and "bb" and returns 1.
                        if (g.MeasureString(line + word + letter, MyFont).Width > maxWidth & line != "")
                        {
                            StrArray[j] = line;
                            j++;
                            line = "";
                            word = word + letter;
                            f = false;
                        }
                        else
                        {
                            word = word + letter;
                        }
                    }
                }
            }
            // Whatever is left becomes the last line, at index j.
            if (line + word != "")
            {
                StrArray[j] = line + word;
            }
            g.Dispose();
            return (j);
        }

        /// <summary>
        /// Walks the visible items from the top, adding each one's height from ItemsHeights to find
        /// pixel tops, and lays the editor over the selected item's value column, inset by the
        /// borders. With ItemHeight 16, heights 2, 1, 3 from the top and the third item selected,
        /// the top is 32+16+2 = 50 and the height is 3*16-2 = 46.
        /// </summary>
        public void SetTextBoxPosition()
        {
            int ix;
            int itemTop = 0;
            int pixelHeight, h, barWidth;
            bool hidden = true;
            if (vs.Visible) barWidth = vs.Width; else barWidth = 2;
            for (ix = vs.Value; ix < vs.Value + DrawCount; ix++)
            {
                if (ix * OneItemElements < Items.Count)
                {
                    h = (int)ItemsHeights[ix];
                    pixelHeight = h * ItemHeight;
                    if (ix == SelectedIndex)
                    {
                        MyTextBox.Top = itemTop + 2 * BorderWidth;
                        MyTextBox.Height = h * ItemHeight - 2 * BorderWidth;
                        MyTextBox.Left = ColumnWidth + 4 * BorderWidth - 1;
                        MyTextBox.Width = ClientSize.Width - ColumnWidth - barWidth - 6 * BorderWidth + 1;
                        hidden = false;
                    }
                    itemTop = itemTop + pixelHeight;
                }
            }
            // A selection scrolled out of view parks the editor off-screen, so it does not sit
            // over another item.
            if (hidden)
            {
                MyTextBox.Top = -100;
                MyTextBox.Height = 10;
                MyTextBox.Left = -100;
                MyTextBox.Width = 10;
            }
        }

        #endregion
    }
}
