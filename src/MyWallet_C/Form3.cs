/*
 * Shows the wallet's categories and cards as an indented tree in a picture list box and handles
 * the commands on it: add, cut, copy, paste, delete, edit, expand and collapse, lock and close.
 * Each activation rebuilds the view in a fixed order. FormInitialGroups makes sure a root category
 * exists, InitOpenGroups marks the root open and restores the remembered open categories,
 * FormShowArray flattens the whole tree into PrepareArray, and RefreshTreeView filters that by
 * open state into PicturesArr and fills the list box. Data edits call FormShowArray and then
 * RefreshTreeView again, while expanding or collapsing needs only RefreshTreeView. All data lives
 * in the main form's dataSet11, and other forms are reached through fields on the main form, after
 * which this form hides itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
namespace MyWallet_C
{
	public class Form3 : System.Windows.Forms.Form
	{
		private Form1 MainForm;
		private int MainGroupID;
		/// <summary>
		/// One row per tree line, from row 1, in depth-first order: a category, then its
		/// subcategories with their own contents, then its cards. Columns are 0 ID, 1 depth (root
		/// 0), 2 kind (1 category, 2 category that added no line below its own, 3 card), 3 parent
		/// ID and 4 icon. It is sized for every category and card plus row 0 and one trailing row.
		/// </summary>
		private int[,] PrepareArray;
		private int LinesCount;
		/// <summary>
		/// Column indexes into PicturesArr, placed right after the MaxLevel+1 picture columns;
		/// RefreshTreeView sets them, so they only hold after it has run.
		/// </summary>
		private int IDColumn,DepthColumn,KindColumn,ParentColumn;
		/// <summary>
		/// One row per visible line, from row 1. Columns 0..MaxLevel hold picture codes per indent
		/// level (-1 for none), then come the ID, depth, kind and parent columns. A ListBox index
		/// maps to row index+1.
		/// </summary>
		private int[,] PicturesArr;
		/// <summary>
		/// Number of PicturesArr rows in use, which is the number of lines shown.
		/// </summary>
		private int VisibleLines;
		/// <summary>
		/// Deepest depth in PrepareArray, recomputed by FormShowArray.
		/// </summary>
		private int MaxLevel=1;
		/// <summary>
		/// IDs of expanded categories, kept sorted because GroupState and SetGroupState look them
		/// up with BinarySearch.
		/// </summary>
		private System.Collections.ArrayList OpenGroups;
		/// <summary>
		/// Card waiting to be pasted, or -1.
		/// </summary>
		private int ProcessingCard;
		/// <summary>
		/// Pending clipboard action: 0 none, 1 cut, 2 copy.
		/// </summary>
		private int ProcessingType; 
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		private NewListBox NewListBox;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem12;
		public Form3(Form1 TempForm)
		{
			InitializeComponent();
			this.MainForm=TempForm;
			this.OpenGroups=new ArrayList();
			// The list box exists only after InitializeComponent, so it gets the main form
			// reference last.
			this.NewListBox.MainForm=TempForm;
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.mainMenu1=new System.Windows.Forms.MainMenu();
			this.menuItem1=new System.Windows.Forms.MenuItem();
			this.menuItem2=new System.Windows.Forms.MenuItem();
			this.menuItem25=new System.Windows.Forms.MenuItem();
			this.menuItem26=new System.Windows.Forms.MenuItem();
			this.menuItem27=new System.Windows.Forms.MenuItem();
			this.menuItem3=new System.Windows.Forms.MenuItem();
			this.menuItem4=new System.Windows.Forms.MenuItem();
			this.menuItem14=new System.Windows.Forms.MenuItem();
			this.menuItem11=new System.Windows.Forms.MenuItem();
			this.menuItem15=new System.Windows.Forms.MenuItem();
			this.menuItem5=new System.Windows.Forms.MenuItem();
			this.menuItem16=new System.Windows.Forms.MenuItem();
			this.menuItem6=new System.Windows.Forms.MenuItem();
			this.menuItem12=new System.Windows.Forms.MenuItem();
			this.menuItem23=new System.Windows.Forms.MenuItem();
			this.menuItem17=new System.Windows.Forms.MenuItem();
			this.contextMenu1=new System.Windows.Forms.ContextMenu();
			this.menuItem7=new System.Windows.Forms.MenuItem();
			this.menuItem8=new System.Windows.Forms.MenuItem();
			this.menuItem18=new System.Windows.Forms.MenuItem();
			this.menuItem19=new System.Windows.Forms.MenuItem();
			this.menuItem20=new System.Windows.Forms.MenuItem();
			this.menuItem21=new System.Windows.Forms.MenuItem();
			this.menuItem10=new System.Windows.Forms.MenuItem();
			this.menuItem22=new System.Windows.Forms.MenuItem();
			this.menuItem9=new System.Windows.Forms.MenuItem();
			this.NewListBox=new NewListBox();
			this.SuspendLayout();
			// mainMenu1
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// menuItem1
			this.menuItem1.Text="Lock";
			this.menuItem1.Click+=new System.EventHandler(this.Lock_Click);
			// menuItem2
			this.menuItem2.MenuItems.Add(this.menuItem25);
			this.menuItem2.MenuItems.Add(this.menuItem26);
			this.menuItem2.MenuItems.Add(this.menuItem27);
			this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.menuItem4);
			this.menuItem2.MenuItems.Add(this.menuItem14);
			this.menuItem2.MenuItems.Add(this.menuItem11);
			this.menuItem2.MenuItems.Add(this.menuItem15);
			this.menuItem2.MenuItems.Add(this.menuItem5);
			this.menuItem2.MenuItems.Add(this.menuItem16);
			this.menuItem2.MenuItems.Add(this.menuItem6);
			this.menuItem2.MenuItems.Add(this.menuItem12);
			this.menuItem2.MenuItems.Add(this.menuItem23);
			this.menuItem2.MenuItems.Add(this.menuItem17);
			this.menuItem2.Text="Menu";
			// menuItem25
			this.menuItem25.Text="Add Card";
			this.menuItem25.Click+=new System.EventHandler(this.AddCard_Click);
			// menuItem26
			this.menuItem26.Text="Add Category";
			this.menuItem26.Click+=new System.EventHandler(this.AddGroup_Click);
			// menuItem27
			this.menuItem27.Text="-";
			// menuItem3
			this.menuItem3.Text="Cut";
			this.menuItem3.Click+=new System.EventHandler(this.Cut_Click);
			// menuItem4
			this.menuItem4.Text="Copy";
			this.menuItem4.Click+=new System.EventHandler(this.Copy_Click);
			// menuItem14
			this.menuItem14.Text="Paste";
			this.menuItem14.Click+=new System.EventHandler(this.Paste_Click);
			// menuItem11
			this.menuItem11.Text="Delete";
			this.menuItem11.Click+=new System.EventHandler(this.Delete_Click);
			// menuItem15
			this.menuItem15.Text="-";
			// menuItem5
			this.menuItem5.Text="Edit";
			this.menuItem5.Click+=new System.EventHandler(this.Edit_Click);
			// menuItem16
			this.menuItem16.Text="-";
			// menuItem6
			this.menuItem6.Text="Set Password";
			this.menuItem6.Click+=new System.EventHandler(this.menuItem6_Click);
			// menuItem12
			this.menuItem12.Text="Settings";
			this.menuItem12.Click+=new System.EventHandler(this.menuItem12_Click);
			// menuItem23
			this.menuItem23.Text="-";
			// menuItem17
			this.menuItem17.Text="About";
			this.menuItem17.Click+=new System.EventHandler(this.About_Click);
			// contextMenu1
			this.contextMenu1.MenuItems.Add(this.menuItem7);
			this.contextMenu1.MenuItems.Add(this.menuItem8);
			this.contextMenu1.MenuItems.Add(this.menuItem18);
			this.contextMenu1.MenuItems.Add(this.menuItem19);
			this.contextMenu1.MenuItems.Add(this.menuItem20);
			this.contextMenu1.MenuItems.Add(this.menuItem21);
			this.contextMenu1.MenuItems.Add(this.menuItem10);
			this.contextMenu1.MenuItems.Add(this.menuItem22);
			this.contextMenu1.MenuItems.Add(this.menuItem9);
			// menuItem7
			this.menuItem7.Text="Add Card";
			this.menuItem7.Click+=new System.EventHandler(this.AddCard_Click);
			// menuItem8
			this.menuItem8.Text="Add Category";
			this.menuItem8.Click+=new System.EventHandler(this.AddGroup_Click);
			// menuItem18
			this.menuItem18.Text="-";
			// menuItem19
			this.menuItem19.Text="Cut";
			this.menuItem19.Click+=new System.EventHandler(this.Cut_Click);
			// menuItem20
			this.menuItem20.Text="Copy";
			this.menuItem20.Click+=new System.EventHandler(this.Copy_Click);
			// menuItem21
			this.menuItem21.Text="Paste";
			this.menuItem21.Click+=new System.EventHandler(this.Paste_Click);
			// menuItem10
			this.menuItem10.Text="Delete";
			this.menuItem10.Click+=new System.EventHandler(this.Delete_Click);
			// menuItem22
			this.menuItem22.Text="-";
			// menuItem9
			this.menuItem9.Text="Edit";
			this.menuItem9.Click+=new System.EventHandler(this.Edit_Click);
			// NewListBox
			this.NewListBox.ContextMenu=this.contextMenu1;
			this.NewListBox.Location=new System.Drawing.Point(3,3);
			this.NewListBox.Name="NewListBox";
			this.NewListBox.Size=new System.Drawing.Size(234,262);
			this.NewListBox.TabIndex=1;
			this.NewListBox.Text="newListBox1";
			this.NewListBox.DoubleClick+=new System.EventHandler(this.NewListBox_DoubleClick);
			// Form3
			this.AutoScaleDimensions=new System.Drawing.SizeF(96F,96F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize=new System.Drawing.Size(240,268);
			this.Controls.Add(this.NewListBox);
			this.Menu=this.mainMenu1;
			this.MinimizeBox=false;
			this.Name="Form3";
			this.Text="CryptoWallet";
			this.Resize+=new System.EventHandler(this.Form3_Resize);
			this.Activated+=new System.EventHandler(this.Form3_Activated);
			this.Closing+=new System.ComponentModel.CancelEventHandler(this.Form3_Closing);
			this.HelpRequested+=new System.Windows.Forms.HelpEventHandler(this.Form3_HelpRequested);
			this.ResumeLayout(false);
		}
		protected void SelectedIndexChanged(Object o,EventArgs e)
		{
		}
		/// <summary>
		/// Marks the root open. When RemOpenGroups is positive and only the root is open, it also
		/// restores the expanded set from the CardReq row whose i_Card is -10, which SaveOpenGroups
		/// writes as IDs each followed by ';'. The count test lets the restore run while nothing
		/// but the root is open, as after Form3_Closing clears the list.
		/// </summary>
		private void InitOpenGroups()
		{
			int i,ii,iii;
			int GroupID=this.MainForm.dataSet11.CardGroups[0].ID;
			this.MainGroupID=GroupID;
			this.SetGroupState(GroupID,true);
			string tmpstr="";
			if(this.MainForm.RemOpenGroups>0 && this.OpenGroups.Count==1)
			{
				for(i=0;i<this.MainForm.dataSet11.CardReq.Count;i++)
				{
					// If several such rows exist, the last one wins.
					if(this.MainForm.dataSet11.CardReq[i].i_Card==-10)
					{
						tmpstr=this.MainForm.dataSet11.CardReq[i].s_Value;
					}
				}
				try
				{
					// Example: "12;7;" yields 12, then 7, then an empty string that ends the loop.
					// A part starting with ';' or a tail without ';' leaves the string unchanged,
					// so in that case the 500-pass cap ends the loop.
					for(ii=0;tmpstr.Length>0 && ii<500;ii++)
					{
						i=tmpstr.IndexOf(";");
						if(i>0)
						{
							// A non-numeric part throws to the outer catch, which abandons the
							// remaining parts.
							iii=Int32.Parse(tmpstr.Substring(0,i));
							try
							{
								// FindByID returns null for an ID that no longer exists; the
								// exception from reading ID is swallowed, so stale IDs are
								// skipped.
								if(this.MainForm.dataSet11.CardGroups.FindByID(iii).ID==iii)
								{
									SetGroupState(iii,true);
								}
							}
							catch(Exception)
							{
							}
							tmpstr=tmpstr.Substring(i+1);
						}
					}
				}
				catch(Exception)
				{
				}
			}
		}
		/// <summary>
		/// Rebuilds PrepareArray from scratch by walking the tree from CardGroups[0], then sets
		/// MaxLevel to the deepest depth found. Example: the root, one subcategory and a card
		/// inside it give depths 0, 1 and 2, and MaxLevel 2.
		/// </summary>
		private void FormShowArray()
		{
			int i;
			int GroupID=this.MainForm.dataSet11.CardGroups[0].ID;
			int g_count=this.MainForm.dataSet11.CardGroups.Count;
			int c_count=this.MainForm.dataSet11.Cards.Count;
			this.PrepareArray=new int[g_count+c_count+2,5];
			this.LinesCount=0;
			this.ProcessTree(GroupID,0);
			this.PrepareArray[LinesCount+1,1]=0;
			MaxLevel=0;
			for(i=1;i<=LinesCount;i++)
			{
				if(MaxLevel<PrepareArray[i,1])	MaxLevel=PrepareArray[i,1];
			}
		}
		/// <summary>
		/// Appends the category's own line, recurses into each subcategory sorted by name, then
		/// appends the category's cards sorted by name one level deeper, with this category as
		/// parent. iii remembers the category's own row so the end can tell whether anything was
		/// added below it.
		/// </summary>
		private void ProcessTree(int GroupID,int ThisLevel)
		{
			int i,ii,iii,tmp;
			DataSet1.CardGroupsRow Row;
			DataSet1.CardsRow CardRow;
			System.Collections.ArrayList arr=new ArrayList();
			this.LinesCount++;
			iii=this.LinesCount;
			this.PrepareArray[this.LinesCount,0]=GroupID;
			this.PrepareArray[this.LinesCount,1]=ThisLevel;
			this.PrepareArray[this.LinesCount,2]=1; //group
			try
			{
				// If the ID has no row, the parent and icon columns keep the zero values of the
				// new array.
				Row=this.MainForm.dataSet11.CardGroups.FindByID(GroupID);
				this.PrepareArray[this.LinesCount,3]=Row.i_HiGroup;
				this.PrepareArray[this.LinesCount,4]=Row.i_Icon;
			}
			catch(Exception){}
			for(i=0;i<this.MainForm.dataSet11.CardGroups.Count;i++)
			{
				Row=this.MainForm.dataSet11.CardGroups[i];
				if(Row.i_HiGroup==GroupID)
				{
					arr.Add(Row.ID);
				}
			}
			int c=arr.Count;
			// Exchange sort over all index pairs. After pass i the first i+1 entries are in
			// ascending name order, so the list ends ascending.
			for(i=0;i<c;i++)
			{
				for(ii=0;ii<c;ii++)
				{
					if(string.Compare(this.MainForm.dataSet11.CardGroups.FindByID((int)arr[i]).s_Name,this.MainForm.dataSet11.CardGroups.FindByID((int)arr[ii]).s_Name)<0)
					{
						tmp=(int)arr[i];
						arr[i]=arr[ii];
						arr[ii]=tmp;
					}
				}
			}
			for(i=0;i<c;i++)
			{
				ProcessTree((int)arr[i],ThisLevel+1);
			}
			c=0;
			arr.Clear();
			for(i=0;i<this.MainForm.dataSet11.Cards.Count;i++)
			{
				CardRow=this.MainForm.dataSet11.Cards[i];
				if(CardRow.i_Group==GroupID)
				{
					arr.Add(CardRow.ID);
					c++;
				}
			}
			// Exchange sort over later positions only: position i ends with the smallest remaining
			// name, so the order is ascending.
			for(i=0;i<c;i++)
			{
				for(ii=i+1;ii<c;ii++)
				{
					if(string.Compare(this.MainForm.dataSet11.Cards.FindByID((int)arr[ii]).s_Name,this.MainForm.dataSet11.Cards.FindByID((int)arr[i]).s_Name)<0)
					{
						tmp=(int)arr[i];
						arr[i]=arr[ii];
						arr[ii]=tmp;
					}
				}
			}
			for(i=0;i<c;i++)
			{
				CardRow=this.MainForm.dataSet11.Cards.FindByID((int)arr[i]);
				this.LinesCount++;
				this.PrepareArray[this.LinesCount,0]=CardRow.ID;
				this.PrepareArray[this.LinesCount,1]=ThisLevel+1;
				this.PrepareArray[this.LinesCount,2]=3; //card
				this.PrepareArray[this.LinesCount,3]=GroupID;
				this.PrepareArray[this.LinesCount,4]=CardRow.i_Icon;
			}
			// Kind 2 marks a category that added no line after its own, meaning it has no
			// subcategories and no cards.
			if(iii==this.LinesCount && this.PrepareArray[this.LinesCount,2]==1)
				this.PrepareArray[this.LinesCount,2]=2; //last group
		}
		/// <summary>
		/// True when the ID is in OpenGroups; any failure of the search counts as closed.
		/// </summary>
		private bool GroupState(int GroupID)
		{
			bool Result;
			try
			{
				int tmpindex=this.OpenGroups.BinarySearch(0,this.OpenGroups.Count,GroupID,null);
				if(tmpindex>=0)
					Result=true;
				else			
					Result=false;
			}
			catch(Exception)
			{
				Result=false;
			}
			return Result;
		}
		/// <summary>
		/// Adds or removes an ID and re-sorts so BinarySearch keeps working. Adding an ID that is
		/// already present, or removing one that is absent, changes nothing.
		/// </summary>
		private void SetGroupState(int GroupID,bool State)
		{
			int tmpindex;
			if(State)
			{
				tmpindex=this.OpenGroups.BinarySearch(0,this.OpenGroups.Count,GroupID,null);
				if(tmpindex<0)
				{
					this.OpenGroups.Add(GroupID);
					this.OpenGroups.Sort();
				}
			}
			else
			{
				tmpindex=this.OpenGroups.BinarySearch(0,this.OpenGroups.Count,GroupID,null);
				if(tmpindex>=0)
				{
					this.OpenGroups.RemoveAt(tmpindex);
					OpenGroups.Sort();
				}
			}
		}
		/// <summary>
		/// Runs on every activation, so returning from any other form rebuilds the tree from the
		/// current data and drops a pending cut or copy.
		/// </summary>
		private void Form3_Activated(object sender, System.EventArgs e)
		{
			this.FormInitialGroups();
			this.InitOpenGroups();
			this.FormShowArray();
			this.RefreshTreeView();
			this.ProcessingCard=-1;
			this.ProcessingType=0;
			this.ChangeMenuState("Paste",false);
			if(this.MainForm.Visible)
			{
				this.MainForm.Visible=false;
			}
		}
		/// <summary>
		/// Builds PicturesArr from PrepareArray in two passes, then fills the list box. The first
		/// pass keeps only lines inside expanded categories, and the second puts connector codes
		/// beside each line.
		/// </summary>
		private void RefreshTreeView()
		{
			int i,ii,iii,iiii;
			int GroupID=MainForm.dataSet11.CardGroups[0].ID;
			bool LaterSibling,EarlierLink;
			string OutString="";
			IDColumn=MaxLevel+1;
			DepthColumn=MaxLevel+2;
			KindColumn=MaxLevel+3;
			ParentColumn=MaxLevel+4;
			this.PicturesArr=new int[LinesCount+2,ParentColumn+1];
			for(i=0;i<=LinesCount+1;i++) for(ii=0;ii<=ParentColumn;ii++) this.PicturesArr[i,ii]=-1;
			this.VisibleLines=0;
			// iiii is the deepest depth still shown, and deeper lines belong to a collapsed
			// category. A closed category lowers it to its own depth; an open category at that
			// depth, or any shallower line, raises it back to MaxLevel. Example with MaxLevel 3:
			// closed A at depth 1 sets it to 1, so A's depth-2 cards are skipped; open sibling B
			// at depth 1 restores 3, and B's contents show.
			iiii=this.MaxLevel; // Min state
			for(i=1;i<=LinesCount;i++)
			{
				if(this.PrepareArray[i,1]<iiii)
				{
					iiii=this.MaxLevel;
				}
				if(this.PrepareArray[i,2]==1)
				{
					if(!this.GroupState(this.PrepareArray[i,0]) && iiii>this.PrepareArray[i,1])	iiii=this.PrepareArray[i,1];
					if(this.GroupState(this.PrepareArray[i,0]) && iiii==this.PrepareArray[i,1])	iiii=this.MaxLevel;
				}
                if (this.PrepareArray[i, 1] <= iiii)
				{
					this.VisibleLines++;
					// The line's own icon goes in the picture column matching its depth; columns
					// to its left receive connector codes in the next pass.
					this.PicturesArr[this.VisibleLines,this.PrepareArray[i,1]]=this.PrepareArray[i,4];
					this.PicturesArr[this.VisibleLines,this.IDColumn]=this.PrepareArray[i,0];
					this.PicturesArr[this.VisibleLines,this.DepthColumn]=this.PrepareArray[i,1];
					this.PicturesArr[this.VisibleLines,this.KindColumn]=this.PrepareArray[i,2];
					this.PicturesArr[this.VisibleLines,this.ParentColumn]=this.PrepareArray[i,3];
				}
			}
			// Second pass that works out the connectors. EarlierLink means an earlier line is a sibling or
			// the parent. LaterSibling means a later line is a sibling. Rows between that earlier line and
			// this one get code 1 in the column at depth-1.
			for(i=1;i<=VisibleLines;i++)
			{
				// iiii now holds the parent ID. For row 1 the loops find no earlier rows, so it
				// gets no connector code.
				iiii=this.PicturesArr[i,ParentColumn];
				iii=-1;
				EarlierLink=false;
				for(ii=1;ii<=i-1;ii++)
				{
					if(PicturesArr[ii,ParentColumn]==iiii || (PicturesArr[ii,IDColumn]==iiii && (PicturesArr[ii,KindColumn]==1 || PicturesArr[ii,KindColumn]==2)))
					{
						EarlierLink=true;
						iii=ii;
					}
				}
				if(EarlierLink)
				{
					for(ii=iii+1;ii<=i-1;ii++)
					{
						PicturesArr[ii,PicturesArr[i,DepthColumn]-1]=1;
					}
				}
				LaterSibling=false;
				for(ii=i+1;ii<=VisibleLines;ii++)
				{
					if(PicturesArr[ii,ParentColumn]==iiii) LaterSibling=true;
				}
				iii=PicturesArr[i,DepthColumn]-1;
				// Category codes are 4 when more siblings follow and it is closed, 5 when more
				// follow and it is open, 6 when it is last and closed, and 7 when it is last and
				// open. Cards use 2 when more siblings follow and 3 when last.
				if(PicturesArr[i,KindColumn]==1 || PicturesArr[i,KindColumn]==2)
				{
					if(EarlierLink && LaterSibling  && !GroupState(PicturesArr[i,IDColumn])) PicturesArr[i,iii]=4;
					if(EarlierLink && LaterSibling  && GroupState(PicturesArr[i,IDColumn]))  PicturesArr[i,iii]=5;
					if(EarlierLink && !LaterSibling && !GroupState(PicturesArr[i,IDColumn])) PicturesArr[i,iii]=6;
					if(EarlierLink && !LaterSibling && GroupState(PicturesArr[i,IDColumn]))  PicturesArr[i,iii]=7;
				}
				else if(PicturesArr[i,KindColumn]==3)
				{
					if( EarlierLink && LaterSibling) PicturesArr[i,iii]=2;
					if( EarlierLink && !LaterSibling) PicturesArr[i,iii]=3;
				}
			}
			NewListBox.ListType=7;
			NewListBox.Items.Clear();
			NewListBox.PicturesArray.Clear();
			NewListBox.OneItemPictures=MaxLevel+1;
            NewListBox.ItemHeight = MainForm.OneRowHeight;
			// Each shown line adds two Items, its depth as text and then its name, and adds
			// MaxLevel+1 picture codes to PicturesArray, one per column 0..MaxLevel.
			for(i=1;i<=VisibleLines;i++)
			{
				ii=PicturesArr[i,DepthColumn];
				NewListBox.Items.Add(ii.ToString().Trim());
				for(iii=0;iii<=MaxLevel;iii++)
				{
					NewListBox.PicturesArray.Add(PicturesArr[i,iii]);
				}
				OutString="";
				iii=PicturesArr[i,KindColumn];
				// A missing row leaves the name empty rather than failing the whole refresh.
				if(iii==1 || iii==2)
				{
					try 
					{
						OutString=MainForm.dataSet11.CardGroups.FindByID(PicturesArr[i,IDColumn]).s_Name;
					}
					catch(Exception){}
				}
				else if(iii==3)
				{
					try 
					{
						OutString=MainForm.dataSet11.Cards.FindByID(PicturesArr[i,IDColumn]).s_Name;
					}
					catch(Exception){}
				}
				NewListBox.Items.Add(OutString);
			}
			NewListBox.Refresh();
		}
		/// <summary>
		/// The new category's parent is the selected category, or the selected card's category, or
		/// the root when nothing usable is selected. Form4 then opens with FormType 1 and this form
		/// hides.
		/// </summary>
		private void AddGroup_Click(object sender, System.EventArgs e)
		{
			int i=-1;
			int ii,iii,iiii=-1;
			ii=NewListBox.SelectedIndex;
			if(ii>=0)
			{
				ii++;
				iii=this.PicturesArr[ii,this.KindColumn];
				if(iii==1 || iii==2)
				{
					i=this.PicturesArr[ii,this.IDColumn];
				}
				else if(iii==3)
				{
					iiii=this.PicturesArr[ii,this.IDColumn];
					try
					{
						i=this.MainForm.dataSet11.Cards.FindByID(iiii).i_Group;
					}
					catch(Exception){}
				}
			}
			if(i==-1) i=this.MainGroupID;
			if(i!=-1)
			{
				if(MainForm.F4==null) MainForm.F4=new Form4(MainForm);
				MainForm.F4.CallForm=this;
				MainForm.F4.GroupID=i;
				MainForm.F4.FormType=1;
				MainForm.F4.Show();
				Hide();
			}
		}
		/// <summary>
		/// Toggles a category open or closed, except the root, which always stays open. Only
		/// RefreshTreeView is needed, since PrepareArray already holds the whole tree. A card opens
		/// in Form7.
		/// </summary>
		private void NewListBox_DoubleClick(object sender, System.EventArgs e)
		{
			int i,ii;
			i=NewListBox.SelectedIndex; 
			if(i>=0)
			{
				i++;
				if(this.PicturesArr[i,this.KindColumn]==1 || this.PicturesArr[i,this.KindColumn]==2)
				{
					ii=this.PicturesArr[i,this.IDColumn];
					if(ii!=this.MainGroupID)
					{
						if(this.GroupState(ii))
						{
							this.SetGroupState(ii,false);
						}
						else
						{
							this.SetGroupState(ii,true);
						}
						this.RefreshTreeView();
					}
				}
				else if(this.PicturesArr[i,this.KindColumn]==3)
				{
					ii=this.PicturesArr[i,this.IDColumn];
					if(MainForm.F7==null) MainForm.F7=new Form7(MainForm);
					MainForm.F7.CallForm=this;
					MainForm.F7.CardID=ii;
					MainForm.F7.Show();
					Hide();
				}
			}
		}
		/// <summary>
		/// Instead of closing, the form saves the expanded set and all data, wipes the loaded
		/// wallet, password and file name from the main form, and returns to Form2. Clearing
		/// OpenGroups lets the next InitOpenGroups restore from the saved row.
		/// </summary>
		private void Form3_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel=true;
			this.SaveOpenGroups();
			MainForm.SaveAllData();
			MainForm.dataSet11.Clear();
			this.OpenGroups.Clear();
			MainForm.MainPass="";
			MainForm.PassHint="";
			MainForm.WorkFileName="";
			if(MainForm.F2==null) MainForm.F2=new Form2(MainForm);
			MainForm.F2.Show();
			Hide();
		}
		/// <summary>
		/// When the wallet has no categories, creates one named after the work file, so
		/// CardGroups[0] exists for the methods that read it as the root. Example: "\Docs\Home.cwl"
		/// gives "Home". The name is the part after the last backslash, or else the last slash, cut
		/// before ".CWL" matched without regard to case.
		/// </summary>
		private void FormInitialGroups()
		{
			if(MainForm.dataSet11.CardGroups.Count==0)
			{
				int i;
				string tmpstr=MainForm.WorkFileName;
				try
				{
					i=tmpstr.LastIndexOf("\\");
					if(i<0) i=tmpstr.LastIndexOf("/");
					if(i>=0) tmpstr=tmpstr.Substring(i+1);
					i=tmpstr.ToUpper().IndexOf(".CWL",0);
					if(i>=0) tmpstr=tmpstr.Substring(0,i);
					MainForm.dataSet11.CardGroups.AddCardGroupsRow(tmpstr,-1,-1,9);
				}
				catch(Exception )
				{
					MessageBox.Show("There is a problem with create Main Group");
				}
			}
		}
		/// <summary>
		/// Categories whose parent is -1 are refused; others open Form4 with FormType 2. For a
		/// card, reading FindByID(...).ID throws when the card is gone, and the catch then skips
		/// opening Form7.
		/// </summary>
		private void EditRecord()
		{
			int i,ii,iii;
			bool IsRoot;
			i=NewListBox.SelectedIndex;
			if(i>=0)
			{
				i++;
				iii=PicturesArr[i,KindColumn];
				if(iii==1 || iii==2) // group
				{
					ii=PicturesArr[i,IDColumn];	// GroupID
					IsRoot=false;
					try
					{
						if(MainForm.dataSet11.CardGroups.FindByID(ii).i_HiGroup==-1)
						{
							MessageBox.Show("This group cannot be edited","Edit Group",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
							IsRoot=true;
						}
					}
					catch(Exception){}
					if(!IsRoot)
					{
						if(MainForm.F4==null) MainForm.F4=new Form4(MainForm);
						MainForm.F4.CallForm=this;
						MainForm.F4.GroupID=ii;
						MainForm.F4.FormType=2;
						MainForm.F4.Show();
						Hide();
					}
				}
				else if(iii==3)	// card
				{
					iii=PicturesArr[i,IDColumn];
					try
					{
						ii=MainForm.dataSet11.Cards.FindByID(iii).ID;
						if(MainForm.F7==null) MainForm.F7=new Form7(MainForm);
						MainForm.F7.CallForm=this;
						MainForm.F7.CardID=iii;
						MainForm.F7.Show();
						Hide();
					}
					catch(Exception){}
				}
			}
		}
		/// <summary>
		/// Removes a category with all its descendants. It deletes each subcategory recursively
		/// first, then each card in it together with that card's CardReq rows, and last the
		/// category row itself.
		/// </summary>
		private void DeleteCardGroup(int GroupID)
		{
			int i,ii,iii;
			i=0;
			while(i<this.MainForm.dataSet11.CardGroups.Count)
			{
				// i does not advance after the recursive call, so the row now at position i is
				// checked next.
				if(this.MainForm.dataSet11.CardGroups[i].i_HiGroup==GroupID)
				{
					this.DeleteCardGroup(this.MainForm.dataSet11.CardGroups[i].ID);
				}
				else
				{
					i++;
				}
			}
			i=0;
			while(i<this.MainForm.dataSet11.Cards.Count)
			{
				if(this.MainForm.dataSet11.Cards[i].i_Group==GroupID)
				{
					ii=this.MainForm.dataSet11.Cards[i].ID;
					iii=0;
					while(iii<this.MainForm.dataSet11.CardReq.Count)
					{
						if(this.MainForm.dataSet11.CardReq[iii].i_Card==ii)
						{
							this.MainForm.dataSet11.CardReq[iii].Delete();
						}
						else
						{
							iii++;
						}
					}
					this.MainForm.dataSet11.Cards[i].Delete();
				}
				else
					i++;
			}
			this.MainForm.dataSet11.CardGroups.FindByID(GroupID).Delete();
		}
		/// <summary>
		/// Only cards can be cut or copied; with a category or nothing selected, the pending state
		/// is left unchanged.
		/// </summary>
		private void Cut_Click(object sender, System.EventArgs e)
		{
			int i=this.GetCurrentCardID();
			if(i>=0)
			{
				this.ProcessingCard=i;
				this.ProcessingType=1;
				this.ChangeMenuState("Paste",true);
			}
		}
		private void Copy_Click(object sender, System.EventArgs e)
		{
			int i=this.GetCurrentCardID();
			if(i>=0)
			{
				this.ProcessingCard=i;
				this.ProcessingType=2;
				this.ChangeMenuState("Paste",true);
			}
		}
		/// <summary>
		/// The target is the selected category, or the selected card's category, or the root when
		/// nothing is selected. A cut only changes the card's i_Group. A copy duplicates it with
		/// CopyCard. If the copy fails, Paste stays enabled and the pending copy is kept.
		/// </summary>
		private void Paste_Click(object sender, System.EventArgs e)
		{
			int i,ii;
			ii=this.GetCurrentGroupID();
			if(ii==-1) ii=this.MainGroupID;
			if(this.ProcessingType==1)
			{
				try
				{
					this.MainForm.dataSet11.Cards.FindByID(ProcessingCard).i_Group=ii;
				}
				catch(Exception){}
				// For a cut, the pending state resets even when the card row was missing.
				this.ChangeMenuState("Paste",false);
				this.ProcessingType=0;
				this.ProcessingCard=-1;
				// FormShowArray must run before RefreshTreeView, which reads the PrepareArray,
				// LinesCount and MaxLevel it rebuilds.
				this.FormShowArray();
				this.RefreshTreeView();
			}
			else if(this.ProcessingType==2)
			{
				i=this.CopyCard(this.ProcessingCard,ii);
				if(i>=0)
				{
					this.ChangeMenuState("Paste",false);
					this.ProcessingType=0;
					this.ProcessingCard=-1;
					this.FormShowArray();
					this.RefreshTreeView();
				}
			}
		}
		private void Delete_Click(object sender, System.EventArgs e)
		{
			int i,ii,iii,iiii;
			i=NewListBox.SelectedIndex;
			// Adding one before the test means no selection reads row 0, which holds only -1, so
			// neither branch runs.
			i++;
			if(i>=0)
			{
				iii=PicturesArr[i,KindColumn];
				if(iii==1 || iii==2) // group
				{
					ii=PicturesArr[i,IDColumn];	// GroupID
					bool IsRoot=false;
					try
					{
						if(MainForm.dataSet11.CardGroups.FindByID(ii).i_HiGroup==-1)
						{
							MessageBox.Show("This group cannot be deleted","Delete Group",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
							IsRoot=true;
						}
					}
					catch(Exception){}
					if(!IsRoot)
					{
						if(MessageBox.Show("Delete Group ? All cards of this group will be deleted.","Delete Group",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
						{
							DeleteCardGroup(ii);
							FormShowArray();
							RefreshTreeView();
						}
					}
				}
				else if(iii==3)	// card
				{
					iii=PicturesArr[i,IDColumn];
					if(MessageBox.Show("Delete Card "+'\n' + MainForm.dataSet11.Cards.FindByID(iii).s_Name + " ?","Delete Card",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
					{
						try 
						{
							iiii=0;
							// The index advances only past rows that are kept; after a Delete the
							// same position is read again.
							while(iiii<MainForm.dataSet11.CardReq.Count)
							{
								if(MainForm.dataSet11.CardReq[iiii].i_Card==iii)
								{
									MainForm.dataSet11.CardReq[iiii].Delete();
								}
								else
								{
									iiii++;
								}
							}
							MainForm.dataSet11.Cards.FindByID(iii).Delete();
							FormShowArray();
							RefreshTreeView();
						}
						catch(Exception){}
					}
				}
			}
		}
		private void Edit_Click(object sender, System.EventArgs e)
		{
			EditRecord();
		}
		private void About_Click(object sender, System.EventArgs e)
		{
			if(MainForm.F10==null) MainForm.F10=new Form10(MainForm);
			MainForm.F10.Show();
			Hide();
		}
		/// <summary>
		/// Uses the same target rule as AddGroup_Click. With nothing selected the index becomes 0,
		/// and row 0 of PicturesArr holds only -1, so the root is used. Form8 opens with CardID -1
		/// and FormType 1.
		/// </summary>
		private void AddCard_Click(object sender, System.EventArgs e)
		{
			int i=-1;
			int ii,iii,iiii;
			ii=NewListBox.SelectedIndex;
			ii++;
			if(ii>=0)
			{
				iii=this.PicturesArr[ii,this.KindColumn];
				if(iii==1 || iii==2)
				{
					i=this.PicturesArr[ii,this.IDColumn];
				}
				else if(iii==3)
				{
					iiii=this.PicturesArr[ii,this.IDColumn];
					try
					{
						i=this.MainForm.dataSet11.Cards.FindByID(iiii).i_Group;
					}
					catch(Exception){}
				}
			}
			if(i==-1) i=this.MainGroupID;
			if(i!=-1)
			{
				if(MainForm.F8==null) MainForm.F8=new Form8(MainForm);
				MainForm.F8.CallForm=this;
				MainForm.F8.GroupID=i;
				MainForm.F8.CardID=-1;
				MainForm.F8.FormType=1;
				MainForm.F8.Visible=true;
				Hide();
			}
		}
		/// <summary>
		/// Adds a new card in CardGroup with the old card's fields, then one CardReq row for each
		/// of the old card's rows, pointing at the new ID. It returns that ID, or -1 when the old
		/// card cannot be read. The loop rereads Count as rows are added, but the added rows carry
		/// the new ID and are not copied again.
		/// </summary>
		private int CopyCard(int OldCardID, int CardGroup)
		{
			int Result=-1;
			try 
			{
				int i;
				DataSet1.CardsRow CRow=MainForm.dataSet11.Cards.FindByID(OldCardID);
				Result=MainForm.dataSet11.Cards.AddCardsRow(CRow.i_CardTemplate,CardGroup,CRow.s_Name,CRow.s_Note,CRow.i_Icon,CRow.b_Border,CRow.b_ShowIcon,CRow.b_ScrollBars,CRow.b_FlexView,CRow.b_SquareCorner,CRow.i_ShowHidden,CRow.i_CardColor,CRow.i_TextColor,CRow.s_PicName).ID;
				for(i=0;i<MainForm.dataSet11.CardReq.Count;i++)
				{
					if(MainForm.dataSet11.CardReq[i].i_Card==OldCardID)
					{
						DataSet1.CardReqRow RRow=MainForm.dataSet11.CardReq[i];
						MainForm.dataSet11.CardReq.AddCardReqRow(Result,RRow.i_TemplateReq,RRow.s_Value);
					}
				}
			}
			catch(Exception){}
			return Result;
		}
		/// <summary>
		/// Returns the selected line's card ID, or -1 for a category or no selection.
		/// </summary>
		private int GetCurrentCardID()
		{
			int Result=-1;
			int i;
			i=NewListBox.SelectedIndex;
			if(i>=0)
			{
				i++;
				if(this.PicturesArr[i,this.KindColumn]==3)
				{
					Result=this.PicturesArr[i,this.IDColumn];
				}
			}
			return Result;
		}
		/// <summary>
		/// Returns the selected category, or the category of the selected card, or -1.
		/// </summary>
		private int GetCurrentGroupID()
		{
			int Result=-1;
			int i,ii;
			i=NewListBox.SelectedIndex;
			if(i>=0)
			{
				i++;
				if(this.PicturesArr[i,this.KindColumn]==1 || this.PicturesArr[i,this.KindColumn]==2)
				{
					Result=this.PicturesArr[i,this.IDColumn];
				}
				else if(this.PicturesArr[i,this.KindColumn]==3)
				{
					ii=this.PicturesArr[i,this.IDColumn];
					try
					{
						Result=this.MainForm.dataSet11.Cards.FindByID(ii).i_Group;
					}
					catch(Exception){}
				}
			}
			return Result;
		}
		/// <summary>
		/// Enables or disables every item whose Text equals MenuStr in both the main and the
		/// context menu, searching submenus recursively; both menus hold a Paste item.
		/// </summary>
		private void ChangeMenuState(string MenuStr, bool State)
		{
			for(int i=0;i<mainMenu1.MenuItems.Count;i++)
			{
				ChangeMenuState2(mainMenu1.MenuItems[i],MenuStr,State);
			}
			for(int i=0;i<contextMenu1.MenuItems.Count;i++)
			{
				ChangeMenuState2(contextMenu1.MenuItems[i],MenuStr,State);
			}
		}
		private void ChangeMenuState2(System.Windows.Forms.MenuItem MyMenuItem, string ItemName, bool State)
		{
			if(MyMenuItem.Text==ItemName)
			{
				MyMenuItem.Enabled=State;
			}
			for(int i=0;i<MyMenuItem.MenuItems.Count;i++)
			{
				ChangeMenuState2(MyMenuItem.MenuItems[i],ItemName,State);
			}
		}
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if(this.MainForm.F11==null) this.MainForm.F11=new Form11(this.MainForm);
			this.MainForm.F11.Show();
			Hide();
		}
		/// <summary>
		/// Keeps the list box margins equal on both sides: with Left 3 and a form width of 240, the
		/// box is 234 wide.
		/// </summary>
		private void Form3_Resize(object sender, System.EventArgs e)
		{
			this.NewListBox.Size=new Size(this.Width-this.NewListBox.Left*2,this.Height-this.NewListBox.Top*2);
		}
		/// <summary>
		/// Saves and clears the data as closing does, but leaves OpenGroups and WorkFileName set
		/// and passes control to the main form's CloseApplication.
		/// </summary>
		private void Lock_Click(object sender, System.EventArgs e)
		{
			SaveOpenGroups();
			MainForm.SaveAllData();
			MainForm.dataSet11.Clear();
			MainForm.MainPass="";
			MainForm.PassHint="";
			MainForm.CloseApplication(true);
		}
		private void Form3_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			MainForm.CallHelp();
		}
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			if(this.MainForm.F15==null) this.MainForm.F15=new Form15(this.MainForm);
			this.MainForm.F15.Show();
			Hide();
		}
		/// <summary>
		/// Runs only when RemOpenGroups is positive. It writes the open IDs, root included, as text
		/// such as "1;4;9;" into every CardReq row with i_Card -10, or adds one such row with
		/// i_TemplateReq -1 when none exists.
		/// </summary>
		private void SaveOpenGroups()
		{
			if(MainForm.RemOpenGroups>0)
			{
				string Tmpstr="";
				bool Found=false;
				for(int i=0;i<this.OpenGroups.Count;i++)
				{
					int ii=(int)this.OpenGroups[i];
					Tmpstr=Tmpstr+ii.ToString().Trim()+";";
				}
				for(int i=0;i<this.MainForm.dataSet11.CardReq.Count;i++)
				{
					if(this.MainForm.dataSet11.CardReq[i].i_Card==-10)
					{
						this.MainForm.dataSet11.CardReq[i].s_Value = Tmpstr;
						Found=true;
					}
				}
				if(!Found) this.MainForm.dataSet11.CardReq.AddCardReqRow(-10, -1, Tmpstr);
			}
		}
	}
}
