/*
 * Lets the user pick a picture from the main form's image list and hands the chosen image ID back
 * through IconNum. The caller sets IconNum and CallForm, then shows the form. On each activation
 * the form marks the row whose Tag equals IconNum; the list itself is built only on the first
 * activation. Ok, item activation and the close box all store the focused row's Tag in IconNum,
 * show CallForm and hide this form instead of closing it. Cancel only swaps the visibility back.
 */
using System;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// Summary description for Form5.
	/// </summary>
	public class Form5 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListView PictureList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;

		/// <summary>
		/// Image ID of the chosen picture: read on activation to preselect the matching row, and
		/// overwritten with the focused row's Tag on Ok.
		/// </summary>
		public int IconNum;

		private Form1 MainForm;
		/// <summary>
		/// Form made visible again when this one hides on Ok or Cancel, so it must be set before
		/// either can run.
		/// </summary>
		public System.Windows.Forms.Form CallForm;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.PictureList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Ok";
			this.menuItem1.Click += new System.EventHandler(this.PictureList_ItemActivate);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// PictureList
			// 
			this.PictureList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.PictureList.Columns.Add(this.columnHeader1);
			this.PictureList.FullRowSelect = true;
			this.PictureList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.PictureList.Location = new System.Drawing.Point(3, 3);
			this.PictureList.Name = "PictureList";
			this.PictureList.Size = new System.Drawing.Size(234, 262);
			this.PictureList.TabIndex = 0;
			this.PictureList.View = System.Windows.Forms.View.Details;
			this.PictureList.ItemActivate += new System.EventHandler(this.PictureList_ItemActivate);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ColumnHeader";
			this.columnHeader1.Width = 60;
			// 
			// Form5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.PictureList);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form5";
			this.Text = "CryptoWallet";
			this.Resize += new System.EventHandler(this.Form5_Resize);
			this.Activated += new System.EventHandler(this.Form5_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form5_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form5_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

//------------------
		public Form5(Form1 TempForm)
		{
			//
			// Required for Windows Form Designer support
			//
			MainForm = TempForm;

			InitializeComponent();
		}

		//--------------------
		private void Form5_Activated(object sender, System.EventArgs e)
		{
			RefreshPictureList();
		}

		//--------------------
		private void RefreshPictureList()
		{
			this.PictureList.BeginUpdate();

			// The list is filled only once; later activations just reselect the row whose Tag
			// matches the current IconNum.
			if(PictureList.Items.Count > 0)
			{
				for (int i = 0; i < PictureList.Items.Count; i++)
				{
					if ((int) PictureList.Items[i].Tag == IconNum)
					{
						PictureList.Items[i].Focused = true;
						PictureList.Items[i].Selected = true;
						PictureList.EnsureVisible(i);
					}
				}

				PictureList.EndUpdate();
			}
			else
			{
				int i;
				ListViewItem li; 
			
				MainForm.FillImages();
				if (MainForm.OneRowHeight == 16)
				{
					PictureList.SmallImageList = MainForm.Images_16;
				}
				else
				{
					PictureList.SmallImageList = MainForm.Images_32;
				}
			
				PictureList.Items.Clear();

				// For example, Width 240, list Left 3 and OneRowHeight 16 give (int)(228 - 6) - 16
				// = 206 pixels.
				PictureList.Columns[0].Width = (int) (0.95*Width - 2*PictureList.Left) - MainForm.OneRowHeight;

				// Starts at image 10, so the first ten images are never offered; each pass adds
				// one item, so the item just added sits at list position i - 10.
				for (i = 10; i < MainForm.Images_16.Images.Count; i++)
				{
					li = new ListViewItem();
					try
					{
						li.Text = MainForm.MyPicNames[i];
						li.ImageIndex = MainForm.MyPicID[i];
						li.Tag = (int) MainForm.MyPicID[i];
						PictureList.Items.Add(li);

						// to synchronize indexes
						if ((int) li.Tag == IconNum)
						{
							PictureList.EnsureVisible(i - 10);
							PictureList.Items[i-10].Focused = true;
							PictureList.Items[i-10].Selected = true;
						}
					}
					catch(Exception){
						// A failed lookup still adds a placeholder row with Tag -1, so later rows
						// stay at position i - 10.
						li.Text = "Bad record";
						li.ImageIndex = -1;
						li.Tag = -1;
						PictureList.Items.Add(li);
					}
				}

				PictureList.Refresh();
				this.PictureList.EndUpdate();				
			}
		}

		private void Form5_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is always cancelled and handled as Ok, so the form is hidden and reused;
			// with nothing selected it stays open and shows a message.
			e.Cancel = true;
			this.OkPress();
		}

		private void PictureList_ItemActivate(object sender, System.EventArgs e)
		{
			this.OkPress();
		}

		private void OkPress()
		{
			if (PictureList.SelectedIndices.Count > 0)
			{
				// The row's Tag holds the image ID, which the caller then reads from IconNum.
				this.IconNum = (int) PictureList.FocusedItem.Tag;
				this.CallForm.Visible = true;
				this.Visible = false;
			}
			else
			{
				MessageBox.Show("Please, select one of the pictures", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves IconNum unchanged.
			this.CallForm.Visible = true;
			this.Visible = false;
		}

		private void Form5_Resize(object sender, System.EventArgs e)
		{
			if(PictureList.Columns.Count > 0)
			{
				PictureList.Columns[0].Width = (int) (0.95*Width - 2*PictureList.Left) - MainForm.OneRowHeight;
			}
		}

		private void Form5_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
	}
}
