using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// About screen: the program's title and version; Ok and closing go back to the tree.
	/// </summary>
	public class Form10 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;
		private Form1 MainForm;

		public Form10(Form1 TempForm)
		{
			InitializeComponent();
			MainForm=TempForm;
			label2.Text="Version "+Application.ProductVersion;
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Ok";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(3, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(234, 24);
			this.label1.Text = "CryptoWallet";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(234, 18);
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Form10
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form10";
			this.Text = "CryptoWallet";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form10_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form10_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			MainForm.F3.Show();
			this.Hide();
		}

		private void Form10_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel=true;
			menuItem1_Click(sender, e);
		}

		private void Form10_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
	}
}
