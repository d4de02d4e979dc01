using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// A control drawn as a button: the caption centred inside a one-pixel frame, shown inverted
	/// while the mouse is down. Clicks come through Control's ordinary Click event.
	/// </summary>
	internal class MyButton: Control
	{
		public MyButton()
		{
		}
		private string buttonText="";
		private bool pressed=false;


		public string ButtonText
		{
			get
			{return buttonText;}
			set
			{
				buttonText=value;
				Invalidate();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed=true;
			Refresh();
			base.OnMouseDown(e);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed=false;
			Refresh();
			base.OnMouseUp(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Color backColor;
			System.Drawing.Color textColor;
			// A pressed button swaps its back and text colours.
			if(pressed)
			{
				backColor=ForeColor;
				textColor=BackColor;
			}
			else
			{
				backColor=BackColor;
				textColor=ForeColor;
			}
			SolidBrush backBrush=new SolidBrush(backColor);
			SolidBrush textBrush=new SolidBrush(textColor);
			Pen framePen=new Pen(ForeColor);

			e.Graphics.FillRectangle(backBrush,0,0,ClientSize.Width,ClientSize.Height);
			e.Graphics.DrawRectangle(framePen,0,0,ClientSize.Width-1,ClientSize.Height-1);
			SizeF size=e.Graphics.MeasureString(buttonText,Font);
			e.Graphics.DrawString(buttonText,Font,textBrush,(ClientSize.Width-size.Width)/2,(ClientSize.Height-size.Height)/2);

			backBrush.Dispose();
			textBrush.Dispose();
			framePen.Dispose();
		}

		/// <summary>
		/// Nothing is drawn here; OnPaint covers the whole control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
	}
}
