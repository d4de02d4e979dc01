/*
 * A dialog for setting, changing or turning off the wallet password, which the main form holds as
 * MainPass along with its hint PassHint. Both password fields must match. With the no-password
 * checkbox ticked, both values are cleared; otherwise the first field becomes the password and the
 * third the hint, and a blank password is refused. The Ok item and the close box run the same
 * check, and every exit path, Cancel included, disables the input panel, hides this form and shows
 * the main form's Form3 instance, creating it on first use. NeedUpdate is cleared before each
 * message box so the reactivation after the box does not wipe what was typed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace MyWallet_C
{
    /// <summary>
    /// Summary description for Form11.
    /// </summary>
    /// 

    public class Form11 : System.Windows.Forms.Form
    {
        private Form1 MainForm = null;
        /// <summary>
        /// True when the next Activated event should reset the dialog; it is cleared before message
        /// boxes and re-armed by the Activated event that follows them.
        /// </summary>
        private bool   NeedUpdate;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.CheckBox MyCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

        private InputPanel MyInputPanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.ComponentModel.IContainer components;

        public Form11(Form1 TempForm)
        {
            InitializeComponent();
            MainForm = TempForm;
            NeedUpdate = true;
        }

        /// <summary>
        /// Closing is cancelled so the form is only ever hidden, and closing counts as pressing Ok;
        /// if validation fails, the dialog stays open.
        /// </summary>
        private void Form11_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            OkPress();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            OkPress();
        }

        /// <summary>
        /// Each real activation clears the fields and resets the dialog from the current password:
        /// no password means checkbox ticked and fields disabled. An activation right after a
        /// message box only re-arms NeedUpdate and leaves typed text in place.
        /// </summary>
        private void Form11_Activated(object sender, System.EventArgs e)
        {
            if (NeedUpdate == false)
            {
                NeedUpdate = true;
            }
            else
            {
                // The input panel is turned back on here and turned off again on each exit path.
                MyInputPanel.Enabled = true;
                textBox1.Text = "";
                textBox2.Text = "";
                textBox3.Text = "";
                if (MainForm.MainPass=="")
                {
                    MyCheckBox.Checked = true;
                    textBox1.Enabled = false;
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                }
                else
                {
                    MyCheckBox.Checked = false;
                    textBox1.Enabled = true;
                    textBox2.Enabled = true;
                    textBox3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The handler treats Checked as the state after the click. Ticking while a password exists
        /// asks for confirmation with No as the default, and declining unticks the box again.
        /// Ticking with no password, or confirming, empties and disables the fields; unticking
        /// enables them.
        /// </summary>
        private void MyCheckBox_Click(object sender, System.EventArgs e)
        {
            if (MyCheckBox.Checked)
            {
                if (MainForm.MainPass != "")
                {
                    NeedUpdate = false;
                    if (MessageBox.Show("Warning! Turning off the password for this wallet means that anyone can look at the information in this wallet. We do not recommend this. Are you sure you want to turn off this wallet's password ?", "Confirm No Password", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        textBox1.Text = "";
                        textBox2.Text = "";
                        textBox3.Text = "";
                        textBox1.Enabled = false;
                        textBox2.Enabled = false;
                        textBox3.Enabled = false;
                    }
                    else
                    {
                        MyCheckBox.Checked = false;
                    }
                }
                else
                {
                    textBox1.Text = "";
                    textBox2.Text = "";
                    textBox3.Text = "";
                    textBox1.Enabled = false;
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                }
            }
            else
            {
                textBox1.Enabled = true;
                textBox2.Enabled = true;
                textBox3.Enabled = true;
            }
        }

        /// <summary>
        /// The match check runs first. With the checkbox ticked, the fields are normally empty and
        /// disabled, so they match, and the password and hint are cleared. Otherwise an empty first
        /// field is refused, and a valid entry is stored and the fields emptied before leaving.
        /// </summary>
        private void OkPress()
        {
            if (textBox1.Text != textBox2.Text)
            {
                NeedUpdate = false;
                MessageBox.Show("The new passwords fields do not match. Please enter new passwords again", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (MyCheckBox.Checked)
                {
                    MainForm.MainPass = "";
                    MainForm.PassHint = "";

                    if (MainForm.F3 == null)
                    {
                        MainForm.F3 = new Form3(MainForm);
                    }
                    MyInputPanel.Enabled = false;
                    MainForm.F3.Show();
                    this.Hide();
                }
                else
                {
                    if (textBox1.Text == "")
                    {
                        NeedUpdate = false;
                        MessageBox.Show("The new password must not be blank. Please enter the new password again", "Blank Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MainForm.MainPass = textBox1.Text;
                        // The hint is taken as typed and may be empty.
                        MainForm.PassHint = textBox3.Text;
                        textBox1.Text = "";
                        textBox2.Text = "";
                        textBox3.Text = "";

                        if (MainForm.F3 == null)
                        {
                            MainForm.F3 = new Form3(MainForm);
                        }
                        MyInputPanel.Enabled = false;
                        MainForm.F3.Show();
                        this.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Cancel leaves MainPass and PassHint untouched; the next activation clears the fields.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            if (MainForm.F3 == null)
            {
                MainForm.F3 = new Form3(MainForm);
            }
            MyInputPanel.Enabled = false;
            MainForm.F3.Show();
            this.Hide();
        }

        private void Form11_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Help requests are handed to the main form.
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
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.MyCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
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
            this.label1.Size = new System.Drawing.Size(170, 20);
            this.label1.Text = "Change Password";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 17);
            this.label2.Text = "Enter a new Password";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(234, 21);
            this.textBox1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 17);
            this.label3.Text = "Re-Enter Password";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(3, 84);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(234, 21);
            this.textBox2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 17);
            this.label4.Text = "Enter a Password Hint";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(3, 126);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(234, 21);
            this.textBox3.TabIndex = 8;
            // 
            // MyCheckBox
            // 
            this.MyCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.MyCheckBox.Location = new System.Drawing.Point(3, 153);
            this.MyCheckBox.Name = "MyCheckBox";
            this.MyCheckBox.Size = new System.Drawing.Size(23, 25);
            this.MyCheckBox.TabIndex = 9;
            this.MyCheckBox.Click += new System.EventHandler(this.MyCheckBox_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(32, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 16);
            this.label5.Text = "Do not require  a password";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(32, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 16);
            this.label6.Text = "to open this file";
            // 
            // Form11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.MyCheckBox);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form11";
            this.Text = "CryptoWallet";
            this.Activated += new System.EventHandler(this.Form11_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form11_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form11_HelpRequested);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
