/*
 * Copies MeshSetup.msi from a source folder to a target folder at install time and deletes it from
 * the target at uninstall. The folders come from the installer context parameters S and T. Paths
 * are joined by plain string concatenation, so each folder value needs a trailing separator.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;

namespace MeshCommon
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class ExtraInstaller : Installer
    {
        public ExtraInstaller()
        {
        }

        public override void Install(IDictionary stateSaver)
        {
            // The base install runs first, so the copy follows the other installers.
            base.Install(stateSaver);

            try
            {
                if (this.Context.Parameters.ContainsKey("S") && this.Context.Parameters.ContainsKey("T"))
                {
                    DirectoryInfo Source = new DirectoryInfo(this.Context.Parameters["S"]);
                    DirectoryInfo Target = new DirectoryInfo(this.Context.Parameters["T"]);

                    // If either folder is missing, the copy is skipped without any error.
                    if (!Source.Exists || !Target.Exists) { return; }

                    FileInfo ToCopy = null;
                    if (File.Exists(Source.ToString() + "MeshSetup.msi")) { ToCopy = new FileInfo(Source.ToString() + "MeshSetup.msi"); }

                    // Overwrites an existing file, and copy errors are swallowed so the install
                    // still succeeds.
                    try { if ((ToCopy != null) && (ToCopy.Exists)) { ToCopy.CopyTo(Target.ToString() + "MeshSetup.msi", true); } }
                    catch (Exception) { }
                }
            }
            catch (Exception ex) { MessageBox.Show("Zone 1 Exception: " + ex.ToString(), "Mesh Installer", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        public override void Uninstall(IDictionary savedState)
        {
            if (this.Context.Parameters.ContainsKey("T"))
            {
                DirectoryInfo Target = new DirectoryInfo(this.Context.Parameters["T"]);

                if (Target.Exists)
                {
                    try
                    {
                        FileInfo ToDelete = new FileInfo(Target.ToString() + "MeshSetup.msi");
                        if (ToDelete.Exists) { ToDelete.Delete(); }
                    }
                    catch (Exception) { }
                }
            }

            // The base uninstall runs only after the file is deleted.
            base.Uninstall(savedState);
        }
    }
}
