/*
 * Shows one storage block that belongs to the application passed in, and lets the user view,
 * clear, save, replace and refresh its bytes. Load reads the block once into buffer, and
 * DisplayBuffer renders buffer as hex, UTF-8 text or an image, depending on which View item is
 * checked. The View menu and the context menu each hold their own copy of the three view items;
 * the view handlers keep each pair checked together, so DisplayBuffer only needs to test the
 * menu-bar copies. Each path that changes the block updates buffer and then calls DisplayBuffer.
 */
using System;
using System.Management;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using ManageabilityStack;

namespace ManageabilityControls
{
    public partial class StorageViewerForm : Form
    {
        /// <summary>
        /// Set by the constructor before InitializeComponent runs, and read by Load and by every
        /// handler below; neither is checked for null here.
        /// </summary>
        AmtStorageBlock Block;
        AmtStorageApplication App;
        /// <summary>
        /// The bytes currently shown. It holds whatever ReadBlock returned, which may be null, and
        /// it is replaced after clear, write and refresh.
        /// </summary>
        byte[] buffer = null;

        public StorageViewerForm(AmtStorageApplication app, AmtStorageBlock block)
        {
            App = app;
            Block = block;

            InitializeComponent();
        }

        /// <summary>
        /// The owner's icon is copied only when the form was shown with an owner.
        /// </summary>
        private void StorageViewerForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
            storagePictureBox.AllowDrop = true;

            blockOwnerLabel.Text = String.Format(Properties.Resources.AppVendorEnterpriseSeperator, App.Enterprise, App.Vendor, App.Application);
            blockNameLabel.Text = Block.Name;
            blockSizeLabel.Text = String.Format(Properties.Resources.NumberOfBytes, Block.Size);
            buffer = Block.ReadBlock();

            DisplayBuffer();
        }

        private void DisplayBuffer()
        {
            // The WMI viewer items are enabled only when the block name, placed in this label by
            // Load, starts with "IntelComDiag".
            openInWMIViewerToolStripMenuItem1.Enabled = openInWMIViewerToolStripMenuItem.Enabled = blockNameLabel.Text.StartsWith("IntelComDiag");

            // The branches are tested in order, so UTF-8 wins if it is checked together with hex.
            // If no item is checked, the display is left as it is.
            if (uTF8StringToolStripMenuItem.Checked)
            {
                storageTextBox.Visible = true;
                storagePictureBox.Visible = false;
                if (buffer != null)
                {
                    storageTextBox.Text = System.Text.Encoding.UTF8.GetString(buffer);
                }
                else
                {
                    storageTextBox.Clear();
                }

                // Moves the caret to the start and clears any selection, so the new text shows
                // from its first character with nothing highlighted.
                storageTextBox.SelectionStart = 0;
                storageTextBox.SelectionLength = 0;
            }
            else if (hEXBinaryToolStripMenuItem.Checked)
            {
                storageTextBox.Visible = true;
                storagePictureBox.Visible = false;
                if (buffer != null)
                {
                    storageTextBox.Text = Utils.BytesToHex(buffer, 4);
                }
                else
                {
                    storageTextBox.Clear();
                }

                storageTextBox.SelectionStart = 0;
                storageTextBox.SelectionLength = 0;
            }
            else if (viewAsImageToolStripMenuItem1.Checked)
            {
                try
                {
                    storageTextBox.Visible = false;
                    storagePictureBox.Visible = true;

                    // A null buffer makes the MemoryStream constructor throw, and bytes that are
                    // not a decodable image make Image.FromStream throw. Both cases end in the
                    // catch, which switches back to the text box and shows the invalid-image
                    // message.
                    storagePictureBox.Image = Image.FromStream(
                        new MemoryStream(buffer)
                    );
                }
                catch (Exception)
                {
                    storageTextBox.Visible = true;
                    storagePictureBox.Visible = false;
                    storageTextBox.Text = Properties.Resources.InvalidImageData;
                }
            }
        }

        /// <summary>
        /// After a Yes, writes a zero-filled array of Block.Size bytes, so a 512-byte block gets
        /// 512 zeros. buffer is set from that array rather than read back, and only when the status
        /// is SUCCESS; on any other status the display stays unchanged and no message is shown.
        /// </summary>
        private void clearBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show(this,
                Properties.Resources.ClearStorageBlockQ,
                Properties.Resources.FlashStorage,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk);

