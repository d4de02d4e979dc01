/*
 * Draws a two-column list of key and value rows into an off-screen bitmap, and keeps a hidden text
 * box loaded with the value of the selected row. Painting reads row ids from Items, line counts
 * from ItemsHeights and line text from ItemsStrings. For the selected row it looks up the value
 * and template name in MainForm's data sets, and refills MyTextBox only when the selected id
 * changes. The text box takes focus after every paint, so keystrokes and its context menu edit
 * that value; the menu handlers work on MyTextBox.Text and the clipboard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MyWallet_C
{
	internal class MyTableList : MyWallet_C.BaseTableControl
	{
		/// <summary>
		/// Item count seen at the last paint; when Items.Count differs, OnPaint calls
		/// MakeResize(false) before drawing so the layout follows the new count.
		/// </summary>
		private int LastCount = 0;
		/// <summary>
		/// Left padding for text; OnPaint resets it to half of OneCharWidth on every paint, so 5
		/// holds only until the first paint.
		/// </summary>
		private int DrawOffset = 5;


		public MyTableList() : base()
		{
			System.Drawing.Graphics g = this.CreateGraphics();
			// Row height is 1.2 times the height of "A" in the control font, truncated and then
			// bumped to an even number: a height of 13 gives 15.6, then 15, then 16.
			ItemHeight = (int) (g.MeasureString("A", this.Font).Height*1.2);
			if (ItemHeight % 2 == 1) ItemHeight++;
			g.Dispose();

			// The text box stays visible but sits outside the client area at -20,-20, so it can
			// hold focus and take keyboard input without being seen.
			MyTextBox.BringToFront();
			MyTextBox.Focus();
			MyTextBox.Top = -20;
			MyTextBox.Left = -20;
			MyTextBox.Width = 10;
			MyTextBox.Height = 10;
			MyTextBox.Visible = true;

			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Cut";
			this.menuItem1.Click += new System.EventHandler(this.Cut_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Copy";
			this.menuItem2.Click += new System.EventHandler(this.Copy_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Paste";
			this.menuItem3.Click += new System.EventHandler(this.Paste_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Clear";
			this.menuItem4.Click += new System.EventHandler(this.Clear_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Select All";
			this.menuItem6.Click += new System.EventHandler(this.SelectAll_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "-";
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "Build Password";
			this.menuItem8.Click += new System.EventHandler(this.BuildPass_Click);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.Add(this.menuItem1);
			this.contextMenu1.MenuItems.Add(this.menuItem2);
			this.contextMenu1.MenuItems.Add(this.menuItem3);
			this.contextMenu1.MenuItems.Add(this.menuItem4);
			this.contextMenu1.MenuItems.Add(this.menuItem5);
			this.contextMenu1.MenuItems.Add(this.menuItem6);
			this.contextMenu1.MenuItems.Add(this.menuItem7);
			this.contextMenu1.MenuItems.Add(this.menuItem8);

			// The menu belongs to the text box, so it is what opens on right-click while the text
			// box has the mouse.
			this.MyTextBox.ContextMenu = this.contextMenu1;


		}

		private Color CalcTextColor(Color backgroundColor)
		{
			// An empty color yields black.
			if (backgroundColor.Equals(System.Drawing.Color.Empty)) return System.Drawing.Color.Black;
			// Sum of the three channels, from 0 to 765, compared with 256: (200,0,0) sums to 200
			// and gets white text, while (100,100,100) sums to 300 and gets black.
			int avg = backgroundColor.R + backgroundColor.G + backgroundColor.B;
			if (avg > 256) return Color.Black;
			else return Color.White;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Pen borderPenMain = new System.Drawing.Pen(Color.Gray, this.BorderWidth);
			System.Drawing.Pen borderPenAdd = new System.Drawing.Pen(Color.LightGray, this.BorderWidth);

			System.Drawing.SolidBrush flagBrush = new SolidBrush(Color.FromArgb(170,230,255));
			System.Drawing.SolidBrush textBrush = new SolidBrush(Color.Black);
			System.Drawing.Font valueFontMain;
			System.Drawing.Color valueBackColor;
			System.Drawing.Color valueTextColor;
			System.Drawing.Color valueLineColor;
			System.Drawing.Graphics g;
			g = CreateGraphics();
			if (Items.Count != this.LastCount) { this.MakeResize(false); this.LastCount = Items.Count; }


			// All rows are drawn into OffScreen first and copied to the screen at 1,1, inside the
			// one-pixel border that OnPaintBackground draws.
			Graphics offGraphics = System.Drawing.Graphics.FromImage(this.OffScreen);
			using (SolidBrush backColorBrush = new SolidBrush(this.BackColor)) offGraphics.FillRectangle(backColorBrush, this.ClientRectangle);
			valueFontMain = new Font(Font.Name, Font.Size, FontStyle.Regular); 


			int s;
			
			int offset = 0;
			int barWidth = VScrollBar.Visible ? VScrollBar.Width : 2;

			this.DrawOffset = this.OneCharWidth/2;

			int w = this.ColumnWidth;
			int valueWidth = this.ClientSize.Width - w  - barWidth;
			// Walks the visible window, from the scroll position through DrawCount rows.
			for (int i = this.VScrollBar.Value; i < this.VScrollBar.Value + this.DrawCount; i++)
			{
				// Each row takes OneItemElements entries in Items, and the first is its id. Rows
				// past the end of Items are skipped, and so is every row unless ListType is 8.
				if (ListType != 8 || i*OneItemElements >= Items.Count) continue;

				if (i == SelectedIndex)
				{
					valueBackColor = System.Drawing.SystemColors.Highlight;
					valueTextColor = CalcTextColor(valueBackColor);
				}
				else
				{
					valueBackColor = System.Drawing.Color.White;
					valueTextColor = System.Drawing.Color.Black;
				}
				valueLineColor = System.Drawing.Color.White;

				System.Drawing.SolidBrush backBrush = new SolidBrush(valueBackColor);
				System.Drawing.SolidBrush fontBrush = new SolidBrush(valueTextColor);
				System.Drawing.SolidBrush fontBrushEx = new SolidBrush(valueLineColor);
				int offset_y = offset;

				int count_lines = (int) ItemsHeights[i];
				int offset_all = 0;
				for (int j = 0; j < i; j++) offset_all += (int) ItemsHeights[j];
				offset_all *= 2;
				int off_strings = 0;

				for( int j = 0; j < count_lines; j++ )
				{
					// Each text line fills and writes the key column from the first half of the
					// row's strings, then the value column from the second half.
					offGraphics.FillRectangle(backBrush, 0, offset_y + off_strings, w, ItemHeight);
					offGraphics.DrawString((string)ItemsStrings[offset_all + j], MyFont, fontBrush, DrawOffset + this.BorderWidth, (float)(offset_y + off_strings + this.BorderWidth));
					offGraphics.FillRectangle(fontBrushEx, w, offset_y + off_strings, valueWidth, ItemHeight);
					offGraphics.DrawString((string)ItemsStrings[offset_all + count_lines + j], MyFont, fontBrush, DrawOffset + w + this.BorderWidth, (float)(offset_y + off_strings + this.BorderWidth));

					off_strings += ItemHeight;
				}

				string res = "";
				string txt = "";
				if (i == SelectedIndex)
				{
					try
					{
						// If the row or its template is not found, the exception is swallowed and
						// txt and res stay empty.
						DataSet1.CardReqRow row =  MainForm.dataSet11.CardReq.FindByID((int)Items[i*OneItemElements]);
						txt = row.s_Value;
						res = MainForm.dataSet12.TemplatesReq.FindByID(row.i_TemplateReq).s_Name;
					}
					catch (Exception){}

					try
					{
						// Tag holds the id whose value is in the text box, so a repaint does not
						// overwrite edits in progress. If Tag is not an int the cast throws and
						// Tag becomes -1, so the next paint reloads the text.
						if ((int)MyTextBox.Tag != (int)Items[i*OneItemElements]) 
						{ 
							this.CurrentValueName = res;
							this.CurrentValueHeight = 0;

							this.MyTextBox.Tag = (int)Items[i*OneItemElements];
							MyTextBox.Text = txt;
							// Selects the whole text only when the caret has no selection.
							if (MyTextBox.SelectionLength == 0) MyTextBox.SelectAll();
						}
					}
					catch (Exception ){this.MyTextBox.Tag = -1;}

				}

				int width;

				// Ids -10 and -20 mark section headers. Each header gets a full-width tinted band
				// one ItemHeight tall with a centred caption, whatever ItemsHeights says.
				if ((int) Items[i*OneItemElements] == -10 || (int) Items[i*OneItemElements] == -20)	
				{
					offGraphics.FillRectangle(flagBrush, 0, offset_y, w+valueWidth, ItemHeight);
					if ((int) Items[i*OneItemElements] == -10) res = "Card Properties";
					else if ((int) Items[i*OneItemElements] == -20) res = "Additional Properties";
				
					width = (int) g.MeasureString(res, valueFontMain).Width;
					offGraphics.DrawString(res, valueFontMain, textBrush, (w+valueWidth-width)/2, offset_y + this.BorderWidth );
				
					int h = ItemHeight;
					// Header height replaces the summed line height, so the next row starts one
					// ItemHeight lower.
					off_strings = h;
					offGraphics.DrawRectangle(borderPenMain, 0, offset_y, w+valueWidth-2*this.BorderWidth, h);

					s = this.BorderWidth;
					// Light gray lines just inside the bottom and right edges give the header
					// border a raised look; the key and value cells below repeat the same pattern.
					offGraphics.DrawLine(borderPenAdd, s, offset_y + h - s, w+valueWidth-3*this.BorderWidth, offset_y + h - s);
					offGraphics.DrawLine(borderPenAdd, w+valueWidth - 3*this.BorderWidth, offset_y + s, w+valueWidth-3*this.BorderWidth, offset_y + h - s);
				}
				else
				{
					//key
					offGraphics.DrawRectangle(borderPenMain, 0, offset_y, w, off_strings);

					s = this.BorderWidth;
					offGraphics.DrawLine(borderPenAdd, s, offset_y + off_strings - s, w-s, offset_y + off_strings - s);
					offGraphics.DrawLine(borderPenAdd, w-s, offset_y + s, w-s, offset_y + off_strings - s);

					//val
					offGraphics.DrawRectangle(borderPenMain, w, offset_y, valueWidth-2*this.BorderWidth, off_strings);

					s = this.BorderWidth;
					offGraphics.DrawLine(borderPenAdd, w + s, offset_y + off_strings - s, w+valueWidth-3*this.BorderWidth, offset_y + off_strings - s);
					offGraphics.DrawLine(borderPenAdd, w+valueWidth - 3*this.BorderWidth, offset_y + s, w+valueWidth-3*this.BorderWidth, offset_y + off_strings - s);
				}

				// The next row begins directly below this one.
				offset = offset_y + off_strings;
				backBrush.Dispose();
				fontBrush.Dispose();
				fontBrushEx.Dispose();
			}
			e.Graphics.DrawImage(this.OffScreen, 1, 1);

			
			g.Dispose();
			offGraphics.Dispose();
			borderPenMain.Dispose();
			borderPenAdd.Dispose();
			flagBrush.Dispose();
			textBrush.Dispose();
			valueFontMain.Dispose();
			// Focus returns to the text box after every paint, so typing keeps going to the
			// selected value.
			this.MyTextBox.Focus();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Only the black frame is drawn here. The interior is never filled, because OnPaint
			// covers it with the off-screen image.
			using (Pen BlackPen = new Pen(Color.Black)) e.Graphics.DrawRectangle(BlackPen, 0,0, ClientSize.Width - 1, ClientSize.Height - 1);
		}

		public void SaveLastReq()
		{
			// Saving is handed to the inherited SaveCardReq.
			SaveCardReq();
		}

		public void TextBoxActivate()
		{
			MyTextBox.Focus();
			// Focuses the text box and selects its whole text, so the next keystroke replaces the
			// value.
			MyTextBox.SelectAll();
		}

		#region MyTextBox Menu

		private void Copy_Click(object sender, System.EventArgs e)
		{
			// An empty selection leaves the clipboard unchanged.
			if (MyTextBox.SelectedText != "")
				Clipboard.SetDataObject(MyTextBox.SelectedText);
		}

		private void Paste_Click(object sender, System.EventArgs e)
		{
			string str;
			int sel, selLength;
	
			IDataObject iData = Clipboard.GetDataObject();
			// Only text on the clipboard is pasted; any other format is ignored.
			if (iData.GetDataPresent(DataFormats.Text)) 
			{
				str = (string) iData.GetData(DataFormats.Text);

				sel = MyTextBox.SelectionStart;
				selLength = MyTextBox.SelectionLength;

				// Clipboard text replaces the selection and the caret lands after it: "abcdef"
				// with selection start 2 and length 2, pasting "XY", becomes "abXYef" with the
				// caret at 4.
				str = MyTextBox.Text.Substring(0, sel) + str + MyTextBox.Text.Substring(sel + selLength);
				MyTextBox.Text = str;
				MyTextBox.SelectionLength = 0;
				MyTextBox.SelectionStart = sel + ((string) iData.GetData(DataFormats.Text)).Length;
			}		
		}

		private void Cut_Click(object sender, System.EventArgs e)
		{
			this.Truncate_Text(true);		
		}

		private void Clear_Click(object sender, System.EventArgs e)
		{
			this.Truncate_Text(false);
		}

		/// <summary>
		/// Removes the selected text and puts the caret where the selection began; Cut copies it to
		/// the clipboard first, Clear does not. "abcdef" with start 1 and length 3 becomes "aef"
		/// with the caret at 1.
		/// </summary>
		private void Truncate_Text(bool SaveClipboard)
		{
			string str;
			int sel, selLength;

			if (MyTextBox.SelectedText != "")
			{

				if (SaveClipboard)
					Clipboard.SetDataObject (MyTextBox.SelectedText);

				sel = MyTextBox.SelectionStart;
				selLength = MyTextBox.SelectionLength;

				str = MyTextBox.Text.Substring(0, sel) + MyTextBox.Text.Substring(sel + selLength);
				MyTextBox.Text = str;
				MyTextBox.SelectionLength = 0;
				MyTextBox.SelectionStart = sel;
			}
		}

		private void SelectAll_Click(object sender, System.EventArgs e)
		{
			MyTextBox.SelectAll();
		}

		private void BuildPass_Click(object sender, System.EventArgs e)
		{
			// Form14 is created on first use and reused afterwards. ChangeParam is set to
			// "BuildPass" before the form is shown, and then the control's third ancestor is
			// hidden.
			if(MainForm.F14 == null) MainForm.F14 = new MyWallet_C.Form14(MainForm);
			MainForm.F9.ChangeParam = "BuildPass";
			MainForm.F14.Show();
			Parent.Parent.Parent.Hide();
		}

		#endregion

		/// <summary>
		/// Context-menu entries built in the constructor, in menu order: Cut, Copy, Paste, Clear,
		/// separator, Select All, separator, Build Password.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.ContextMenu contextMenu1;


	}
}
