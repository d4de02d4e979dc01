/*
 * Lets the user pick a picture file from the main form's pictures folder, then shows the main
 * form's F9 window again. Each activation rebuilds the list from that folder's .bmp, .jpg and .gif
 * files, sorted by file name, with the full path in a second subitem that no column shows. Ok,
 * item activation and closing store the focused path in PictureName before hiding, while Cancel
 * leaves it unchanged.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
namespace MyWallet_C
{
	public class Form13 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView MyListView;
		private System.Windows.Forms.MenuItem Button_Ok;
		private System.Windows.Forms.MenuItem Button_Cancel;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		/// <summary>
		/// Owner form: its PicturesPath feeds the list, and its F9 form is shown again whenever
		/// this form hides.
		/// </summary>
		private Form1 MainForm;
		/// <summary>
		/// Set only when a row is selected; otherwise it keeps whatever value it held before.
		/// </summary>
		public String PictureName;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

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
			this.Button_Ok = new System.Windows.Forms.MenuItem();
			this.Button_Cancel = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.MyListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.Button_Ok);
			this.mainMenu1.MenuItems.Add(this.Button_Cancel);
			// 
			// Button_Ok
			// 
			this.Button_Ok.Text = "Ok";
			this.Button_Ok.Click += new System.EventHandler(this.Button_Ok_Click);
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 21);
			this.label1.Text = "Choose a picture";
			// 
			// MyListView
			// 
			this.MyListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.MyListView.Columns.Add(this.columnHeader1);
			this.MyListView.FullRowSelect = true;
			this.MyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.MyListView.Location = new System.Drawing.Point(3, 27);
			this.MyListView.Name = "MyListView";
			this.MyListView.Size = new System.Drawing.Size(234, 238);
			this.MyListView.TabIndex = 1;
			this.MyListView.View = System.Windows.Forms.View.Details;
			this.MyListView.ItemActivate += new System.EventHandler(this.MyListView_ItemActivate);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ColumnHeader";
			this.columnHeader1.Width = 60;
			// 
			// Form13
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.MyListView);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form13";
			this.Text = "CryptoWallet";
			this.Resize += new System.EventHandler(this.Form13_Resize);
			this.Activated += new System.EventHandler(this.Form13_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form13_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		public Form13(Form1 TempForm)
		{
			InitializeComponent();
			MainForm=TempForm;
		}
		private void Button_Ok_Click(object sender, System.EventArgs e)
		{
			Click_Ok();
		}
		private void Form13_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is always cancelled, so the form is only hidden and can be shown again;
			// closing counts as Ok.
			e.Cancel=true;
			Click_Ok();
		}
		private void Click_Ok()
		{
			if (MyListView.SelectedIndices.Count > 0)
			{
				// Subitem 1 holds the full path that ShowPicNames stored, not the displayed file
				// name.
				PictureName=MyListView.FocusedItem.SubItems[1].Text;
			}
			MainForm.F9.Show();
			this.Hide();
		}
		private void Button_Cancel_Click(object sender, System.EventArgs e)
		{
			MainForm.F9.Show();
			this.Hide();
		}
		private void Form13_Activated(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			ShowPicNames();
			this.ResumeLayout();
		}
		private void ShowPicNames()
		{
			int i,j;
			String Temp;
			ArrayList PicPaths= new ArrayList();
			MyListView.Items.Clear();
			MyListView.BeginUpdate();
			String[] FileTypes={"*.bmp","*.jpg","*.gif"};
			String PicturesPath=MainForm.PicturesPath;
			// A missing folder leaves the list empty, and EndUpdate still balances the BeginUpdate
			// above.
			if (!Directory.Exists(PicturesPath)) {MyListView.EndUpdate(); return;}
		
			DirectoryInfo dirinfo = new DirectoryInfo(PicturesPath);   
			foreach (String FileType in FileTypes)
			{
				FileInfo[] Files = dirinfo.GetFiles(FileType);
				if(Files != null)
				{
					foreach( FileInfo PicFile in Files )
					{
						PicPaths.Add(PicFile.FullName); 
					}
				}
			}
			// Exchange sort on file names without their folders: position i is swapped with each
			// later entry that compares below it.
			for (i=0;i<PicPaths.Count;i++)
			{
				for (j=i+1;j<PicPaths.Count;j++)
				{
					if ( 
						String.Compare(
						(System.IO.Path.GetFileName((String)PicPaths[i])).ToUpper(),
						System.IO.Path.GetFileName((String)PicPaths[j]))>0)
					{
						Temp= (String)PicPaths[i];
						PicPaths[i]=PicPaths[j];
						PicPaths[j]=Temp;
					}
				}
			}
			for (i=0; i<PicPaths.Count;i++)
			{
				ListViewItem ListRow = new ListViewItem(System.IO.Path.GetFileName((String)PicPaths[i]));
				ListRow.SubItems.Add((String)PicPaths[i]);
				MyListView.Items.Add(ListRow);	
			}
			PicPaths.Clear();
			MyListView.EndUpdate();
		}

		private void Form13_Resize(object sender, System.EventArgs e)
		{
			// Keeps the single column at 93% of the list width, e.g. 234 pixels gives 217; the
			// check skips assigning an unchanged width.
			if (MyListView.Columns[0].Width != (int)(MyListView.Width * 0.93))
			{
				MyListView.Columns[0].Width = (int)(MyListView.Width * 0.93);
			}
		}

		private void MyListView_ItemActivate(object sender, System.EventArgs e)
		{
			Click_Ok();
		}
	}
}
