using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyWallet_C
{
	/// <summary>
	/// Header above MyTableList: the name caption on the left, the value caption on the right and
	/// splitter1 between them. splitter1.Left is the width of the name column.
	/// </summary>
	internal class TableHeader: Control
	{
		public TableHeader()
		{
			NameLabel=new Label();
			ValueLabel=new Label();
			splitter1=new Splitter();
			SuspendLayout();

			// The name column starts 100 wide, where BaseTableControl's Column1Width starts.
			NameLabel.Dock=DockStyle.Left;
			NameLabel.Width=100;
			NameLabel.Text="Name";
			NameLabel.TextAlign=ContentAlignment.MiddleCenter;

			splitter1.Dock=DockStyle.Left;
			splitter1.BackColor=SystemColors.ControlDark;
			splitter1.SplitterMoved+=new SplitterEventHandler(splitter1_SplitterMoved);

			ValueLabel.Dock=DockStyle.Fill;
			ValueLabel.Text="Value";
			ValueLabel.TextAlign=ContentAlignment.MiddleCenter;

			// Docking takes the controls in reverse order of adding, so the name label is placed
			// first, then the splitter at its right edge, and the value label fills the rest.
			Controls.Add(ValueLabel);
			Controls.Add(splitter1);
			Controls.Add(NameLabel);
			ResumeLayout(false);
		}
		private Label NameLabel;
		private Label ValueLabel;
		public Splitter splitter1;

		public event EventHandler SplitterResize;

		protected virtual void OnSplitterResize(EventArgs e)
		{
			if(SplitterResize!=null){SplitterResize(this,e);}
		}

		private void splitter1_SplitterMoved(object sender,SplitterEventArgs e)
		{
			OnSplitterResize(EventArgs.Empty);
		}
	}
}
