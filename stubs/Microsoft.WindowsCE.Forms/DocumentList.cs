// Stand-in for the device library's DocumentList (Microsoft.WindowsCE.Forms): lists the files
// that match Filter in the documents folder and its subfolders, rescans while shown so new files
// appear, and raises DocumentActivated when a file is double-clicked or chosen with Enter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public delegate void DocumentListEventHandler(object sender, DocumentListEventArgs e);

    public class DocumentListEventArgs : EventArgs
    {
        private readonly string path;

        public DocumentListEventArgs(string path)
        {
            this.path = path;
        }

        public string Path
        {
            get { return path; }
        }
    }

    public class DocumentList : Control
    {
        private readonly ListView list = new ListView();
        private readonly Timer rescan = new Timer();
        private string filter = "";
        private string shown = null;

        public event DocumentListEventHandler DocumentActivated;

        public DocumentList()
        {
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.HeaderStyle = ColumnHeaderStyle.None;
            list.FullRowSelect = true;
            list.Columns.Add("", 200);
            list.ItemActivate += delegate
            {
                if (list.FocusedItem != null && DocumentActivated != null)
                    DocumentActivated(this, new DocumentListEventArgs((string)list.FocusedItem.Tag));
            };
            Controls.Add(list);
            rescan.Interval = 1000;
            rescan.Tick += delegate { if (Visible) Rescan(); };
            rescan.Enabled = true;
        }

        /// <summary>
        /// "Description (*.ext)|*.ext": the part after the bar is the pattern the list shows.
        /// </summary>
        public string Filter
        {
            get { return filter; }
            set
            {
                filter = value ?? "";
                Rescan();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) Rescan();
        }

        private void Rescan()
        {
            // Only the pattern after the last bar is used here, so a filter with several
            // description and pattern pairs shows just its last one, while the library's
            // DocumentList chooses the pair by its FilterIndex.
            int bar = filter.LastIndexOf('|');
            string pattern = bar >= 0 ? filter.Substring(bar + 1) : filter;
            if (pattern == "") pattern = "*";
            string root = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            List<string> files = new List<string>();
            List<string> folders = new List<string>();
            folders.Add(root);
            try { folders.AddRange(Directory.GetDirectories(root)); } catch (Exception) { }
            foreach (string folder in folders)
                try { files.AddRange(Directory.GetFiles(folder, pattern)); } catch (Exception) { }
            files.Sort(delegate (string a, string b) { return string.Compare(System.IO.Path.GetFileName(a), System.IO.Path.GetFileName(b), StringComparison.OrdinalIgnoreCase); });
            string now = string.Join("\n", files.ToArray());
            if (now == shown) return;
            shown = now;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (string file in files)
            {
                ListViewItem item = new ListViewItem(System.IO.Path.GetFileNameWithoutExtension(file));
                item.Tag = file;
                list.Items.Add(item);
            }
            list.EndUpdate();
        }
    }
}
