/*
 * Adds or edits a card category: FormType 1 adds a row and FormType 2 edits the row GroupID. In
 * add mode, GroupID is passed into the new row instead. Activated fills the name, icon and default
 * card template from MainForm's data sets. When returning from the icon picker MainForm.F5 or the
 * template picker MainForm.F8, it takes only the value that picker changed, as recorded in
 * ChangeParam. Ok, or closing the window, writes the row through Click_Ok and returns to CallForm;
 * Cancel returns without saving. Icon numbers live in the picture boxes' Tag and are turned into
 * resource images on each activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace MyWallet_C
{
	public class Form4 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.PictureBox CardIcon;
		private System.Windows.Forms.PictureBox IconBox;
		private MyButton TempButton;
		private MyButton IconButton;
		private InputPanel MyInputPanel;
		public int GroupID;
		public int FormType;
		public System.Windows.Forms.Form CallForm;
		private Form1 MainForm;
		/// <summary>
		/// -1 means no template is chosen.
		/// </summary>
		private int CardTemplateID;
		/// <summary>
		/// Names the picker opened last ("IconNum" or "CardTemplate"), so the next activation reads
		/// its result instead of reloading the row; it is cleared once read.
		/// </summary>
		private string ChangeParam="";
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
	
		public Form4(Form1 TempForm)
		{
			InitializeComponent();
			MainForm=TempForm;
			MainForm.FormCardTemplates();
		}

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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.CardIcon = new System.Windows.Forms.PictureBox();
            this.IconBox = new System.Windows.Forms.PictureBox();
            this.TempButton = new MyWallet_C.MyButton();
            this.IconButton = new MyWallet_C.MyButton();
            this.MyInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel1.SuspendLayout();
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.Text = "Category";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(80, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(157, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "textBox1";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            this.textBox1.LostFocus += new System.EventHandler(this.textBox1_LostFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.CardIcon);
            this.panel1.Location = new System.Drawing.Point(79, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(158, 23);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.linkLabel1.ForeColor = System.Drawing.Color.Black;
            this.linkLabel1.Location = new System.Drawing.Point(22, 4);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(133, 15);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.Text = "linkLabel1";
            // 
            // CardIcon
            // 
            this.CardIcon.Location = new System.Drawing.Point(2, 3);
            this.CardIcon.Name = "CardIcon";
            this.CardIcon.Size = new System.Drawing.Size(16, 16);
            // 
            // IconBox
            // 
            this.IconBox.Location = new System.Drawing.Point(80, 56);
            this.IconBox.Name = "IconBox";
            this.IconBox.Size = new System.Drawing.Size(32, 32);
            this.IconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // TempButton
            // 
            this.TempButton.ButtonText = "Template";
            this.TempButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TempButton.Location = new System.Drawing.Point(3, 30);
            this.TempButton.Name = "TempButton";
            this.TempButton.Size = new System.Drawing.Size(70, 23);
            this.TempButton.TabIndex = 4;
            this.TempButton.Click += new System.EventHandler(this.TempButton_Click);
            // 
            // IconButton
            // 
            this.IconButton.ButtonText = "Icon";
            this.IconButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.IconButton.Location = new System.Drawing.Point(3, 60);
            this.IconButton.Name = "IconButton";
            this.IconButton.Size = new System.Drawing.Size(70, 23);
            this.IconButton.TabIndex = 5;
            this.IconButton.Click += new System.EventHandler(this.IconButton_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.IconButton);
            this.Controls.Add(this.TempButton);
            this.Controls.Add(this.IconBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.Text = "CryptoWallet";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form4_HelpRequested);
            this.Activated += new System.EventHandler(this.Form4_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form4_Closing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void ShowInputPanel(bool ShowPanel)
		{
			try
			{
				// Enabled shows or hides the Windows CE soft keyboard; any exception from it is
				// swallowed.
				MyInputPanel.Enabled=ShowPanel;
			}
			catch (Exception err){}
		}

		private void Form4_Activated(object sender, System.EventArgs e)
		{
			if (ChangeParam=="IconNum")
			{
				IconBox.Tag=MainForm.F5.IconNum;
				ChangeParam="";
			}
			else if (ChangeParam=="CardTemplate")
			{
				try
				{
					// A -1 from the picker leaves the current template as it was.
					if (MainForm.F8.CardTemplateID!=-1)
					{
						CardTemplateID=MainForm.F8.CardTemplateID;
						DataSet2.CardTemplatesRow TempR=MainForm.dataSet12.CardTemplates.FindByID(CardTemplateID);
						linkLabel1.Text=TempR.s_Name;
						CardIcon.Tag=TempR.i_Icon;
						textBox1.Text=TempR.s_Name;
					}
				}
				catch (Exception Err)
				{
					// A template ID with no matching row makes FindByID return null, so the
					// property read throws and the template is cleared.
					CardTemplateID=-1;
					linkLabel1.Text="";
					CardIcon.Tag=-1;
					textBox1.Text="";
				}
				ChangeParam="";
			}
			else if (FormType==1)
			{
				this.Text="Add New Category";
				// New categories start with icon 10 and no template.
				IconBox.Tag=10;
				textBox1.Text="";
				linkLabel1.Text="";
				CardIcon.Tag=0;
				CardTemplateID=-1;
			}
			else if (FormType==2)
			{
				this.Text="Edit Category";
				try
				{
					DataSet1.CardGroupsRow TempR=MainForm.dataSet11.CardGroups.FindByID(GroupID);
					textBox1.Text=TempR.s_Name;
					IconBox.Tag=TempR.i_Icon;
					CardTemplateID=TempR.i_DefaultCard;
				}
				catch (Exception Err)
				{
					textBox1.Text="";
					IconBox.Tag=-1;
					CardTemplateID=-1;
				}
				try
				{
					// This runs even after the group lookup failed; CardTemplateID -1 finds no row
					// and clears the template display.
					DataSet2.CardTemplatesRow TempR=MainForm.dataSet12.CardTemplates.FindByID(CardTemplateID);
					linkLabel1.Text=TempR.s_Name;
					CardIcon.Tag=TempR.i_Icon;
				}
				catch (Exception Err)
				{
					linkLabel1.Text="";
					CardIcon.Tag=-1;
				}
			}
			try
			{
				// The previous bitmap is disposed only after the new one is assigned; a non-int
				// Tag or a failed lookup throws and leaves the image unchanged.
				Image OldImage=IconBox.Image;
				IconBox.Image=(Bitmap)MyWallet_C.Properties.Resources.ResourceManager.GetObject(MainForm.GetPicName((int)IconBox.Tag,32));
				if(OldImage!=null) OldImage.Dispose();
			}
			catch (Exception Err){}
			try
			{
				Image OldImage=CardIcon.Image;
				// The template icon is fetched at the box height (16) rather than at 32.
				CardIcon.Image=(Bitmap)MyWallet_C.Properties.Resources.ResourceManager.GetObject(MainForm.GetPicName((int)CardIcon.Tag,CardIcon.Height));
				if(OldImage!=null) OldImage.Dispose();
			}
			catch (Exception Err) {}
		}

		private void Form4_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel=true;
			// Closing is cancelled; the form is hidden and reused through Click_Ok.
			Click_Ok();
		}

		private void Click_Ok()
		{
			int TemplateID;
			// StayOpen becomes false once the row is reached. Only then does the form hand back to
			// CallForm.
			bool StayOpen=true;
			if (FormType==1)
			{
				try
				{
					// FindByID returns null for an unknown ID, so the .ID read throws and
					// TemplateID becomes -1.
					TemplateID=MainForm.dataSet12.CardTemplates.FindByID(CardTemplateID).ID;
				}
				catch (Exception Err)
				{
					TemplateID=-1;
				}
				try
				{
					StayOpen=false;
					MainForm.dataSet11.CardGroups.AddCardGroupsRow(textBox1.Text,GroupID,TemplateID,(int)IconBox.Tag);
				}
				catch (Exception Err)
				{
					MessageBox.Show(Err.Message);
				}
			}
			else if (FormType==2)
			{
				try
				{
					DataSet1.CardGroupsRow TempR=MainForm.dataSet11.CardGroups.FindByID(GroupID);
					StayOpen=false;
					TempR.i_DefaultCard=CardTemplateID;
					TempR.i_Icon=(int)IconBox.Tag;
					TempR.s_Name=textBox1.Text;
				}
				catch (Exception Err)
				{
					MessageBox.Show(Err.Message);
				}
			}
			// For a FormType other than 1 or 2, StayOpen stays true, so neither Ok nor closing
			// leaves the form.
			if (!StayOpen)
			{
				ShowInputPanel(false);
				CallForm.Visible=true;
				this.Visible=false;
			}
		}

		private void textBox1_GotFocus(object sender, System.EventArgs e)
		{
			ShowInputPanel(true);
		}

		private void textBox1_LostFocus(object sender, System.EventArgs e)
		{
			ShowInputPanel(false);
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen p=new Pen(Color.Black,1);
			// Width-1 and Height-1 are used because DrawRectangle spans one pixel more than its
			// size; this keeps the right and bottom edges inside the panel.
			e.Graphics.DrawRectangle(p,0,0,panel1.Width-1,panel1.Height-1 );
			p.Dispose();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			Click_Ok();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Nothing is written back; the next activation, with an empty ChangeParam, reloads
			// from FormType.
			ShowInputPanel(false);
			CallForm.Visible=true;
			this.Visible=false;		
		}

		private void IconButton_Click(object sender, System.EventArgs e)
		{
			ShowInputPanel(false);
			if (MainForm.F5==null)
			{
				MainForm.F5=new Form5(MainForm);
			}
			// The picker gets the current icon and this form to return to; ChangeParam tells
			// Form4_Activated to read F5.IconNum on return.
			MainForm.F5.CallForm=this;
			MainForm.F5.IconNum=(int)IconBox.Tag;
			ChangeParam="IconNum";
			MainForm.F5.Show();
			this.Hide();
		}

		private void TempButton_Click(object sender, System.EventArgs e)
		{
			if (MainForm.F8==null)
			{
				MainForm.F8=new Form8(MainForm);
			}
			ChangeParam="CardTemplate";
			// F8 is opened in mode 2 with this category and its current template, and its
			// CardTemplateID is read back on return.
			MainForm.F8.FormType=2;
			MainForm.F8.CallForm=this;
			MainForm.F8.GroupID=GroupID;
			MainForm.F8.CardTemplateID=CardTemplateID;
			MainForm.F8.Show();
			this.Hide();
		}

		private void Form4_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
	}
}
