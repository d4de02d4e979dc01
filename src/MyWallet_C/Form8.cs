/*
 * Lets the user choose a card template from an alphabetically sorted list, then either creates a
 * card from it or returns its ID, depending on FormType. The constructor fills the list once, from
 * the template table of the main form's second dataset. Each activation resizes the controls and
 * preselects a row: the group's default template when FormType is 1, CardTemplateID when it is 2.
 * On Ok with FormType 1, MakeNewCard copies the template and its requisites into new Cards and
 * CardReq rows, and the main form's shared Form9 opens on the new card. With FormType 2, Ok only
 * stores the chosen ID for CallForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// Summary description for Form8.
	/// </summary>
	public class Form8 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListView MyListView;
		private System.Windows.Forms.Label TemplateLabel;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;

		public int GroupID;
		public int CardID;
		/// <summary>
		/// 1 creates a card in group GroupID, 2 only records the chosen template in CardTemplateID,
		/// and any other value makes Ok and Cancel do nothing.
		/// </summary>
		public int FormType;
		/// <summary>
		/// Both the input used for preselection when FormType is 2 and the result the caller reads
		/// afterwards; Cancel sets it to -1.
		/// </summary>
		public int CardTemplateID;

		private Form1 MainForm;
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
			this.MyListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.TemplateLabel = new System.Windows.Forms.Label();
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
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// MyListView
			//
			this.MyListView.Columns.Add(this.columnHeader1);
			this.MyListView.FullRowSelect = true;
			this.MyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.MyListView.Location = new System.Drawing.Point(3, 23);
			this.MyListView.Name = "MyListView";
			this.MyListView.Size = new System.Drawing.Size(234, 242);
			this.MyListView.TabIndex = 0;
			this.MyListView.View = System.Windows.Forms.View.Details;
			this.MyListView.ItemActivate += new System.EventHandler(this.MyListView_ItemActivate);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ColumnHeader";
			this.columnHeader1.Width = 60;
			// 
			// TemplateLabel
			//  
			this.TemplateLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.TemplateLabel.Location = new System.Drawing.Point(3, 3);
			this.TemplateLabel.Name = "TemplateLabel";
			this.TemplateLabel.Size = new System.Drawing.Size(153, 17);
			this.TemplateLabel.Text = "Choose card template";
			// 
			// Form8
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.TemplateLabel);
			this.Controls.Add(this.MyListView);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form8";
			this.Text = "CryptoWallet";
			this.Resize += new System.EventHandler(this.Form8_Resize);
			this.Activated += new System.EventHandler(this.Form8_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form8_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form8_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

//------------------
		public Form8(Form1 TempForm)
		{
			//
			// Required for Windows Form Designer support
			//
			MainForm = TempForm;

			InitializeComponent();

			// The list is filled only here, at construction; Activated only reselects a row.
			this.InitCardTemplates();
		}

		private void InitSizes()
		{
			this.SuspendLayout();
		
			// The label's top offset is used as the margin everywhere; for example, Top 3 on a
			// form 240 wide gives a list 234 wide and a column 240 - 6 - 16 - 3 = 215 wide when
			// OneRowHeight is 16.
			int shift = TemplateLabel.Top;

			if (MyListView.Columns[0].Width != this.Width - shift*2 - MainForm.OneRowHeight - shift)
			{
				MyListView.Columns[0].Width = this.Width - shift*2 - MainForm.OneRowHeight - shift; 
			}
			// Any exception while setting the list's bounds is swallowed.
			try{
				MyListView.Left = shift;
				MyListView.Width = this.Width - shift*2; 
				MyListView.Height = this.Height - TemplateLabel.Bottom - shift*2; 
			}catch(Exception){
			}
			this.ResumeLayout();
		}

		private void Form8_Activated(object sender, System.EventArgs e)
		{
			int i, TemplateID;

			this.SuspendLayout();
		
			InitSizes();

			if (FormType == 1)
			{
				try
				{
					// If the group is not found, FindByID yields null, the access throws, and the
					// catch leaves nothing selected.
					TemplateID = MainForm.dataSet11.CardGroups.FindByID(GroupID).i_DefaultCard;
			
					for (i = 0; i < MyListView.Items.Count; i++)
					{
						if ((int)MyListView.Items[i].Tag == TemplateID)
						{
							MyListView.Focus();
							try{
								MyListView.Items[i].Focused = true;
								MyListView.Items[i].Selected = true;
								MyListView.EnsureVisible(i);
							}catch(Exception){
							}
						}
					}
				}
				catch (Exception){
				}
			}
			else
			{
				if (FormType == 2)
				{
					try
					{
						TemplateID = CardTemplateID;
			
						for (i = 0; i < MyListView.Items.Count; i++)
						{
							if ((int)MyListView.Items[i].Tag == TemplateID)
							{
								MyListView.Focus();
								try{
									MyListView.Items[i].Focused = true;
									MyListView.Items[i].Selected = true;
									MyListView.EnsureVisible(i);
								}catch(Exception){
								}
							}
						}
					}
					catch (Exception){
					}
				}
			}
			this.ResumeLayout();
		}

//------------------
		private void InitCardTemplates()
		{
			int i, j;

			// The template and image tables are refreshed before the list reads them, and
			// OneRowHeight 16 picks the 16-pixel images.
			MainForm.FormCardTemplates();
			MainForm.FillImages();	// update to my Image

			this.SuspendLayout();

			if (MyListView.Items.Count == 0)
			{
				MyListView.BeginUpdate();
				if (MainForm.OneRowHeight == 16)
				{
					MyListView.SmallImageList = MainForm.Images_16;
				}
				else
				{
					MyListView.SmallImageList = MainForm.Images_32;
				}

				ListViewItem li;
				int rows = MainForm.dataSet12.CardTemplates.Count;
				DataSet2.CardTemplatesRow r;

				MyListView.Items.Clear();

				// make sorted array of templates
				int w;
				// Template IDs are sorted by upper-cased name so the list order ignores case:
				// names "b", "A", "c" come out as A, b, c.
				int[] Sorted = new int[rows];			
			
				for (i = 0; i < rows; i++)
				{
					Sorted[i] = MainForm.dataSet12.CardTemplates[i].ID;
				}

				for (i = 0; i < rows; i++)
				{
					// An exchange sort that looks both rows up by ID on every comparison, which is
					// quadratic in the number of templates.
					for (j = i+1; j < rows; j++)
					{
						if (String.Compare(MainForm.dataSet12.CardTemplates.FindByID(Sorted[i]).s_Name.ToUpper(), MainForm.dataSet12.CardTemplates.FindByID(Sorted[j]).s_Name.ToUpper()) > 0)
						{
							w = Sorted[i];
							Sorted[i] = Sorted[j];
							Sorted[j] = w;
						}
					}
				}

				for (i = 0; i < rows; i++)
				{
					r = MainForm.dataSet12.CardTemplates.FindByID(Sorted[i]);
					li = new ListViewItem();
					li.Text = r.s_Name;
					li.ImageIndex = r.i_Icon;
					// The Tag carries the template ID, which preselection and Click_Ok both read.
					li.Tag = r.ID;
					MyListView.Items.Add(li);
				}
			
				MyListView.Refresh();
				MyListView.EndUpdate();
			}

			this.ResumeLayout();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.Click_Ok();
		}

		private void Form8_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Click_Ok();
		}

		private void Click_Ok()
		{
			int TemplateID;
			DataSet2.CardTemplatesRow Template_r;

			if (FormType == 1)
			{
				if (MyListView.SelectedIndices.Count > 0)
				{
					TemplateID = (int) MyListView.FocusedItem.Tag;
					try
					{
						Template_r = MainForm.dataSet12.CardTemplates.FindByID(TemplateID);

						int NewCardID = -1;
						
						// Passes the template's own name, so the new card is named after its
						// template.
						NewCardID = MakeNewCard(TemplateID, Template_r.s_Name, GroupID);

						MainForm.FillColors();

						if (NewCardID >= 0)
						{
							// A single Form9 lives on the main form and is reused; FormType and
							// CardID are set before Show, and this form hides before the card
							// form's control is activated.
							if (MainForm.F9 == null)
							{
								MainForm.F9 = new Form9(MainForm);
							}
							MainForm.F9.FormType = 1;

							MainForm.F9.CardID = NewCardID;
							MainForm.F9.CallForm = this;
							MainForm.F9.Show();

							this.Hide();
							MainForm.F9.ActivateControl();
						}

					}
					catch (Exception){
						MessageBox.Show("Please, select a Template to create the Card");
					}
				}
				else
				{
					MessageBox.Show("Please, select a Template to create the Card");
					return;
				}
			}
			else
			{
				if (FormType == 2)
				{
					if (MyListView.SelectedIndices.Count > 0)
					{
						TemplateID = (int) MyListView.FocusedItem.Tag;
						try
						{
							Template_r = MainForm.dataSet12.CardTemplates.FindByID(TemplateID);
							
							// CallForm is expected to read CardTemplateID after this form hides.
							this.CardTemplateID = Template_r.ID;
							this.CallForm.Show();
							this.Hide();
						}
						catch (Exception x){
							MessageBox.Show(x.Message);
						}
					}
					else
					{
						MessageBox.Show("Please, select a Template for the group");
					}
				}
			}
		}

		private int MakeNewCard(int TemplateID, string NewCardName, int NewCardGroup)
		{
			DataSet2.CardTemplatesRow Template_r;
			DataSet2.TemplatesReqRow TempReq_r;
			int NewCardID = -1;
			
			try
			{								
				Template_r = MainForm.dataSet12.CardTemplates.FindByID(TemplateID);
		
				int i;
				string sName;

				// When NewCardName equals this fixed value, the template's name is used instead.
				if (NewCardName == "adgjl579")
				{
					sName = Template_r.s_Name;
				}
				else
				{
					sName = NewCardName;
				}

				string sPic = Template_r.s_PicName;

				// A picture name starting with %pf% has those four characters replaced by the
				// Pictures folder under the user's Personal folder; "%pf%card.jpg" becomes
				// Personal\CryptoWallet\Pictures\card.jpg.
				if (sPic.Length > 0 && sPic.IndexOf("%pf%") >= 0)
				{
					sPic = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\CryptoWallet\Pictures\" + sPic.Substring(4, sPic.Length-4);
				}
				
				// The new card copies the template's icon, display flags and colours; its fourth
				// value is left empty.
				NewCardID = MainForm.dataSet11.Cards.AddCardsRow(TemplateID,
					NewCardGroup, 
					sName, 
					"",
					Template_r.i_Icon, 
					Template_r.b_Border, 
					Template_r.b_ShowIcon, 
					Template_r.b_ScrollBars, 
					Template_r.b_FlexView,
					Template_r.b_SquareCorner, 
					Template_r.i_ShowHidden,
					Template_r.i_CardColor, 
					Template_r.i_TextColor, 
					sPic).ID;

				// copy requisites for card template
				for (i = 0; i < MainForm.dataSet12.TemplatesReq.Count; i++)
				{
					// Each requisite of the template gets one CardReq row for the new card, with
					// an empty value.
					if (MainForm.dataSet12.TemplatesReq[i].i_CardTemplate == TemplateID)
					{
						TempReq_r = MainForm.dataSet12.TemplatesReq[i];
						MainForm.dataSet11.CardReq.AddCardReqRow(NewCardID, 
							TempReq_r.ID, 
							"");							
					}
				}
			}
			catch (Exception){
			}
			// Exceptions are swallowed, so the result is -1 only when the card row itself was not
			// added; a failure while copying requisites still returns the new ID.
			return NewCardID;
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Cancel clears the result before returning to CallForm, so a FormType 2 caller sees
			// -1.
			CardTemplateID = -1;
			if (this.FormType == 1)
			{
				this.CallForm.Visible = true;
				this.Visible = false;
			}
			else
			{
				if (this.FormType == 2)
				{
					this.CallForm.Visible = true;
					this.Visible = false;
				}
			}
		}

		private void MyListView_ItemActivate(object sender, System.EventArgs e)
		{
			this.Click_Ok();
		}

		private void Form8_Resize(object sender, System.EventArgs e)
		{
			// Each resize recomputes the margins and the column width.
			this.InitSizes();
		}

		private void Form8_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
	}
}
