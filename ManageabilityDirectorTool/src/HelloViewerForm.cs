using System;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityDirectorTool
{
    /// <summary>
    /// Lists the hello messages the configuration server received (MainForm.HelloMsgList), with
    /// the raw bytes of the selected one. Kept open beside the main window, which refreshes it as
    /// messages arrive.
    /// </summary>
    public class HelloViewerForm : Form
    {
        private MainForm parent;
        private ListView helloListView = new ListView();
        private Label rawLabel = new Label();
        private TextBox rawTextBox = new TextBox();
        private Button clearButton = new Button();
        private Button closeButton = new Button();

        public HelloViewerForm(MainForm parent)
        {
            this.parent = parent;
            Text = Properties.Resources.ProvisioningServerTitle;
            Icon = parent.Icon;
            ClientSize = new Size(600, 400);
            helloListView.SetBounds(12, 12, 576, 220);
            helloListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            helloListView.View = View.Details;
            helloListView.FullRowSelect = true;
            helloListView.MultiSelect = false;
            helloListView.Columns.Add("Time", 130);
            helloListView.Columns.Add("From", 130);
            helloListView.Columns.Add("PID", 80);
            helloListView.Columns.Add("UUID", 180);
            helloListView.Columns.Add("Version", 50);
            helloListView.SelectedIndexChanged += new EventHandler(helloListView_SelectedIndexChanged);
            rawLabel.Text = Properties.Resources.RawHelloMessage;
            rawLabel.SetBounds(12, 240, 300, 18);
            rawLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rawTextBox.SetBounds(12, 260, 576, 95);
            rawTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rawTextBox.Multiline = true;
            rawTextBox.ReadOnly = true;
            rawTextBox.ScrollBars = ScrollBars.Vertical;
            rawTextBox.Font = new Font(FontFamily.GenericMonospace, 9);
            clearButton.Text = "Clear";
            clearButton.SetBounds(432, 365, 75, 25);
            clearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            clearButton.Click += new EventHandler(clearButton_Click);
            closeButton.Text = "Close";
            closeButton.SetBounds(513, 365, 75, 25);
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { helloListView, rawLabel, rawTextBox, clearButton, closeButton });
            FormClosed += delegate { parent.provisioningServerForm = null; };
            RefreshList();
        }

        public void RefreshList()
        {
            helloListView.BeginUpdate();
            helloListView.Items.Clear();
            lock (parent.HelloMsgList)
            {
                foreach (AmtHelloServer.AmtHello hello in parent.HelloMsgList)
                {
                    ListViewItem item = new ListViewItem(new string[] { hello.Time.ToString(), hello.Address + ":" + hello.Port, hello.Pid, hello.Uuid.ToString(), hello.MajorVersion + "." + hello.MinorVersion });
                    item.Tag = hello;
                    helloListView.Items.Add(item);
                }
            }
            helloListView.EndUpdate();
            rawTextBox.Text = "";
        }

        private void helloListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (helloListView.SelectedItems.Count != 1) return;
            byte[] raw = ((AmtHelloServer.AmtHello)helloListView.SelectedItems[0].Tag).RawMessage;
            rawTextBox.Text = (raw == null) ? "" : Utils.BytesToHex(raw);
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            lock (parent.HelloMsgList) { parent.HelloMsgList.Clear(); }
            RefreshList();
        }
    }
}
