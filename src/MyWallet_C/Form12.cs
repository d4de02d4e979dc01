using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace MyWallet_C
{
    /// <summary>
    /// Asks for the password of the wallet that Form1.LoadFile found protected, and opens it.
    /// </summary>
    public class Form12 : System.Windows.Forms.Form
    {
        private Form1 MainForm = null;
        /// <summary>
        /// False means the next Activated event comes from closing this form's own message box,
        /// so the typed password must not be cleared.
        /// </summary>
        private bool   NeedUpdate;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;

        private InputPanel MyInputPanel;

        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.ComponentModel.IContainer components;

        public Form12(Form1 TempForm)
        {
            InitializeComponent();
            MainForm = TempForm;
            NeedUpdate = true;
        }

        private void Form12_Activated(object sender, System.EventArgs e)
        {
            if (NeedUpdate == false)
            {
                NeedUpdate = true;
            }
            else
            {
                label1.Text = MainForm.ShortFileName;
                textBox1.Text = "";
                MyInputPanel.Enabled = true;
                textBox1.Focus();
            }
        }

        /// <summary>
        /// The password is right when its hash is the one that SaveAllData wrote into the file's
        /// header. PassHint keeps the hint read from the header, so the next save keeps it.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            if (textBox1.Text != "" && textBox1.Text.GetHashCode() == MainForm.CheckPass)
            {
                MainForm.MainPass = textBox1.Text;
                if (MainForm.LoadData())
                {
                    if (MainForm.F3 == null)
                    {
                        MainForm.F3 = new Form3(MainForm);
                    }
                    MyInputPanel.Enabled = false;
                    textBox1.Text = "";
                    MainForm.F3.Show();
                    this.Hide();
                }
            }
            else
            {
                NeedUpdate = false;
                MessageBox.Show("The password is not correct. Hint: " + MainForm.PassHint.TrimEnd('\0'), "Wrong Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Cancel and closing go back to the wallet chooser, with the wallet name cleared as
        /// Form3's closing does.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            MainForm.WorkFileName = "";
            if (MainForm.F2 == null)
            {
                MainForm.F2 = new Form2(MainForm);
            }
            MyInputPanel.Enabled = false;
            textBox1.Text = "";
            MainForm.F2.Show();
            this.Hide();
        }

        private void Form12_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            menuItem2_Click(sender, e);
        }

        private void Form12_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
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
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.MyInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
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
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 17);
            this.label2.Text = "Enter the Password";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(234, 21);
            this.textBox1.TabIndex = 2;
            // 
            // Form12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form12";
            this.Text = "CryptoWallet";
            this.Activated += new System.EventHandler(this.Form12_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form12_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form12_HelpRequested);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
