using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// The tree of Form3, filled as list type 7: each line has two items, its depth as text and
	/// its name, and OneItemPictures picture codes in PicturesArray (-1 for none). A code is an
	/// index into MainForm's image lists.
	/// </summary>
	internal class NewListBox: MyWallet_C.NewDrawListBox
	{
		public NewListBox(): base()
		{
		}
		public Form1 MainForm=null;
		private int LastCount=0;


		protected override void OnPaint(PaintEventArgs e)
		{
			// Nothing can be laid out before Form3 sets the row height; only the blank interior
			// is drawn.
			if(ItemHeight<=0)
			{
				using(SolidBrush WhiteBrush=new SolidBrush(Color.White)) e.Graphics.FillRectangle(WhiteBrush,1,1,ClientSize.Width-2,ClientSize.Height-2);
				return;
			}
			// The scroll range and the off-screen bitmap are rebuilt only when the item count
			// changes since the last paint.
			if(Items.Count!=LastCount)
			{
				LastCount=Items.Count;
				MakeResize();
			}
			if(OffScreen==null)
			{
				using(SolidBrush WhiteBrush=new SolidBrush(Color.White)) e.Graphics.FillRectangle(WhiteBrush,1,1,ClientSize.Width-2,ClientSize.Height-2);
				return;
			}

			ImageList images=null;
			if(MainForm!=null)
			{
				MainForm.FillImages();
				if(ItemHeight==16)
					images=MainForm.Images_16;
				else
					images=MainForm.Images_32;
			}

			SolidBrush backBrush=new SolidBrush(Color.White);
			SolidBrush textBrush=new SolidBrush(Color.Black);
			SolidBrush selBrush=new SolidBrush(SystemColors.Highlight);
			SolidBrush selTextBrush=new SolidBrush(SystemColors.HighlightText);

			// Everything is drawn into the off-screen bitmap first and copied in one step, so the
			// tree does not flicker.
			Graphics offGraphics=Graphics.FromImage(OffScreen);
			offGraphics.FillRectangle(backBrush,0,0,OffScreen.Width,OffScreen.Height);

			int i,k,code,level,x;
			int offset_y=0;
			string name;
			SizeF size;
			for(i=VScrollBar.Value;i<VScrollBar.Value+DrawCount;i++)
			{
				if(i*OneItemElements+1>=Items.Count) continue;

				for(k=0;k<OneItemPictures;k++)
				{
					if(i*OneItemPictures+k>=PicturesArray.Count) break;
					code=(int)PicturesArray[i*OneItemPictures+k];
					if(images!=null && code>=0 && code<images.Images.Count)
						images.Draw(offGraphics,k*ItemHeight,offset_y,ItemHeight,ItemHeight,code);
				}

				try
				{
					level=Convert.ToInt32(Items[i*OneItemElements]);
				}
				catch(Exception){level=0;}
				name=(string)Items[i*OneItemElements+1];
				if(name==null) name="";

				// The name starts after the picture column of the line's depth, which holds the
				// line's own icon.
				x=(level+1)*ItemHeight;
				size=offGraphics.MeasureString(name,Font);
				if(i==SelectedIndex)
				{
					offGraphics.FillRectangle(selBrush,x,offset_y,OffScreen.Width-x,ItemHeight);
					offGraphics.DrawString(name,Font,selTextBrush,x+2,offset_y+(ItemHeight-size.Height)/2);
				}
				else
					offGraphics.DrawString(name,Font,textBrush,x+2,offset_y+(ItemHeight-size.Height)/2);

				offset_y+=ItemHeight;
			}
			// Drawn at 1,1 so the black frame from OnPaintBackground stays visible.
			e.Graphics.DrawImage(OffScreen,1,1);

			offGraphics.Dispose();
			backBrush.Dispose();
			textBrush.Dispose();
			selBrush.Dispose();
			selTextBrush.Dispose();
		}

		/// <summary>
		/// The base layout divides by ItemHeight and sizes the off-screen bitmap from the client
		/// area, so it is skipped until Form3 sets the row height. Under Mono the base constructor's
		/// CreateGraphics already resizes the control to 1x1, where the bitmap would have a negative
		/// width.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(ItemHeight<=0) return;
			base.OnResize(e);
		}

		/// <summary>
		/// Only the frame is drawn here; OnPaint covers the interior.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			using(Pen BlackPen=new Pen(Color.Black)) e.Graphics.DrawRectangle(BlackPen,0,0,ClientSize.Width-1,ClientSize.Height-1);
		}
	}
}
