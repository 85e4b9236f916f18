using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// Shows diagnostic data, the compressed XML of ManagementData queries (ManagementData.ToBinary)
    /// as kept in an "IntelComDiag" storage block or a file: one tree node per query, one child
    /// per result row, and the selected row's values in the list.
    /// </summary>
    public partial class DiagnosticViewerForm : Form
    {
        public DiagnosticViewerForm()
        {
            InitializeComponent();
        }

        public DiagnosticViewerForm(byte[] data) : this()
        {
            ShowData(data);
        }

        private void DiagnosticViewerForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
        }

        private void ShowData(byte[] data)
        {
            ManagementData[] queries = null;
            // Data that is not compressed diagnostic XML shows as no objects.
            try { queries = ManagementData.GetFromBinary(data); } catch (Exception) { }
            mainTreeView.BeginUpdate();
            mainTreeView.Nodes.Clear();
            valueListView.Items.Clear();
            if (queries == null || queries.Length == 0) mainTreeView.Nodes.Add(Properties.Resources.NoObjects);
            else foreach (ManagementData query in queries)
            {
                string text = query.WmiQuery;
                if (text == null) text = query.QueryDetail;
                if (text == null) text = query.Query;
                TreeNode node = new TreeNode(text + " - " + query.Time.ToString());
                node.Tag = query;
                for (int i = 0; i < query.Data.Length; i++)
                {
                    TreeNode row = new TreeNode("#" + (i + 1));
                    row.Tag = query.Data[i];
                    node.Nodes.Add(row);
                }
                mainTreeView.Nodes.Add(node);
            }
            mainTreeView.EndUpdate();
        }

        private void mainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            valueListView.BeginUpdate();
            valueListView.Items.Clear();
            Hashtable row = e.Node.Tag as Hashtable;
            if (row != null)
            {
                ArrayList names = new ArrayList(row.Keys);
                names.Sort();
                foreach (string name in names) valueListView.Items.Add(new ListViewItem(new string[] { name, (string)row[name] }));
            }
            valueListView.EndUpdate();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;
            byte[] data;
            try
            {
                data = File.ReadAllBytes(openFileDialog.FileName);
            }
            catch (Exception error)
            {
                Utils.FileErrorMessageBox(this, error);
                return;
            }
            ShowData(data);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
