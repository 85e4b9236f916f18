using System.Collections;
using System.Configuration.Install;
using System.IO;
using MeshCommon;
using Xunit;

namespace SmallPartsTests
{
    public class MeshCommonTests
    {
        [Fact]
        public void InstallCopiesSetupAndUninstallDeletesIt()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string s = Path.Combine(root, "s") + Path.DirectorySeparatorChar, t = Path.Combine(root, "t") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(s); Directory.CreateDirectory(t);
            File.WriteAllText(s + "MeshSetup.msi", "setup");
            ExtraInstaller installer = new ExtraInstaller();
            installer.Context = new InstallContext(null, new string[] { "S=" + s, "T=" + t });
            installer.Install(new Hashtable());
            Assert.Equal("setup", File.ReadAllText(t + "MeshSetup.msi"));
            installer.Uninstall(null);
            Assert.False(File.Exists(t + "MeshSetup.msi"));
            Assert.True(File.Exists(s + "MeshSetup.msi"));
            Directory.Delete(root, true);
        }
    }
}
