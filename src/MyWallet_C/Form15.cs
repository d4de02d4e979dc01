using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// Settings: whether Form3 remembers the open categories (MainForm.RemOpenGroups, 1 on, 0
	/// off). Ok and closing store the choice; Cancel leaves it as it was.
	/// </summary>
	public class Form15 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.CheckBox RemOpenCheck;
		private System.ComponentModel.IContainer components;
		private Form1 MainForm;

		public Form15(Form1 TempForm)
		{
			InitializeComponent();
			MainForm=TempForm;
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
			this.RemOpenCheck = new System.Windows.Forms.CheckBox();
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
			// RemOpenCheck
			// 
			this.RemOpenCheck.Location = new System.Drawing.Point(3, 5);
			this.RemOpenCheck.Name = "RemOpenCheck";
			this.RemOpenCheck.Size = new System.Drawing.Size(234, 20);
			this.RemOpenCheck.TabIndex = 1;
			this.RemOpenCheck.Text = "Remember open categories";
			// 
			// Form15
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.RemOpenCheck);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form15";
			this.Text = "CryptoWallet";
			this.Activated += new System.EventHandler(this.Form15_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form15_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form15_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form15_Activated(object sender, System.EventArgs e)
		{
			RemOpenCheck.Checked=(MainForm.RemOpenGroups>0);
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			MainForm.RemOpenGroups=(RemOpenCheck.Checked?1:0);
			menuItem2_Click(sender, e);
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			MainForm.F3.Show();
			this.Hide();
		}

		private void Form15_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel=true;
			menuItem1_Click(sender, e);
		}

		private void Form15_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
	}
}
