/*
 * Edits one card record in the shared data set. It is a Windows CE form with four tabs: name and
 * icon, the card's field list or note text, display options, and a picture. Each time the form is
 * activated it reloads the card named by CardID. When ChangeParam shows that it has come back from
 * a picker form held by MainForm, it applies only the picked value. Closing is cancelled; instead
 * the form writes its controls back to the Cards row and hides, showing either MainForm.F3 or
 * CallForm. Between load and save, control Tag properties hold the pending color, icon and picture
 * values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using MyRes = global::MyWallet_C.Properties.Resources;
namespace MyWallet_C
{
public class Form9 : Form
    {
        private IContainer components;
        private TabControl MyTabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private MainMenu mainMenu1;
        private InputPanel MyInputPanel;
        private TextBox NoteTextBox;
        private TableHeader MyHeader;
        /// <summary>
        /// Its Tag holds the text color index as a boxed byte; DrawTextColor reads it and
        /// SaveMainCardReq stores it.
        /// </summary>
        private Panel TextColorPanel;
        /// <summary>
        /// Its Tag holds the card color index as a boxed byte, used the same way as TextColorPanel.
        /// </summary>
        private Panel CardColorPanel;
        private MyButton ButtonTextColor;
        private MyButton ButtonCardColor;
        private Panel BorderPanel;
        private Panel panel2;
        private Label label2;
        private CheckBox RoundCheck;
        private CheckBox SquareCheck;
        private Label label1;
        private CheckBox RememberPassCheck;
        private CheckBox ShowPassCheck;
        private CheckBox HidePassCheck;
        private CheckBox ShowIconCheck;
        private CheckBox ScrollBarCheck;
        private CheckBox FlexViewCheck;
        private CheckBox BorderCheck;
        private MyTableList MyListBox;
        private TabPage tabPage3;
        private Label label3;
        private TextBox CardName;
        /// <summary>
        /// Its Tag holds the icon number as a boxed int. DrawNewIcon reads it, and so do the icon
        /// picker and SaveMainCardReq.
        /// </summary>
        private PictureBox IconBox;
        private MyButton ButtonChangeIcon;
        private TabPage tabPage4;
        /// <summary>
        /// Its Tag holds the picture file path as a string. An empty string means no picture.
        /// </summary>
        private PictureBox CardPicture;
        private MyButton PictureButton;
        private MyButton PositionButton;
        private MyButton RemoveButton;
        /// <summary>
        /// Owner of the data set, the color table, the image lists and the shared picker forms (F3,
        /// F5, F6, F13, F14) that this form hands control to.
        /// </summary>
        private Form1 MainForm;
        /// <summary>
        /// Form made visible again on close when FormType is not 1.
        /// </summary>
        public System.Windows.Forms.Form CallForm;
        /// <summary>
        /// ID of the Cards row being edited. It is read on every activation, so set it before
        /// showing the form.
        /// </summary>
        public int CardID;
        /// <summary>
        /// Tells Form9_Activated and ShowMainCardReq why the form is being reactivated:
        /// "BuildPass", "CardColor", "TextColor", "IconNum" or "PicName" after a picker, otherwise
        /// empty for a full reload. It is cleared once the value is applied.
        /// </summary>
        public string ChangeParam;
        /// <summary>
        /// Selects the return path in Form9_Closing: 1 returns to MainForm.F3, and any other value
        /// returns to CallForm.
        /// </summary>
        public int FormType;
        /// <summary>
        /// Bitmap currently shown in CardPicture. It is owned here and disposed before each
        /// replacement and on close.
        /// </summary>
        private Bitmap TempPic;
        

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.MyTabControl = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.IconBox = new System.Windows.Forms.PictureBox();
            this.ButtonChangeIcon = new MyWallet_C.MyButton();
            this.CardName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.MyListBox = new MyWallet_C.MyTableList();
            this.MyHeader = new MyWallet_C.TableHeader();
            this.NoteTextBox = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ShowIconCheck = new System.Windows.Forms.CheckBox();
            this.ScrollBarCheck = new System.Windows.Forms.CheckBox();
            this.FlexViewCheck = new System.Windows.Forms.CheckBox();
            this.BorderCheck = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RememberPassCheck = new System.Windows.Forms.CheckBox();
            this.ShowPassCheck = new System.Windows.Forms.CheckBox();
            this.HidePassCheck = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BorderPanel = new System.Windows.Forms.Panel();
            this.RoundCheck = new System.Windows.Forms.CheckBox();
            this.SquareCheck = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonCardColor = new MyWallet_C.MyButton();
            this.ButtonTextColor = new MyWallet_C.MyButton();
            this.TextColorPanel = new System.Windows.Forms.Panel();
            this.CardColorPanel = new System.Windows.Forms.Panel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.RemoveButton = new MyWallet_C.MyButton();
            this.PositionButton = new MyWallet_C.MyButton();
            this.PictureButton = new MyWallet_C.MyButton();
            this.CardPicture = new System.Windows.Forms.PictureBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MyInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.MyTabControl.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.BorderPanel.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyTabControl
            // 
            this.MyTabControl.Controls.Add(this.tabPage3);
            this.MyTabControl.Controls.Add(this.tabPage1);
            this.MyTabControl.Controls.Add(this.tabPage2);
            this.MyTabControl.Controls.Add(this.tabPage4);
            this.MyTabControl.Location = new System.Drawing.Point(0, 0);
            this.MyTabControl.Name = "MyTabControl";
            this.MyTabControl.SelectedIndex = 0;
            this.MyTabControl.Size = new System.Drawing.Size(240, 268);
            this.MyTabControl.TabIndex = 0;
            this.MyTabControl.SelectedIndexChanged += new System.EventHandler(this.MyTabControl_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.IconBox);
            this.tabPage3.Controls.Add(this.ButtonChangeIcon);
            this.tabPage3.Controls.Add(this.CardName);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(240, 245);
            this.tabPage3.Text = "Main";
            // 
            // IconBox
            // 
            this.IconBox.Location = new System.Drawing.Point(83, 30);
            this.IconBox.Name = "IconBox";
            this.IconBox.Size = new System.Drawing.Size(32, 32);
            this.IconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // ButtonChangeIcon
            // 
            this.ButtonChangeIcon.ButtonText = "Card Icon";
            this.ButtonChangeIcon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ButtonChangeIcon.Location = new System.Drawing.Point(7, 33);
            this.ButtonChangeIcon.Name = "ButtonChangeIcon";
            this.ButtonChangeIcon.Size = new System.Drawing.Size(70, 23);
            this.ButtonChangeIcon.TabIndex = 2;
            this.ButtonChangeIcon.Click += new System.EventHandler(this.ButtonChangeIcon_Click);
            // 
            // CardName
            // 
            this.CardName.Location = new System.Drawing.Point(77, 3);
            this.CardName.Name = "CardName";
            this.CardName.Size = new System.Drawing.Size(156, 21);
            this.CardName.TabIndex = 1;
            this.CardName.Text = "Card Name";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.Text = "Card Name";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.MyListBox);
            this.tabPage1.Controls.Add(this.MyHeader);
            this.tabPage1.Controls.Add(this.NoteTextBox);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 245);
            this.tabPage1.Text = "Properties";
            // 
            // MyListBox
            // 
            this.MyListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyListBox.Location = new System.Drawing.Point(0, 41);
            this.MyListBox.Name = "MyListBox";
            this.MyListBox.Size = new System.Drawing.Size(240, 204);
            this.MyListBox.TabIndex = 2;
            this.MyListBox.Text = "myTableList1";
            // 
            // MyHeader
            // 
            this.MyHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.MyHeader.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.MyHeader.Location = new System.Drawing.Point(0, 21);
            this.MyHeader.Name = "MyHeader";
            this.MyHeader.Size = new System.Drawing.Size(240, 20);
            this.MyHeader.TabIndex = 1;
            // 
            // NoteTextBox
            // 
            this.NoteTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.NoteTextBox.Location = new System.Drawing.Point(0, 0);
            this.NoteTextBox.Multiline = true;
            this.NoteTextBox.Name = "NoteTextBox";
            this.NoteTextBox.Size = new System.Drawing.Size(240, 21);
            this.NoteTextBox.TabIndex = 0;
            this.NoteTextBox.Text = "NoteBox";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ShowIconCheck);
            this.tabPage2.Controls.Add(this.ScrollBarCheck);
            this.tabPage2.Controls.Add(this.FlexViewCheck);
            this.tabPage2.Controls.Add(this.BorderCheck);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.BorderPanel);
            this.tabPage2.Controls.Add(this.ButtonCardColor);
            this.tabPage2.Controls.Add(this.ButtonTextColor);
            this.tabPage2.Controls.Add(this.TextColorPanel);
            this.tabPage2.Controls.Add(this.CardColorPanel);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(240, 245);
            this.tabPage2.Text = "Additional";
            // 
            // ShowIconCheck
            // 
            this.ShowIconCheck.Location = new System.Drawing.Point(7, 131);
            this.ShowIconCheck.Name = "ShowIconCheck";
            this.ShowIconCheck.Size = new System.Drawing.Size(27, 20);
            this.ShowIconCheck.TabIndex = 17;
            this.ShowIconCheck.Text = "ShowIcon";
            this.ShowIconCheck.Visible = false;
            // 
            // ScrollBarCheck
            // 
            this.ScrollBarCheck.Location = new System.Drawing.Point(83, 131);
            this.ScrollBarCheck.Name = "ScrollBarCheck";
            this.ScrollBarCheck.Size = new System.Drawing.Size(24, 20);
            this.ScrollBarCheck.TabIndex = 16;
            this.ScrollBarCheck.Text = "ScrollBar";
            this.ScrollBarCheck.Visible = false;
            // 
            // FlexViewCheck
            // 
            this.FlexViewCheck.Location = new System.Drawing.Point(40, 131);
            this.FlexViewCheck.Name = "FlexViewCheck";
            this.FlexViewCheck.Size = new System.Drawing.Size(27, 20);
            this.FlexViewCheck.TabIndex = 15;
            this.FlexViewCheck.Text = "FlexView";
            this.FlexViewCheck.Visible = false;
            // 
            // BorderCheck
            // 
            this.BorderCheck.Location = new System.Drawing.Point(136, 93);
            this.BorderCheck.Name = "BorderCheck";
            this.BorderCheck.Size = new System.Drawing.Size(67, 20);
            this.BorderCheck.TabIndex = 14;
            this.BorderCheck.Text = "Border";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.RememberPassCheck);
            this.panel2.Controls.Add(this.ShowPassCheck);
            this.panel2.Controls.Add(this.HidePassCheck);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(133, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(99, 86);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // RememberPassCheck
            // 
            this.RememberPassCheck.Location = new System.Drawing.Point(3, 20);
            this.RememberPassCheck.Name = "RememberPassCheck";
            this.RememberPassCheck.Size = new System.Drawing.Size(92, 20);
            this.RememberPassCheck.TabIndex = 14;
            this.RememberPassCheck.Text = "Remember";
            this.RememberPassCheck.Click += new System.EventHandler(this.RememberPassCheck_Click);
            // 
            // ShowPassCheck
            // 
            this.ShowPassCheck.Location = new System.Drawing.Point(3, 60);
            this.ShowPassCheck.Name = "ShowPassCheck";
            this.ShowPassCheck.Size = new System.Drawing.Size(85, 20);
            this.ShowPassCheck.TabIndex = 13;
            this.ShowPassCheck.Text = "Show";
            this.ShowPassCheck.Click += new System.EventHandler(this.ShowPassCheck_Click);
            // 
            // HidePassCheck
            // 
            this.HidePassCheck.Location = new System.Drawing.Point(3, 40);
            this.HidePassCheck.Name = "HidePassCheck";
            this.HidePassCheck.Size = new System.Drawing.Size(85, 20);
            this.HidePassCheck.TabIndex = 12;
            this.HidePassCheck.Text = "Hide";
            this.HidePassCheck.Click += new System.EventHandler(this.HidePassCheck_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 20);
            this.label2.Text = "Password";
            // 
            // BorderPanel
            // 
            this.BorderPanel.Controls.Add(this.RoundCheck);
            this.BorderPanel.Controls.Add(this.SquareCheck);
            this.BorderPanel.Controls.Add(this.label1);
            this.BorderPanel.Location = new System.Drawing.Point(7, 58);
            this.BorderPanel.Name = "BorderPanel";
            this.BorderPanel.Size = new System.Drawing.Size(99, 62);
            this.BorderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.BorderPanel_Paint);
            // 
            // RoundCheck
            // 
            this.RoundCheck.Location = new System.Drawing.Point(3, 39);
            this.RoundCheck.Name = "RoundCheck";
            this.RoundCheck.Size = new System.Drawing.Size(85, 20);
            this.RoundCheck.TabIndex = 10;
            this.RoundCheck.Text = "Round";
            this.RoundCheck.Click += new System.EventHandler(this.RoundCheck_Click);
            // 
            // SquareCheck
            // 
            this.SquareCheck.Location = new System.Drawing.Point(3, 19);
            this.SquareCheck.Name = "SquareCheck";
            this.SquareCheck.Size = new System.Drawing.Size(85, 20);
            this.SquareCheck.TabIndex = 9;
            this.SquareCheck.Text = "Square";
            this.SquareCheck.Click += new System.EventHandler(this.SquareCheck_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 20);
            this.label1.Text = "Border Type";
            // 
            // ButtonCardColor
            // 
            this.ButtonCardColor.ButtonText = "Card Color";
            this.ButtonCardColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ButtonCardColor.Location = new System.Drawing.Point(7, 29);
            this.ButtonCardColor.Name = "ButtonCardColor";
            this.ButtonCardColor.Size = new System.Drawing.Size(70, 23);
            this.ButtonCardColor.TabIndex = 5;
            this.ButtonCardColor.Click += new System.EventHandler(this.ButtonCardColor_Click);
            // 
            // ButtonTextColor
            // 
            this.ButtonTextColor.ButtonText = "Text Color";
            this.ButtonTextColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ButtonTextColor.Location = new System.Drawing.Point(7, 3);
            this.ButtonTextColor.Name = "ButtonTextColor";
            this.ButtonTextColor.Size = new System.Drawing.Size(70, 23);
            this.ButtonTextColor.TabIndex = 4;
            this.ButtonTextColor.Click += new System.EventHandler(this.ButtonTextColor_Click);
            // 
            // TextColorPanel
            // 
            this.TextColorPanel.Location = new System.Drawing.Point(83, 3);
            this.TextColorPanel.Name = "TextColorPanel";
            this.TextColorPanel.Size = new System.Drawing.Size(23, 23);
            this.TextColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TextColorPanel_Paint);
            // 
            // CardColorPanel
            // 
            this.CardColorPanel.Location = new System.Drawing.Point(83, 29);
            this.CardColorPanel.Name = "CardColorPanel";
            this.CardColorPanel.Size = new System.Drawing.Size(23, 23);
            this.CardColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CardColorPanel_Paint);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.RemoveButton);
            this.tabPage4.Controls.Add(this.PositionButton);
            this.tabPage4.Controls.Add(this.PictureButton);
            this.tabPage4.Controls.Add(this.CardPicture);
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(232, 242);
            this.tabPage4.Text = "Picture";
            // 
            // RemoveButton
            // 
            this.RemoveButton.ButtonText = "Remove";
            this.RemoveButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.RemoveButton.Location = new System.Drawing.Point(78, 164);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(70, 23);
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // PositionButton
            // 
            this.PositionButton.ButtonText = "Position";
            this.PositionButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.PositionButton.Location = new System.Drawing.Point(163, 164);
            this.PositionButton.Name = "PositionButton";
            this.PositionButton.Size = new System.Drawing.Size(70, 23);
            this.PositionButton.TabIndex = 2;
            this.PositionButton.Visible = false;
            // 
            // PictureButton
            // 
            this.PictureButton.ButtonText = "Picture";
            this.PictureButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.PictureButton.Location = new System.Drawing.Point(2, 164);
            this.PictureButton.Name = "PictureButton";
            this.PictureButton.Size = new System.Drawing.Size(70, 23);
            this.PictureButton.TabIndex = 1;
            this.PictureButton.Click += new System.EventHandler(this.PictureButton_Click);
            // 
            // CardPicture
            // 
            this.CardPicture.Location = new System.Drawing.Point(2, 2);
            this.CardPicture.Name = "CardPicture";
            this.CardPicture.Size = new System.Drawing.Size(236, 160);
            this.CardPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // MyInputPanel
            // 
            this.MyInputPanel.EnabledChanged += new System.EventHandler(this.MyInputPanel_EnabledChanged);
            // 
            // Form9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.MyTabControl);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form9";
            this.Text = "CryptoWallet";
            this.Resize += new System.EventHandler(this.Form9_Resize);
            this.Activated += new System.EventHandler(this.Form9_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form9_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form9_HelpRequested);
            this.MyTabControl.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.BorderPanel.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        public Form9(Form1 TempForm)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            

            // The list control also needs MainForm, so MainForm has to be assigned before it is
            // handed over.
            MainForm = TempForm;

            MyListBox.SetMainForm = MainForm;
            MyHeader.SplitterResize += new EventHandler(MyHeader_SplitterResize);

            // Tab order is Main (0), Properties (1), Additional (2), Picture (3), so the form
            // opens on the field list. Form9_Closing resets to the same tab.
            MyTabControl.SelectedIndex = 1;
        }

        /// <summary>
        /// Keeps the list's first column as wide as the header's splitter position. It only
        /// repositions and repaints when the width actually changed.
        /// </summary>
        private void MyHeader_SplitterResize(object sender, EventArgs e)
        {
            if (MyListBox.ColumnWidth != MyHeader.splitter1.Left)
            {
                MyListBox.ColumnWidth = MyHeader.splitter1.Left;
                MyListBox.SetTextBoxPosition();
                MyListBox.Refresh();
            }
        }

        private void ShowInputPanel(bool show)
        {
            // Failures to toggle the soft input panel are swallowed, so every caller can hide it
            // unconditionally.
            try
            {
                MyInputPanel.Enabled = show;
            }
            catch (Exception) 
            {
                
            }
        }

        #region Events

        /// <summary>
        /// Runs on first show and again whenever a picker form hides and this form becomes active.
        /// The choice between a full reload and a single picked value is driven by ChangeParam.
        /// </summary>
        private void Form9_Activated(object sender, EventArgs e)
        {

            // Returning from MainForm.F14: its NewText is copied into the list's current entry
            // unless it equals the fixed string compared below. Nothing else is reloaded, so other
            // pending edits are kept.
            if (ChangeParam == "BuildPass")
            {
                if (MainForm.F14.NewText != "adgjl579")
                {
                    MyListBox.SetNewText(MainForm.F14.NewText);
                }
                ChangeParam = "";
                MyListBox.Refresh();
                return;
            }

            // Loaded before any icon is drawn, so that DrawNewIcon can use the shared image lists.
            MainForm.FillImages();

            MyListBox.ColumnWidth = MyHeader.splitter1.Left;
            int CardTemplate;
            // A missing card row yields -1, which falls into the ordinary list layout below.
            try
            {
                CardTemplate = MainForm.dataSet11.Cards.FindByID(CardID).i_CardTemplate;
            }
            catch (Exception)
            {
                CardTemplate = -1;
            }
            // Template 99 cards show one multiline note instead of the header and field list.
            if (CardTemplate == 99)
            {
                MyListBox.Visible = false;
                MyHeader.Visible = false;
                NoteTextBox.Visible = true;
                NoteTextBox.Dock = DockStyle.Fill;

                // The note text is only reloaded from the data set on a full reload. After a
                // picker returns, ChangeParam is still set, so unsaved note edits survive.
                if (ChangeParam == "") NoteTextBox.Text = GetNoteText();
                ShowMainCardReq();
            }
            else
            {
                NoteTextBox.Visible = false;
                MyHeader.Visible = true;
                MyListBox.Visible = true;

                ShowCardReq();
                ShowMainCardReq();

                // Scrolls to the top and selects index 1, the first entry after the -10 marker
                // that ShowCardReq puts at index 0.
                MyListBox.EnsureVisible(0, false);
                MyListBox.SelectedIndex = 1;
                MyListBox.SetTextBoxPosition();
                MyListBox.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the field list from the card's CardReq rows, sorted by i_TemplateReq. It puts
        /// -10 first and -20 between rows below 10000 and the rest. Example: rows A(5), B(7),
        /// C(10001) give -10, A, B, -20, C.
        /// </summary>
        private void ShowCardReq()
        {
            try
            {
                int i, j, p, TemplateReq;
                DataSet1.CardReqRow DB_CardReq;
                int ReqIndex;
                // The array holds at most 36 entries. Having more matching rows throws, and the
                // outer catch then leaves the list unchanged, because Clear has not yet run.
                int[] CardReqArr = new int[36];
                //Add Existing Items
                ReqIndex = -1;
                for (i = 0; i < MainForm.dataSet11.CardReq.Count; i++)
                {
                    DB_CardReq = MainForm.dataSet11.CardReq[i];
                    if (DB_CardReq.i_Card == CardID)
                    {
                        ReqIndex += 1;
                        CardReqArr[ReqIndex] = DB_CardReq.ID;
                    }
                }

                // Unused slots become -1, which both the sort and the fill loop skip.
                for (i = ReqIndex+1; i <= 35; i++)
                    CardReqArr[i] = -1;
                //SortItems
                for (i = 0; i <= ReqIndex; i++)
                {
                    // This is an in-place exchange sort on ascending i_TemplateReq, with each
                    // comparison looking both rows up by ID.
                    for (j = i + 1; j <= ReqIndex; j++)
                    {
                        if (MainForm.dataSet11.CardReq.FindByID(CardReqArr[i]).i_TemplateReq > MainForm.dataSet11.CardReq.FindByID(CardReqArr[j]).i_TemplateReq)
                        {
                            p = CardReqArr[i];
                            CardReqArr[i] = CardReqArr[j];
                            CardReqArr[j] = p;
                        }
                    }
                }

                //insert Separator
                i = 35;
                // Copies run from the top down with a gap of j, shifting every entry right by two
                // to leave room for the two markers. Once the -20 is placed, j drops to 1, so the
                // remaining entries shift by only one.
                j = 2;
                bool Inserted = false;
                while (i - j >= 0)
                {
                    if (CardReqArr[i - j] >= 0)
                    {
                        try
                        {
                            TemplateReq = MainForm.dataSet11.CardReq.FindByID(CardReqArr[i-j]).i_TemplateReq;
                            // Walking downward, the first entry found below 10000 is the highest
                            // such entry after sorting. The -20 goes right after it, and the
                            // Inserted flag stops a second separator.
                            if (TemplateReq < 10000 & !Inserted)
                            {
                                CardReqArr[i] = -20;
                                Inserted = true;
                                i = i - 1;
                                j = j - 1;
                            }
                        }
                        catch (Exception) 
                        {
                           
                        }

                    }
                    CardReqArr[i] = CardReqArr[i - j];

                    i = i - 1;
                }
                // Index 0 was emptied by the two-slot shift and now receives the leading marker.
                CardReqArr[0] = -10;

//Fill List
                MyListBox.ListType = 8;
                MyListBox.Items.Clear();

                for (i = 0; i <= 35; i++)
                {
                    // Only the -1 padding is skipped. The -10 and -20 markers are added as items,
                    // and the list control interprets them.
                    if (CardReqArr[i] != -1)
                        MyListBox.Items.Add(CardReqArr[i]);
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region ToBase

        /// <summary>
        /// The close is cancelled because the form instance is reused. All edits are saved, the
        /// form is reset to the Properties tab and hidden, and the caller is shown again.
        /// </summary>
        private void Form9_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            // The list's pending entry is saved before the card row, so both are written before
            // the form hides.
            MyListBox.SaveLastReq();
            SaveMainCardReq();
            ShowInputPanel(false);
            MyTabControl.SelectedIndex = 1;
            // The picture bitmap is released on close. DrawPicture recreates it when the Picture
            // tab is selected.
            if (TempPic != null)
            {
                TempPic.Dispose();
                TempPic = null;
            }
            if (FormType == 1)
            {
                MainForm.F3.Show();
                this.Hide();
            }
            else
            {
                CallForm.Visible = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Copies every control's state into the Cards row. Any failure, such as a missing row or
        /// an unboxing mismatch on a Tag, is reported in a message box, and the rest of the copy is
        /// skipped.
        /// </summary>
        private void SaveMainCardReq()
        {
            try
            {
                DataSet1.CardsRow DB_Card = MainForm.dataSet11.Cards.FindByID(CardID);

                DB_Card.s_Name = CardName.Text;
                DB_Card.b_Border = BorderCheck.Checked;
                DB_Card.b_FlexView = FlexViewCheck.Checked;
                DB_Card.b_ScrollBars = ScrollBarCheck.Checked;
                DB_Card.b_ShowIcon = ShowIconCheck.Checked;
                DB_Card.b_SquareCorner = SquareCheck.Checked;

                // The three password checkboxes act as one choice. Remember keeps the earlier
                // hide-or-show state in the stored number: 0 or 2 becomes 2, while 1 or 3 becomes
                // 3.
                if (HidePassCheck.Checked)
                {
                    DB_Card.i_ShowHidden = 0;
                }
                else if (ShowPassCheck.Checked)
                {
                    DB_Card.i_ShowHidden = 1;
                }
                else if (RememberPassCheck.Checked)
                {
                    if ((DB_Card.i_ShowHidden == 0) || (DB_Card.i_ShowHidden == 2))
                    {
                        DB_Card.i_ShowHidden = 2;
                    }
                    else
                    {
                        DB_Card.i_ShowHidden = 3;
                    }
                }

                // The Tags are unboxed as exactly the types ShowMainCardReq and the picker paths
                // store: byte, byte, int and string.
                DB_Card.i_CardColor = (byte)CardColorPanel.Tag;
                DB_Card.i_TextColor = (byte)TextColorPanel.Tag;
                DB_Card.i_Icon = (int)IconBox.Tag;
                DB_Card.s_PicName = (string)CardPicture.Tag;

                // Note cards keep their text in their first CardReq row, which is written here.
                if (DB_Card.i_CardTemplate == 99)
                    SaveNoteText();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// Fills the name, color, icon, picture-path and option controls. Rendering is deferred
        /// with SuspendLayout until the finally block.
        /// </summary>
        private void ShowMainCardReq()
        {
            this.SuspendLayout();
            try
            {
                // After a picker, only the picked value goes into the Tag. The tab holding that
                // control is selected, the control is redrawn, and the method returns, leaving all
                // other unsaved control values untouched.
                if (ChangeParam == "CardColor")
                {
                    CardColorPanel.Tag = (byte)MainForm.F6.ColorNum;
                    MyTabControl.SelectedIndex = 2;
                    DrawCardColor();
                    ChangeParam = "";
                    return;
                }
                if (ChangeParam == "TextColor")
                {
                    TextColorPanel.Tag = (byte)MainForm.F6.ColorNum;
                    MyTabControl.SelectedIndex = 2;
                    DrawTextColor();
                    ChangeParam = "";
                    return;
                }
                if (ChangeParam == "IconNum")
                {
                    IconBox.Tag = MainForm.F5.IconNum;
                    MyTabControl.SelectedIndex = 0;
                    DrawNewIcon();
                    ChangeParam = "";
                    return;
                }

                if (ChangeParam == "PicName")
                {
                    CardPicture.Tag = MainForm.F13.PictureName;
                    MyTabControl.SelectedIndex = 3;
                    DrawPicture();
                    ChangeParam = "";
                    return;
                }

                ChangeParam = "";

                // Full reload: every control is reset from the Cards row, discarding any unsaved
                // edits in them.
                DataSet1.CardsRow DB_Cards = MainForm.dataSet11.Cards.FindByID(CardID);
                string CardPicPath;
                CardName.Text = DB_Cards.s_Name;
                CardColorPanel.Tag = DB_Cards.i_CardColor;
                TextColorPanel.Tag = DB_Cards.i_TextColor;
                IconBox.Tag = DB_Cards.i_Icon;
                CardPicPath = DB_Cards.s_PicName;

                // A path containing the %pf% token has its first four characters replaced by the
                // user's Personal folder plus CryptoWallet\Pictures. For example, "%pf%a.jpg"
                // becomes that folder's a.jpg.
                if ((CardPicPath.Length > 0) && (CardPicPath.IndexOf("%pf%") >= 0))
                {
                    CardPicPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\CryptoWallet\\Pictures\\" + CardPicPath.Substring(4, CardPicPath.Length - 4);
                }
                // Only the path is stored here. The image itself is drawn when the Picture tab is
                // selected.
                CardPicture.Tag = CardPicPath;
                BorderCheck.Checked = DB_Cards.b_Border;
                ShowIconCheck.Checked = DB_Cards.b_ShowIcon;
                ScrollBarCheck.Checked = DB_Cards.b_ScrollBars;
                FlexViewCheck.Checked = DB_Cards.b_FlexView;

                // Stored values 2 and 3 both show as Remember. Any other value leaves all three
                // checkboxes as they were.
                if (DB_Cards.i_ShowHidden == 0)
                {
                    RememberPassCheck.Checked = false;
                    HidePassCheck.Checked = true;
                    ShowPassCheck.Checked = false;
                }
                else if (DB_Cards.i_ShowHidden == 1)
                {
                    RememberPassCheck.Checked = false;
                    HidePassCheck.Checked = false;
                    ShowPassCheck.Checked = true;
                }
                else if ((DB_Cards.i_ShowHidden == 2) || (DB_Cards.i_ShowHidden == 3))
                {
                    RememberPassCheck.Checked = true;
                    HidePassCheck.Checked = false;
                    ShowPassCheck.Checked = false;
                }

                if (DB_Cards.b_SquareCorner)
                {
                    SquareCheck.Checked = true;
                    RoundCheck.Checked = false;
                }
                else
                {
                    SquareCheck.Checked = false;
                    RoundCheck.Checked = true;
                }

                DrawCardColor();
                DrawTextColor();
                DrawNewIcon();

            }
            catch (Exception) { }
            finally { this.ResumeLayout(); }
        }

        /// <summary>
        /// If the Tag is unset, is not a byte, or is outside the color table, the catch falls back
        /// to entry 6 of the table.
        /// </summary>
        private void DrawCardColor()
        {
            try
            {
                CardColorPanel.BackColor = MainForm.ColorsTable[(byte)CardColorPanel.Tag];
            }
            catch (Exception)
            {
                CardColorPanel.BackColor = MainForm.ColorsTable[6];
            }
        }

        private void DrawTextColor()
        {
            try
            {
                TextColorPanel.BackColor = MainForm.ColorsTable[(byte)TextColorPanel.Tag];
            }
            catch (Exception)
            {
                TextColorPanel.BackColor = MainForm.ColorsTable[6];
            }
        }

        private void DrawNewIcon()
        {
            // Icons come from MainForm's 32-pixel image list when it has images, otherwise from
            // resources by the name MainForm.GetPicName gives. An icon number outside
            // 0..MyPicCount-1 leaves the current image in place.
            if (((int)IconBox.Tag >= 0) & ((int)IconBox.Tag < MainForm.MyPicCount) & (MainForm.Images_32.Images.Count != 0))
                IconBox.Image = MainForm.Images_32.Images[(int)IconBox.Tag];
            else if (((int)IconBox.Tag >= 0) & ((int)IconBox.Tag < MainForm.MyPicCount) & (MainForm.Images_32.Images.Count == 0))
            {
                IconBox.Image = (Image)MyRes.ResourceManager.GetObject(MainForm.GetPicName((int)IconBox.Tag, 32));
            }

        }

        /// <summary>
        /// Shows the file named in CardPicture.Tag. If the path is empty or the file does not
        /// exist, it shows a white placeholder the size of the box with a one-pixel black frame.
        /// </summary>
        private void DrawPicture()
        {
            Pen MyPen = new Pen(Color.Black, 1);
            string PicPath;
            bool PictureFound = false;

            PicPath = (string)CardPicture.Tag;
            if (TempPic != null)
            {
                TempPic.Dispose();
                TempPic = null;
            }
            // The file is read into memory first, so the Bitmap keeps a MemoryStream rather than
            // the file open.
            if ((PicPath != "") && (System.IO.File.Exists(PicPath)))
            {
                TempPic = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(PicPath)));
                PictureFound = true;
            }
            else
            {
                TempPic = new Bitmap(CardPicture.Width, CardPicture.Height);
            }
            Graphics g = Graphics.FromImage(TempPic);
            if (!PictureFound)
            {
                g.Clear(Color.White);
                g.DrawRectangle(MyPen, 0, 0, CardPicture.Width - 1, CardPicture.Height - 1);
            }

            CardPicture.Image = TempPic;
            CardPicture.Update();
            g.Dispose();
            MyPen.Dispose();
        }

        #endregion

        #region Colors+Check

        /// <summary>
        /// Hands the current value to the shared color form and hides. When that form returns,
        /// Form9_Activated applies its ColorNum through ChangeParam "TextColor".
        /// </summary>
        private void ButtonTextColor_Click(object sender, EventArgs e)
        {
            ShowInputPanel(false);
            if (MainForm.F6 == null)
                MainForm.F6 = new Form6(MainForm);
            ChangeParam = "TextColor";
            MainForm.F6.CallForm = this;
            MainForm.F6.ColorNum = (byte)TextColorPanel.Tag;
            MainForm.F6.Show();
            this.Visible = false;
        }

        /// <summary>
        /// Same handoff as the text color button, tagged "CardColor" so the picked value lands on
        /// the card color panel.
        /// </summary>
        private void ButtonCardColor_Click(object sender, EventArgs e)
        {
            ShowInputPanel(false);
            if (MainForm.F6 == null)
                MainForm.F6 = new Form6(MainForm);
            ChangeParam = "CardColor";
            MainForm.F6.CallForm = this;
            MainForm.F6.ColorNum = (byte)CardColorPanel.Tag;
            MainForm.F6.Show();
            this.Visible = false;
        }

        /// <summary>
        /// These three click handlers make the checkboxes behave like radio buttons: clicking one
        /// checks it and clears the other two.
        /// </summary>
        private void RememberPassCheck_Click(object sender, EventArgs e)
        {
            HidePassCheck.Checked = false;
            ShowPassCheck.Checked = false;
            RememberPassCheck.Checked = true;
        }

        private void HidePassCheck_Click(object sender, EventArgs e)
        {
            HidePassCheck.Checked = true;
            ShowPassCheck.Checked = false;
            RememberPassCheck.Checked = false;
        }

        private void ShowPassCheck_Click(object sender, EventArgs e)
        {
            HidePassCheck.Checked = false;
            ShowPassCheck.Checked = true;
            RememberPassCheck.Checked = false;
        }

        /// <summary>
        /// Square and Round form a two-way choice in the same way. Only SquareCheck is saved, as
        /// b_SquareCorner.
        /// </summary>
        private void SquareCheck_Click(object sender, EventArgs e)
        {
            SquareCheck.Checked = true;
            RoundCheck.Checked = false;
        }

        private void RoundCheck_Click(object sender, EventArgs e)
        {
            SquareCheck.Checked = false;
            RoundCheck.Checked = true;
        }

        /// <summary>
        /// The color panels get a one-pixel black frame. Their fill comes from BackColor, set by
        /// DrawCardColor and DrawTextColor.
        /// </summary>
        private void CardColorPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen MyPen = new Pen(Color.Black, 1);
            e.Graphics.DrawRectangle(MyPen, 0, 0, CardColorPanel.Width - 1, CardColorPanel.Height - 1);
            MyPen.Dispose();
        }

        private void TextColorPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen MyPen = new Pen(Color.Black, 1);
            e.Graphics.DrawRectangle(MyPen, 0, 0, TextColorPanel.Width - 1, TextColorPanel.Height - 1);
            MyPen.Dispose();
        }
        #endregion

        #region IconStuff

        /// <summary>
        /// Hands the current icon number to the shared icon form and hides. When it returns,
        /// ChangeParam "IconNum" makes ShowMainCardReq take its IconNum.
        /// </summary>
        private void ButtonChangeIcon_Click(object sender, EventArgs e)
        {
            ShowInputPanel(false);
            if (MainForm.F5 == null)
                MainForm.F5 = new Form5(MainForm);
            ChangeParam = "IconNum";
            MainForm.F5.CallForm = this;
            MainForm.F5.IconNum = (int)IconBox.Tag;
            MainForm.F5.Show();
            this.Visible = false;
        }
        #endregion

        #region FormResize

        /// <summary>
        /// Resizes the tab control when the soft keyboard appears or disappears. With the keyboard
        /// up, it uses the visible desktop height; otherwise it uses the screen's working area
        /// height, less the desktop's top offset.
        /// </summary>
        private void MyInputPanel_EnabledChanged(object sender, EventArgs e)
        {
            MyTabControl.Height = MyInputPanel.VisibleDesktop.Height - MyInputPanel.VisibleDesktop.Top;
            if (MyInputPanel.Enabled)
            {
                MyTabControl.Height = MyInputPanel.VisibleDesktop.Bottom - MyInputPanel.VisibleDesktop.Top;
            }
            else
            {
                MyTabControl.Height = Screen.PrimaryScreen.WorkingArea.Height - MyInputPanel.VisibleDesktop.Top;
            }
        }

        /// <summary>
        /// Applies the same height rule as the input panel handler and fits the width to the
        /// screen. It then lays out the Picture tab in one of two ways, using CardPicture.Top as
        /// the margin.
        /// </summary>
        private void Form9_Resize(object sender, EventArgs e)
        {
            int TabHeight;
            TabHeight = MyInputPanel.VisibleDesktop.Height - MyInputPanel.VisibleDesktop.Top;
            if (MyInputPanel.Enabled)
            {
                TabHeight = MyInputPanel.VisibleDesktop.Bottom - MyInputPanel.VisibleDesktop.Top;
            }
            else
            {
                TabHeight = Screen.PrimaryScreen.WorkingArea.Height - MyInputPanel.VisibleDesktop.Top;
            }

            if (MyTabControl.Height != TabHeight)
            {
                MyTabControl.Height = TabHeight;
            }
            MyTabControl.Width = Screen.PrimaryScreen.WorkingArea.Width - MyTabControl.Left * 2;

            // If the picture and a button do not fit side by side, the picture is centered and the
            // buttons go beneath it. Example: 236 + 70 > 232 gives Left (232 - 236) / 2 = -2 and
            // button Top 162 + 2 = 164. Position and Remove share a spot; Position is hidden.
            if ((CardPicture.Width + PictureButton.Width) > tabPage4.Width)
            {
                CardPicture.Left = (tabPage4.Width - CardPicture.Width) / 2;
                PictureButton.Left = CardPicture.Left;
                PictureButton.Top = CardPicture.Bottom + CardPicture.Top;
                PositionButton.Left = PictureButton.Right + 2 * CardPicture.Top;
                PositionButton.Top = PictureButton.Top;
                RemoveButton.Left = PictureButton.Right + 2 * CardPicture.Top;
                RemoveButton.Top = PictureButton.Top;
            }
            else
            {
                // In the wide case, the buttons form a column to the right of the picture, spaced
                // by twice the top margin.
                CardPicture.Left = CardPicture.Top;
                PictureButton.Left = CardPicture.Right + 2 * CardPicture.Top;
                PictureButton.Top = CardPicture.Top;
                PositionButton.Left = PictureButton.Left;
                PositionButton.Top = PictureButton.Bottom + 2 * CardPicture.Top;
                RemoveButton.Left = PictureButton.Left;
                RemoveButton.Top = PictureButton.Bottom + 2 * CardPicture.Top;
            }
        }

        #endregion

        #region NoteFiles
        /// <summary>
        /// Returns the value of the first CardReq row belonging to the card, or an empty string if
        /// there is none.
        /// </summary>
        private string GetNoteText()
        {
            for (int i = 0; i < MainForm.dataSet11.CardReq.Count; i++)
            {
                if (MainForm.dataSet11.CardReq[i].i_Card == CardID)
                {
                    return MainForm.dataSet11.CardReq[i].s_Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Writes the note into the first matching CardReq row. If the card has no rows, nothing is
        /// saved.
        /// </summary>
        private void SaveNoteText()
        {
            for (int i = 0; i < MainForm.dataSet11.CardReq.Count; i++)
            {
                if (MainForm.dataSet11.CardReq[i].i_Card == CardID)
                {
                    MainForm.dataSet11.CardReq[i].s_Value = NoteTextBox.Text;
                    break;
                }
            }
        }

        /// <summary>
        /// Public entry point that gives keyboard focus to the active editor: the list's text box,
        /// or the note with the caret placed at the end of its text.
        /// </summary>
        public void ActivateControl()
        {
            if (MyListBox.Visible)
            {
                MyListBox.TextBoxActivate();
                MyListBox.Refresh();
            }
            else
            {
                NoteTextBox.Focus();
                if (NoteTextBox.Text.Length > 0)
                {
                    NoteTextBox.SelectionStart = NoteTextBox.Text.Length;
                }
                else
                {
                    NoteTextBox.SelectionStart = 0;
                }
            }
        }
        #endregion NoteFiles

        private void Form9_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MainForm.CallHelp();
        }

        /// <summary>
        /// Switching to the Picture tab hides the keyboard and redraws from CardPicture.Tag, so the
        /// image reflects the latest path.
        /// </summary>
        private void MyTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MyTabControl.SelectedIndex == 3)
            {
                ShowInputPanel(false);
                DrawPicture();
            }
        }

        /// <summary>
        /// Hands the current path to the shared picture form and hides. On return, ChangeParam
        /// "PicName" copies its PictureName into the Tag.
        /// </summary>
        private void PictureButton_Click(object sender, EventArgs e)
        {
            if (MainForm.F13 == null)
                MainForm.F13 = new Form13(MainForm);
            ChangeParam = "PicName";
            MainForm.F13.PictureName = (string)CardPicture.Tag;
            MainForm.F13.Show();
            this.Hide();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // The empty path is saved as "no picture", and DrawPicture then shows the blank
            // placeholder.
            CardPicture.Tag = "";
            if (TempPic != null)
            {
                TempPic.Dispose();
                TempPic = null;
            }
            DrawPicture();
        }

        /// <summary>
        /// The two option group panels get a light gray one-pixel frame drawn inside their bounds.
        /// </summary>
        private void BorderPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen MyPen = new Pen(Color.LightGray, 1);
            e.Graphics.DrawRectangle(MyPen, 0, 0, BorderPanel.Width - 1, BorderPanel.Height - 1);
            MyPen.Dispose();
        }

        private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen MyPen = new Pen(Color.LightGray, 1);
            e.Graphics.DrawRectangle(MyPen, 0, 0, panel2.Width - 1, panel2.Height - 1);
            MyPen.Dispose();
        }
}
}
