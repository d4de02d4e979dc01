/*
 * A start screen that lists wallet files (*.cwl) through a document list. Activating a file hands
 * its path to the main form as WorkFileName and calls LoadFile. The New item asks for a file name
 * and, on OK or Yes, marks the wallet as file version 2 and saves the main form's data under that
 * name. Closing is cancelled and passed on to the main form's CloseApplication(false).
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsCE.Forms;



namespace MyWallet_C
{
    /// <summary>
    /// Summary description for Form2.
    /// </summary>
    public class Form2 : System.Windows.Forms.Form
    {
        private Form1        MainForm=null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.ComponentModel.IContainer components;
        private Microsoft.WindowsCE.Forms.DocumentList documentList1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.SaveFileDialog MySaveFileDialog;

        private void documentList1_DocumentActivated(object sender, Microsoft.WindowsCE.Forms.DocumentListEventArgs e)
        {
            // WorkFileName is set before LoadFile runs, since LoadFile takes no path argument.
            MainForm.WorkFileName = e.Path;
            MainForm.LoadFile();
        }

        public Form2(Form1 TempForm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            MainForm = TempForm;
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            MySaveFileDialog.Filter = "Wallet files (*.cwl)|*.cwl";
            // The name is reset so each New starts from an empty file name rather than the
            // previous choice.
            MySaveFileDialog.FileName = "";
            DialogResult Res = MySaveFileDialog.ShowDialog();
            // Yes is accepted as well as OK; any other result leaves the main form untouched.
            if (Res == DialogResult.OK || Res == DialogResult.Yes)
            {
                MainForm.FileVersion = 2;
                MainForm.WorkFileName = MySaveFileDialog.FileName;
                MainForm.SaveAllData();
            }
        }

        private void Form2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The form never closes itself; shutting down is left to the main form.
            e.Cancel = true;
            MainForm.CloseApplication(false);
        }

        private void Form2_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            MainForm.CallHelp();
        }


        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.documentList1 = new Microsoft.WindowsCE.Forms.DocumentList();
            this.MySaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "New";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 23);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(6, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 18);
            this.label1.Text = "Choose a wallet";
            // 
            // documentList1
            // 
            this.documentList1.Filter = "Wallet files (*.cwl)|*.cwl";
            this.documentList1.Location = new System.Drawing.Point(0, 23);
            this.documentList1.Name = "documentList1";
            this.documentList1.Size = new System.Drawing.Size(240, 245);
            this.documentList1.TabIndex = 2;
            this.documentList1.DocumentActivated += new Microsoft.WindowsCE.Forms.DocumentListEventHandler(this.documentList1_DocumentActivated);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.documentList1);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.Text = "CryptoWallet";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form2_HelpRequested);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
