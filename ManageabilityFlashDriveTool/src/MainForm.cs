using System;
using System.IO;
using System.Windows.Forms;
using ManageabilityFlashDriveTool.Properties;

namespace ManageabilityFlashDriveTool
{
    // Prepares a removable drive: optional format, then Setup.bin copied onto it and validated.
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Removable && drive.Name.Length >= 2 && drive.Name[1] == ':')
                    driveComboBox.Items.Add(drive.Name.Substring(0, 2));
            }
            if (driveComboBox.Items.Count > 0) driveComboBox.SelectedIndex = 0;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            binOpenFileDialog.Filter = Resources.BinFilter;
            if (binOpenFileDialog.ShowDialog(this) == DialogResult.OK) binFileTextBox.Text = binOpenFileDialog.FileName;
        }

        private void prepareButton_Click(object sender, EventArgs e)
        {
            USBKey key;
            try { key = new USBKey(driveComboBox.Text); }
            catch (ArgumentException ex) { statusLabel.Text = ex.Message; return; }

            string bin = binFileTextBox.Text;
            if (!File.Exists(bin) || string.Compare(Path.GetExtension(bin), ".bin", true) != 0)
            {
                statusLabel.Text = string.Format(Resources.InvalidBinFile, bin);
                return;
            }

            if (formatCheckBox.Checked)
            {
                if (MessageBox.Show(this, string.Format(Resources.AreYouSureAboutFormat, key.DriveLetter + ":"), Resources.FormatConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
                statusLabel.Text = Resources.FormattingDrive;
                Refresh();
                try { key.Format(true); }
                catch (Exception ex) { statusLabel.Text = string.Format(Resources.FormatFailed, ex.Message); return; }
            }

            try { key.CopyBinToDrive(bin); }
            catch (IOException)
            {
                statusLabel.Text = string.Format(Resources.FileCopyError, Path.GetFileName(bin), Path.GetDirectoryName(bin), key.BinFilePath);
                return;
            }

            statusLabel.Text = (key.ValidateBin() == BinFileStatus.OK) ? Resources.DrivePreparationComplete : Resources.BinFileValidationFailed;
        }
    }
}
