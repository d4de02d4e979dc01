/*
 * A color picker window that paints a grid of seven rows by eight columns of swatches from the
 * main form's color table and lets the user choose one by tapping it. DrawColors works out the
 * cell sizes in xStep and yStep, which DrawBorder and the tap handler then reuse. Each paint or
 * activation redraws the grid first and then the selection border. The chosen index stays in
 * ColorNum, and closing the window only hides it and shows CallForm again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace MyWallet_C
{
	public class Form6 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private Microsoft.WindowsCE.Forms.InputPanel MyInputPanel;

		public int ColorNum;
		public System.Windows.Forms.Form CallForm;
		private int xStep;
		private int yStep;
		/// <summary>
		/// Index of the previously selected swatch. DrawBorder paints its frame white so that only
		/// the current choice keeps a blue frame.
		/// </summary>
		private int PrevColorNum;
		private Form1 MainForm;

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

		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MyInputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.SuspendLayout();
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Form6";
            this.Text = "CryptoWallet";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form6_Paint);
            this.Activated += new System.EventHandler(this.Form6_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form6_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form6_HelpRequested);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form6_MouseDown);
            this.ResumeLayout(false);
        }

		public Form6(Form1 TempForm)
		{
			InitializeComponent();
			MainForm = TempForm;
		}

		private void DrawBorder() 
		{
			int x;
			int y;
			int InsetY;
			int InsetX;
			int SwatchLeft;
			int SwatchTop;
			int width;
			int height;
			Pen BluePen = new Pen(System.Drawing.Color.Blue, 1);
			Pen WhitePen = new Pen(System.Drawing.Color.White, 1);
			Graphics graph = this.CreateGraphics();

			InsetX = xStep / 8;
			InsetY = yStep / 8;

			// White border
			y = PrevColorNum / 8;
			// This splits the index into a row and a column. For example, index 19 gives row 2 and
			// column 3.
			x = PrevColorNum - (y * 8);
			SwatchLeft = (x * xStep) + InsetX;
			SwatchTop = (y * yStep) + InsetY;
			width = xStep - (2*InsetX);
			height = yStep - (2*InsetY);
			graph.DrawRectangle(WhitePen, SwatchLeft-2, SwatchTop-2, width+4, height+4);
			graph.DrawRectangle(WhitePen, SwatchLeft-3, SwatchTop-3, width+6, height+6);

			// Blue border
			y = ColorNum / 8;
			x = ColorNum - (y * 8);
			SwatchLeft = (x * xStep) + InsetX;
			SwatchTop = (y * yStep) + InsetY;
			width = xStep - (2*InsetX);
			height = yStep - (2*InsetY);
			graph.DrawRectangle(BluePen, SwatchLeft-2, SwatchTop-2, width+4, height+4);
			graph.DrawRectangle(BluePen, SwatchLeft-3, SwatchTop-3, width+6, height+6);

			graph.Dispose();
			BluePen.Dispose();
			WhitePen.Dispose();
		}

		private void DrawColors() 
		{
			int j;
			int i;
			int InsetX;
			int InsetY;
			int width;
			int height;
			int SwatchLeft;
			int SwatchTop;

			SolidBrush MyBrush = new SolidBrush(System.Drawing.Color.Black);
			Pen BlackPen = new Pen(System.Drawing.Color.Black, 1);
			Graphics graph = this.CreateGraphics();
			width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			// When the input panel is enabled, the full visible desktop height is used. Otherwise
			// its top offset is subtracted.
			if (MyInputPanel.Enabled) 
			{
				height = MyInputPanel.VisibleDesktop.Height;
			} 
			else 
			{
				height = MyInputPanel.VisibleDesktop.Height - MyInputPanel.VisibleDesktop.Top;
			}

			MyBrush.Color = System.Drawing.Color.White;
			graph.FillRectangle(MyBrush, 0, 0, width, height);

			// The area is split into an eight by eight grid, but only seven rows are drawn. For
			// example, a width of 240 gives xStep 30, InsetX 3 and swatches 24 pixels wide.
			xStep = width / 8;
			yStep = height / 8;
			InsetX = xStep / 8;
			InsetY = yStep / 8;
			for (j = 0; j <= 6; j++) 
			{ 
				for (i = 0; i <= 7; i++) 
				{ 
					MyBrush.Color = MainForm.ColorsTable[(j*8)+i]; 
					SwatchLeft = i*xStep + InsetX;
					SwatchTop = j*yStep + InsetY;
					width = xStep - (2*InsetX);
					height = yStep - (2*InsetY);
					graph.FillRectangle(MyBrush, SwatchLeft, SwatchTop, width, height);
					graph.DrawRectangle(BlackPen, SwatchLeft, SwatchTop, width, height);
				}
			}
			graph.Dispose();
			MyBrush.Dispose();
			BlackPen.Dispose();
		}

		private void Form6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.SuspendLayout();

			DrawColors();
			DrawBorder();

			this.ResumeLayout();
		}

		private void Form6_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The close is cancelled so that the same instance can be shown again. CallForm must
			// be set before the user closes this window.
			e.Cancel = true;
			CallForm.Visible = true;
			this.Visible = false;
		}

		private void Form6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int NewColorNum;
			// For example, a tap at (100, 70) with steps of 30 by 33 gives column 3 and row 2, so
			// index 19. Taps in the empty eighth row give 56 to 63 and are rejected by the range
			// check.
			NewColorNum = (e.X / xStep) + ((e.Y / yStep) * 8);
			if ((NewColorNum >= 0) & (NewColorNum <= 55)) 
			{
				PrevColorNum = ColorNum;
				ColorNum = NewColorNum;
				this.DrawBorder();
			}
		}

		private void Form6_Activated(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			DrawColors();
			DrawBorder();

			this.ResumeLayout();
		}

		private void Form6_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
	}
}
