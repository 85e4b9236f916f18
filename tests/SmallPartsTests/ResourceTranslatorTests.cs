using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SmallPartsTests
{
    public class ResourceTranslatorTests
    {
        [Fact]
        public void MergeFlattensTreeAndUnmergePutsFilesBack()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string sol = Path.Combine(root, "sol"), merged = Path.Combine(root, "merged"), back = Path.Combine(root, "back");
            Directory.CreateDirectory(Path.Combine(sol, "Forms"));
            Directory.CreateDirectory(merged);
            Directory.CreateDirectory(Path.Combine(back, "Forms"));
            File.WriteAllText(Path.Combine(sol, "Main.resx"), "main");
            File.WriteAllText(Path.Combine(sol, "Forms", "Dialog.resx"), "dialog");
            File.WriteAllText(Path.Combine(sol, "Forms", "Dialog.de.resx"), "dialog-de");
            File.WriteAllText(Path.Combine(sol, "Forms", "Odd.x.y.resx"), "skipped");

            using (ResourceTranslator.ResourceManager form = new ResourceTranslator.ResourceManager())
            {
                Priv.Get<TextBox>(form, "solutionFolderTextBox").Text = sol;
                Priv.Get<TextBox>(form, "mergedFolderTextBox").Text = merged;
                Priv.Call(form, "mergeButton_Click", form, EventArgs.Empty);
                Assert.Equal("main", File.ReadAllText(Path.Combine(merged, "Main.resx")));
                Assert.Equal("dialog", File.ReadAllText(Path.Combine(merged, "Forms%Dialog.resx")));
                Assert.Equal("dialog-de", File.ReadAllText(Path.Combine(merged, "de", "Forms%Dialog.resx")));
                Assert.Equal(3, Directory.GetFiles(merged, "*", SearchOption.AllDirectories).Length);

                Priv.Get<TextBox>(form, "solutionFolderTextBox").Text = back;
                Priv.Call(form, "unmergeButton_Click", form, EventArgs.Empty);
            }
            Assert.Equal("main", File.ReadAllText(Path.Combine(back, "Main.resx")));
            Assert.Equal("dialog", File.ReadAllText(Path.Combine(back, "Forms", "Dialog.resx")));
            Assert.Equal("dialog-de", File.ReadAllText(Path.Combine(back, "Forms", "Dialog.de.resx")));
            Directory.Delete(root, true);
        }
    }
}