            if (ret == DialogResult.Yes)
            {
                byte[] storageArray = new byte[Block.Size];
                AmtStorageWrapper.AmtStorageStatus status = Block.WriteBlock(storageArray);

                if (status == AmtStorageWrapper.AmtStorageStatus.SUCCESS)
                {
                    buffer = storageArray;
                    DisplayBuffer();
                }
            } 
        }

        private void loadBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                FileStream inputFile;
                try
                {
                    inputFile = new FileStream(openFileDialog.FileName, FileMode.Open);
                }
                catch (System.Exception error)
                {
                    Utils.FileErrorMessageBox(this, error);
                    return;
                }

                // Written as a dropped file is: one longer than the block is refused.
                WriteFileToBlock(inputFile);
            }
        }

        /// <summary>
        /// Saves a fresh ReadBlock rather than buffer. The file is created before the null check,
        /// so a null read still leaves an empty file behind.
        /// </summary>
        private void saveBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                byte[] buff = Block.ReadBlock();
                FileStream outputFile;

                try
                {
                    outputFile = new FileStream(saveFileDialog.FileName, FileMode.Create);
                }
                catch (System.Exception error)
                {
                    Utils.FileErrorMessageBox(this, error);
                    return;
                }

                if (buff != null)
                {
                    outputFile.Write(buff, 0, buff.Length);
                }

                outputFile.Close();
            }
        }

        /// <summary>
        /// Changes only the menu-bar text and hex pair; the image item and the context-menu items
        /// keep their state.
        /// </summary>
        private void uTF8StringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uTF8StringToolStripMenuItem.Checked = true;
            hEXBinaryToolStripMenuItem.Checked = false;

            DisplayBuffer();
        }

        private void hEXBinaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uTF8StringToolStripMenuItem.Checked = false;
            hEXBinaryToolStripMenuItem.Checked = true;

            DisplayBuffer();
        }

        /// <summary>
        /// Each of the three view handlers checks both copies of its own view and unchecks the
        /// other four items, which keeps the two menus in step. Both menus' items are wired to
        /// these handlers.
        /// </summary>
        private void viewHEXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewHEXToolStripMenuItem.Checked = true;
            hEXBinaryToolStripMenuItem.Checked = true;

            viewUTF8ToolStripMenuItem.Checked = false;
            uTF8StringToolStripMenuItem.Checked = false;

            viewAsImageToolStripMenuItem.Checked = false;
            viewAsImageToolStripMenuItem1.Checked = false;

            DisplayBuffer();
        }

        private void viewUTF8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewHEXToolStripMenuItem.Checked = false;
            hEXBinaryToolStripMenuItem.Checked = false;

            viewUTF8ToolStripMenuItem.Checked = true;
            uTF8StringToolStripMenuItem.Checked = true;

            viewAsImageToolStripMenuItem.Checked = false;
            viewAsImageToolStripMenuItem1.Checked = false;

            DisplayBuffer();
        }

        private void viewAsImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewHEXToolStripMenuItem.Checked = false;
            hEXBinaryToolStripMenuItem.Checked = false;

            viewUTF8ToolStripMenuItem.Checked = false;
            uTF8StringToolStripMenuItem.Checked = false;

            viewAsImageToolStripMenuItem.Checked = true;
            viewAsImageToolStripMenuItem1.Checked = true;

            DisplayBuffer();
        }

        /// <summary>
        /// Reads the block fresh and opens a non-modal DiagnosticViewerForm, but only when there is
        /// at least one byte to show.
        /// </summary>
        private void openInWMIViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] val = Block.ReadBlock();
            if (val != null && val.Length > 0) new DiagnosticViewerForm(val).Show();
        }

        /// <summary>
        /// Accepts the drag only when the data carries a file list. Otherwise Effect keeps its
        /// default value and no drop is delivered.
        /// </summary>
        private void storageDataTextBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
        }

        private void storageDataTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used; any others are ignored.
            String[] fileNames = (String[])e.Data.GetData(DataFormats.FileDrop);

            FileStream dataFile;
            try
            {
                dataFile = new FileStream(fileNames[0], FileMode.Open);
            }
            catch (System.Exception error)
            {
                Utils.FileErrorMessageBox(this, error);
                return;
            }

            WriteFileToBlock(dataFile);
        }

        /// <summary>
        /// Writes an opened file to the block and shows what the block then holds.
        /// </summary>
        private void WriteFileToBlock(FileStream dataFile)
        {
            // The length is cast to ulong so it can be compared with Block.Size. A file of exactly
            // the block size is accepted, so 512 bytes fit a 512-byte block while 513 are refused.
            // A refused file is closed before the message is shown.
            if ((ulong)dataFile.Length > Block.Size)
            {
                dataFile.Close();
                MessageBox.Show(this,
                    Properties.Resources.MainForm_FSize_Exceed_ErrStr,
                    Properties.Resources.MainForm_NVRAM_Storage,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            else
            {
                byte[] val = new byte[dataFile.Length];
                dataFile.Read(val, 0, (int)dataFile.Length);
                dataFile.Close();

                // The display is then refreshed from a new ReadBlock rather than from val, so it
                // shows what the block holds after the write.
                Block.WriteBlock(val);

                buffer = Block.ReadBlock();
                DisplayBuffer();
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ClearCache runs before the read. Refresh is the only path here that calls it; Load
            // and the write paths read without it.
            Block.ClearCache();
            buffer = Block.ReadBlock();
            DisplayBuffer();
        }
     }
}
