/*
 * Copies .resx files from a solution folder tree into one flat merged folder, and back again.
 * Merge walks the solution tree and records each file's subfolder path in its new name, using '%'
 * as the separator. Culture-specific files go into one subfolder per language. Unmerge reverses
 * that naming to copy the files back into the tree. Both folder paths are restored from the
 * per-user registry on load and saved there when picked, and both actions check that the two
 * folders exist.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace ResourceTranslator {
    public partial class ResourceManager : Form {
        public ResourceManager() {
            InitializeComponent();
        }

        /// <summary>
        /// Falls back to the application's startup folder when no path has been saved yet. Clearing
        /// the selection keeps the restored path from showing highlighted.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            solutionFolderTextBox.Text = (string) Application.UserAppDataRegistry.GetValue("solutionFolderTextBox", Application.StartupPath);
            solutionFolderTextBox.SelectionStart = 0;
            solutionFolderTextBox.SelectionLength = 0;
            mergedFolderTextBox.Text = (string) Application.UserAppDataRegistry.GetValue("mergedFolderTextBox", Application.StartupPath);
            mergedFolderTextBox.SelectionStart = 0;
            mergedFolderTextBox.SelectionLength = 0;
        }

        /// <summary>
        /// Opens the dialog at the current path and saves the new path, under the key read in
        /// MainForm_Load, only when the user confirms.
        /// </summary>
        private void solutionSelectButton_Click(object sender, EventArgs e) {
            solutionFolderBrowserDialog.SelectedPath = solutionFolderTextBox.Text;
            if (solutionFolderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                solutionFolderTextBox.Text = solutionFolderBrowserDialog.SelectedPath;
                Application.UserAppDataRegistry.SetValue("solutionFolderTextBox", solutionFolderTextBox.Text);
            }
        }

        private void mergedSelectButton_Click(object sender, EventArgs e) {
            mergedFolderBrowserDialog.SelectedPath = mergedFolderTextBox.Text;
            if (mergedFolderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                mergedFolderTextBox.Text = mergedFolderBrowserDialog.SelectedPath;
                Application.UserAppDataRegistry.SetValue("mergedFolderTextBox", mergedFolderTextBox.Text);
            }
        }

        private void mergeButton_Click(object sender, EventArgs e) {
            DirectoryInfo sFolder = new DirectoryInfo(solutionFolderTextBox.Text);
            if (!sFolder.Exists) {
                MessageBox.Show(this, Properties.Resources.SolutionFolderDoesNotExist, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DirectoryInfo mFolder = new DirectoryInfo(mergedFolderTextBox.Text);
            if (!mFolder.Exists) {
                MessageBox.Show(this, Properties.Resources.MergedFolderDoesNotExist, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mergeButton.Enabled = false;
            unmergeButton.Enabled = false;
            mainTtoolStripStatusLabel.Text = Properties.Resources.MergingFilesIntoCommonFolder;
            // Lets the status text repaint before the recursive copy blocks the UI thread.
            Application.DoEvents();
            // An empty prefix means files in the solution root keep their own names.
            MergeRec(sFolder, mFolder, "");
            mainTtoolStripStatusLabel.Text = "";
            mergeButton.Enabled = true;
            unmergeButton.Enabled = true;
        }

        public static byte[] SerializeBinary (Object o) {
            BinaryFormatter ser = new BinaryFormatter ();
            MemoryStream stream = new MemoryStream ();
            ser.Serialize (stream, o);
            return stream.ToArray ();
        }

        /// <summary>
        /// Any failure, including a null or unreadable buffer, returns null instead of throwing.
        /// </summary>
        public static Object UnserializeBinary (byte[] buf) {
            try {
                MemoryStream stream = new MemoryStream ();
                stream.Write (buf, 0, buf.Length);
                // Rewinds after writing so Deserialize starts at the first byte.
                stream.Seek (0, SeekOrigin.Begin);
                BinaryFormatter ser = new BinaryFormatter ();
                return ser.Deserialize (stream);
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Each level adds the subfolder name plus '%' to the prefix, so solution\Forms\Dialogs
        /// gives Forms%Dialogs%. Files are copied before descending, and all of them land under the
        /// same merged folder.
        /// </summary>
        private void MergeRec(DirectoryInfo sFolder, DirectoryInfo mFolder, string suffix) {
            MergeOneDirectory(sFolder, mFolder, suffix);
            DirectoryInfo[] dirs = sFolder.GetDirectories();
            foreach (DirectoryInfo subFolder in dirs) {
                MergeRec(subFolder, mFolder, suffix + subFolder.Name + "%");
            }
        }

        /// <summary>
        /// Sorts files by the number of dot-separated parts in the name. Two parts (Main.resx)
        /// means a neutral file, copied to the merged root as prefix + name. Three parts
        /// (Main.de.resx) means a language file, copied into a subfolder named by the middle part,
        /// which is created if missing. Any other count is skipped, and existing targets are
        /// overwritten.
        /// </summary>
        private void MergeOneDirectory(DirectoryInfo sFolder, DirectoryInfo mFolder, string suffix) {
            FileInfo[] fis = sFolder.GetFiles("*.resx");
            foreach (FileInfo fi in fis) {
                string[] fileNameParts = fi.Name.Split(new char[] { '.' });
                if (fileNameParts.Length == 2) {
                    fi.CopyTo(mFolder.FullName + "\\" + suffix + fi.Name, true);
                } else if (fileNameParts.Length == 3) {
                    string lang = fileNameParts[1];
                    DirectoryInfo di = new DirectoryInfo(mFolder.FullName + "\\" + lang);
                    if (!di.Exists) di.Create();
                    // With prefix Forms%, Forms\Main.de.resx becomes merged\de\Forms%Main.resx.
                    fi.CopyTo(mFolder.FullName + "\\" + lang + "\\" + suffix + fileNameParts[0] + "." + fileNameParts[2], true);
                }
            }
        }

        private void unmergeButton_Click(object sender, EventArgs e) {
            DirectoryInfo sFolder = new DirectoryInfo(solutionFolderTextBox.Text);
            if (!sFolder.Exists) {
                MessageBox.Show(this, Properties.Resources.SolutionFolderDoesNotExist, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DirectoryInfo mFolder = new DirectoryInfo(mergedFolderTextBox.Text);
            if (!mFolder.Exists) {
                MessageBox.Show(this, Properties.Resources.MergedFolderDoesNotExist, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mergeButton.Enabled = false;
            unmergeButton.Enabled = false;
            // Root files are treated as neutral. Each direct subfolder is then treated as a
            // language, and deeper folders are not visited.
            unmergeFolder(sFolder, mFolder, null);
            DirectoryInfo[] dirs = mFolder.GetDirectories();
            foreach (DirectoryInfo di in dirs) {
                unmergeFolder(sFolder, di, di.Name);
            }
            mergeButton.Enabled = true;
            unmergeButton.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the target path by turning each '%'-ended piece of the name into a folder, so
        /// Forms%Main.resx goes to solution\Forms\Main.resx. Under a language such as de, the name
        /// must have exactly one dot and becomes Main.de.resx; other names are skipped. No folders
        /// are created here, so the targets must already exist.
        /// </summary>
        private void unmergeFolder(DirectoryInfo sFolder, DirectoryInfo folder, string lang) {
            FileInfo[] fis = folder.GetFiles("*.resx");
            foreach (FileInfo fi in fis) {
                string fileName = fi.Name;
                string path = sFolder.FullName;
                int fileNameIndex;
                while ((fileNameIndex = fileName.IndexOf("%")) >= 0) {
                    path = path + "\\" + fileName.Substring(0, fileNameIndex);
                    fileName = fileName.Substring(fileNameIndex + 1);
                }
                if ((lang != null) && (lang.Length > 0)) {
                    string[] fileNameParts = fileName.Split(new char[] { '.' });
                    if (fileNameParts.Length != 2) continue;
                    fileName = fileNameParts[0] + "." + lang + "." + fileNameParts[1];
                }
                fi.CopyTo(path + "\\" + fileName, true);
            }
        }
    }
}
