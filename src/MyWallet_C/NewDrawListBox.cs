/*
 * A Windows Forms list control that keeps its items in one flat ArrayList and groups every
 * OneItemElements entries into a row, with ListType setting that count. A child VScrollBar's Value
 * is the top visible row. OnResize and MakeResize work out whole rows from the item count, and
 * visible lines from ClientSize and ItemHeight, doubled for types 3 and 4. They then show or hide
 * the bar and replace the off-screen bitmap. Taps and keys turn a position into a row stored in
 * SelectedIndex, EnsureVisible scrolls to it, and Refresh redraws.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	internal class NewDrawListBox: Control
	{
		public NewDrawListBox()
		{
			// The bar starts hidden and layout decides when it shows; SmallChange 1 makes one
			// arrow click move one row, and every scroll change redraws through
			// ScrollValueChanged.
			vs=new VScrollBar();
			vs.Parent=this;
			vs.Visible=false;
			vs.SmallChange=1;
			vs.ValueChanged+=new EventHandler(ScrollValueChanged);
			itemsAList=new ArrayList();
			PicturesAList = new ArrayList();
			Graphics g = CreateGraphics();
			// The bar width is 1.4 times the width of "W" in the control font, truncated, so a
			// 10-pixel "W" gives a 14-pixel bar.
			SCROLL_WIDTH=(int)(g.MeasureString("W", this.Font).Width*1.4);
			g.Dispose();
		}
		Bitmap offScreenBitmap=null;
		VScrollBar vs;
		/// <summary>
		/// Rows are counted as Count/OneItemElements, so 20 entries with OneItemElements 6 give 3
		/// rows and the last 2 entries are not counted.
		/// </summary>
		private ArrayList itemsAList;
		private int MyListType;
		private ArrayList PicturesAList;


		public ArrayList Items
		{
			get
			{return itemsAList;}
		}
		public ArrayList PicturesArray
		{
			get
			{return PicturesAList;}
		}
		/// <summary>
		/// Only types 1 to 8 change OneItemElements; any other value keeps the previous count, and
		/// setting the type does not redo the layout.
		/// </summary>
		public int ListType
		{
			get
			{ return MyListType; }
			set
			{ 
				MyListType = value;
				if(ListType == 1)
					OneItemElements = 1; // 1 column
				if(ListType == 2) // "Thresholds"
					OneItemElements = 2;// 2 columns
				if(ListType == 3) // "Today Rate"
					OneItemElements = 2;// 2 columns
				if(ListType == 4) // "List of currencies"
					OneItemElements = 6;
				if(ListType == 5) // "National Bank Rates"
					OneItemElements = 4;
				if(ListType == 6)  // Russia names
					OneItemElements = 3; 
				if(ListType == 7)   // Russia rates
					OneItemElements = 2;
				if(ListType == 8)  // Currency list for one
					OneItemElements = 1;
				}
		}
		protected Bitmap OffScreen
		{
			get {return offScreenBitmap;}
		}

		protected VScrollBar VScrollBar
		{
			get {return vs;}
		}
		
		public event EventHandler SelectedIndexChanged;

		protected virtual void OnSelectedIndexChanged(EventArgs e) 
		{
			if(SelectedIndexChanged!=null){SelectedIndexChanged(this,e);}
		}
		protected override void OnMouseDown(MouseEventArgs e)

		{
			int RowHeight; 
			int TappedRow; 
			int ScreenRow = 0; int TappedItem;
			RowHeight=ItemHeight;
			// Types 3 and 4 have rows of twice ItemHeight, as OnResize counts them.
			if((ListType==1)||(ListType==2) || (ListType==5)|| (ListType==6)|| (ListType==7)) 
                RowHeight = ItemHeight;
			else
				if((ListType == 3)||(ListType == 4))
				RowHeight = ItemHeight*2;
		
			if (ListType !=8)	
				{
			        // e.Y/RowHeight is integer division, which truncates toward zero. With
			        // ItemHeight 20, a tap at Y=45 and vs.Value 3, this picks row 5.
			        TappedRow=vs.Value+e.Y/RowHeight; 
			        // Clamps a tap below the last row to that row: 10 entries in 2 columns give 5
			        // rows, so any lower tap selects row 4; an empty list gives -1.
			        if(TappedRow>= ((itemsAList.Count/OneItemElements)-1))
						TappedRow = (itemsAList.Count/OneItemElements)-1;
			        SelectedIndex=TappedRow; 
				}
			else
				{
					// The tapped row counts from the top visible row.
					ScreenRow = e.Y/RowHeight;
					TappedItem = vs.Value+ScreenRow;
					if(TappedItem >= ((itemsAList.Count/OneItemElements)-1))
						TappedItem = (itemsAList.Count/OneItemElements)-1;
			        SelectedIndex=TappedItem; 
				}

			Refresh();
		}

		/// <summary>
		/// The setter raises SelectedIndexChanged on every assignment, even of the same value, and
		/// does no range check, so callers keep the index in range.
		/// </summary>
		public int SelectedIndex
		{
			get
			{ 
				return selIndex;
			}
			set
			{
				selIndex=value;
				if(SelectedIndexChanged!=null){SelectedIndexChanged(this,EventArgs.Empty);}
				
			}
		}

		
		protected void ScrollValueChanged(object o,EventArgs e)
		{
			Refresh();
		}

		
		int itemH =-1;
		public virtual int ItemHeight
		{
			get
			{
				return itemH;
			}
			set
			{
				itemH=value;
			}
		}
		
		int selIndex=-1;
		int SCROLL_WIDTH=13;
		public void EnsureVisible(int index)
		{
			// Scrolls the fewest rows needed: with Value 0, DrawCount 5 and index 7, Value becomes
			// 3, so rows 3 to 7 show and 7 is at the bottom.
			if(index<vs.Value)
			{
				vs.Value=index;
				Refresh();
			}
			else if(index>=vs.Value+DrawCount)
			{
				vs.Value=index-DrawCount+1;
				Refresh();
			}
			
		}
		protected override void OnClick(EventArgs e)
		{
			// Taking focus on a click lets the arrow and page keys reach OnKeyDown.
			Focus();
			base.OnClick(e);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Down:
					// vs.Maximum is the last row index after layout, so Down stops there;
					// ++SelectedIndex goes through the property and raises the event.
					if(SelectedIndex<vs.Maximum)
					{
						EnsureVisible(++SelectedIndex);
						Refresh();
					}
					break;
				case Keys.Up:
					if(SelectedIndex>vs.Minimum)
					{
						EnsureVisible(--SelectedIndex);
						Refresh();
					}
					break;
				case Keys.PageDown:
					// With SelectedIndex 2, DrawCount 5 and Maximum 9, PageDown selects row 7.
					SelectedIndex=Math.Min(vs.Maximum,SelectedIndex+DrawCount);
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
				case Keys.PageUp:
					SelectedIndex=Math.Max(vs.Minimum,SelectedIndex-DrawCount);
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
				case Keys.Home:
					SelectedIndex=0;
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
				case Keys.End:
					SelectedIndex=Items.Count/OneItemElements-1;
					EnsureVisible(SelectedIndex);
					Refresh();
					break;
					
			}
			
			base.OnKeyDown (e);
		}
		protected int DrawCount
		{
			get
			{
				// Near the end fewer rows remain: Value 7, LargeChange 5 and Maximum 9 give 9-7+1
				// = 3.
				if(vs.Value+vs.LargeChange>vs.Maximum)return vs.Maximum-vs.Value+1;
				return vs.LargeChange;
			}
		}

		protected int OneItemElements = 1;
		public int OneItemPictures = 1;
		protected int OneItemColors = 1;


		protected override void OnResize(EventArgs e)
		{
			int Lines =1;
			// k is the count of whole rows, since any leftover values that do not fill a row are
			// dropped.
			int k = itemsAList.Count/OneItemElements ;
			// Maximum is set to k here and set again to k-1 at the end of the method.
			vs.Maximum=itemsAList.Count/OneItemElements;


			if((ListType==1)||(ListType==2) || (ListType==5)|| (ListType==6)|| (ListType==7)|| (ListType==8) ) 
			{
				Lines = ClientSize.Height/ItemHeight;
			}
			else
				if((ListType == 3)||(ListType == 4))
			{
				Lines = ClientSize.Height/(ItemHeight*2);
			}
			vs.Bounds=new Rectangle(ClientSize.Width-SCROLL_WIDTH,0,SCROLL_WIDTH,ClientSize.Height);
			// Disposes the old bitmap before replacing it, since a new one is made on every
			// resize.
			if(offScreenBitmap!=null) offScreenBitmap.Dispose();
			// The bar shows once the rows fill the visible lines: a height of 100 with ItemHeight
			// 20 in type 3 gives 2 lines, so 3 rows show the bar with LargeChange 2.
			if(k>=Lines)
			{
				vs.Visible=true;
				vs.LargeChange=Lines;
				offScreenBitmap=new Bitmap(ClientSize.Width-SCROLL_WIDTH-1,ClientSize.Height-2);
				
			}
			else
			{
				vs.Visible=false;
				// With the bar hidden, LargeChange holds the raw entry count, and DrawCount caps
				// it at Maximum-Value+1.
				vs.LargeChange=itemsAList.Count;
				offScreenBitmap=new Bitmap(ClientSize.Width-2,ClientSize.Height-2);


			}

			// The last row's index: Down, PageDown and DrawCount depend on this value.
			vs.Maximum=k-1; 

		}
		/// <summary>
		/// Redoes the OnResize layout without a resize event, for subclasses after Items or
		/// ListType change, and sets Maximum straight to the last row index.
		/// </summary>
		protected void MakeResize()
		{
			int Lines =1;
			int k = itemsAList.Count/OneItemElements;
			vs.Maximum=k-1;


			if ((ListType==1)||(ListType==2) || (ListType==5)|| (ListType==6)|| (ListType==7)|| (ListType==8)) 
				Lines = ClientSize.Height/ItemHeight;
			else
				if((ListType == 3)||(ListType == 4))
				Lines = ClientSize.Height/(ItemHeight*2);
			
			vs.Bounds=new Rectangle(ClientSize.Width-SCROLL_WIDTH,0,SCROLL_WIDTH,ClientSize.Height);
			if(offScreenBitmap!=null) offScreenBitmap.Dispose();
			if(k>=Lines)
			{
				vs.Visible=true;
				vs.LargeChange=Lines;
				offScreenBitmap=new Bitmap(ClientSize.Width-SCROLL_WIDTH-1,ClientSize.Height-2);
				
			}
			else
			{
				vs.Visible=false;
				vs.LargeChange=itemsAList.Count;
				offScreenBitmap=new Bitmap(ClientSize.Width-2,ClientSize.Height-2);
			}

		}

		
	}
}
