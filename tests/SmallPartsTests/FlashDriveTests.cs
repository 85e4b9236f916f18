using System;
using System.IO;
using System.Windows.Forms;
using ManageabilityFlashDriveTool;
using Xunit;

namespace SmallPartsTests
{
    public class FlashDriveTests
    {
        // A folder named "q:" in the working folder stands for drive q (the code's "q:\Setup.bin" under MONO_IOMAP).
        [Fact]
        public void PrepareCopiesSetupOntoTheDriveOnceAndRefusesAWrongFile()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "q:"));
            string bin = Path.Combine(root, "Setup.bin"), txt = Path.Combine(root, "notes.txt");
            File.WriteAllBytes(bin, new byte[] { 1, 2, 3 });
            File.WriteAllText(txt, "x");
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                using (MainForm form = new MainForm())
                {
                    Label status = Priv.Get<Label>(form, "statusLabel");
                    Priv.Get<ComboBox>(form, "driveComboBox").Text = "q:";
                    Priv.Get<TextBox>(form, "binFileTextBox").Text = txt;
                    Priv.Call(form, "prepareButton_Click", form, EventArgs.Empty);
                    Assert.Contains("not a valid .bin file", status.Text);
                    Assert.False(File.Exists(Path.Combine(root, "q:", "Setup.bin")));

                    Priv.Get<TextBox>(form, "binFileTextBox").Text = bin;
                    Priv.Call(form, "prepareButton_Click", form, EventArgs.Empty);
                    Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(root, "q:", "Setup.bin")));
                    Assert.DoesNotContain("Unable to copy", status.Text);

                    // Without a format the copy does not overwrite the drive's Setup.bin.
                    Priv.Call(form, "prepareButton_Click", form, EventArgs.Empty);
                    Assert.StartsWith("Unable to copy Setup.bin", status.Text);

                    Priv.Get<ComboBox>(form, "driveComboBox").Text = "q:\\";
                    Priv.Call(form, "prepareButton_Click", form, EventArgs.Empty);
                    Assert.StartsWith("Invalid drive letter", status.Text);
                }
            }
            finally
            {
                Environment.CurrentDirectory = old;
                Directory.Delete(root, true);
            }
        }
    }
}
