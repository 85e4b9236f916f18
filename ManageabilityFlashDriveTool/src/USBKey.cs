using System;
using System.Linq;
using ManageabilityFlashDriveTool;
using System.IO;
using System.Management;
using System.Diagnostics;
using System.Text.RegularExpressions;


namespace ManageabilityFlashDriveTool
{
    public class USBKey
    {
        public USBKey(string driveLetter)
        {
            // Create a USB key based on removable storage device string
            driveLetter = driveLetter.Trim();   // Remove spaces
            // Rejects "C:\", "CD" and an empty string, so driveLetter[0] is always a letter.
            Regex r = new Regex(@"^[A-Za-z]:?$");  // Matches "C" and "C:" 
            if (r.Match(driveLetter).Success)
            {
                // Only the lower-case letter is stored; the colon is added back when paths are
                // built.
                this.driveLetter = driveLetter.ToLower()[0];
            }
            else
            {
                throw new ArgumentException("Invalid drive letter string.", "driveLetter");
            }
        }

        // Returns letter of the drive, lower-case ("c")
        readonly char driveLetter;
        public char DriveLetter
        {
            get
            {
                return this.driveLetter;
            }
        }

        // File path of the drive's setup.bin file
        public string BinFilePath
        {
            get
            {
                return this.DriveLetter + ":\\Setup.bin";
            }
        }

        // Validates bin file
        public BinFileStatus ValidateBin()
        {
            // Flags are OR-ed together; OK means none were set.
            BinFileStatus status = BinFileStatus.OK;
            string fileSystem = "FAT";
            try
            {
                // query the file system of the drive
                ManagementObject oMgmt =
                new ManagementObject("win32_logicaldisk.deviceid=\"" + driveLetter + ":\"");
                oMgmt.Get();
                fileSystem = oMgmt["FileSystem"].ToString();
            }
            catch (Exception)
            {
                // do nothing. should leave fileSystem as "FAT"
            }

            // Only a drive reported as "FAT" is checked; FAT32 or NTFS skips every check and
            // returns OK. If the WMI query failed, the default "FAT" keeps the checks running.
            if (string.Compare(fileSystem, "FAT") == 0)
            {
                try
                {
                    // Defrag and LBA0
                    int firstUseClusterNumber = 1;
                    FileInfo file = new FileInfo(BinFilePath);
                    if (!file.Exists)
                        throw new FileNotFoundException();
                    // A nonzero cluster count is treated as fragmented, and a first cluster other
                    // than 1 as not at LBA0. Both flags can be set together.
                    int clusters = DefragUtils.GetClusterUsageInfo(BinFilePath, out firstUseClusterNumber);
                    if (clusters != 0)
                        status |= BinFileStatus.Fragmented;
                    if (firstUseClusterNumber != 1)
                        status |= BinFileStatus.NotAtLBA0;
                }
                catch (FileNotFoundException)
                {
                    status |= BinFileStatus.NotFound;
                }
                catch
                {
                    status |= BinFileStatus.UnknownProblem;
                }
            }

            return status;
        }

        // QuickFormat USB key and change volume label
        public void Format(bool quickformat)
        {
            ProcessStartInfo startInfo;
            string q = "";
            if (quickformat)
                q = " /Q";
            // /Y skips the confirmation prompt, since the hidden window cannot take input.
            startInfo = new ProcessStartInfo("format.com", driveLetter + ": /FS:FAT /V: /Y" + q);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            Process myProcess = new Process();
            myProcess.StartInfo = startInfo;
            myProcess.Start();
            myProcess.WaitForExit();

            // After a retry, myProcess is the FAT32 run, so the exit code check below judges only
            // that second format.
            if (myProcess.ExitCode == 4)   // error code 4 means that drive is formatted to FAT32 instead
            {
                startInfo = new ProcessStartInfo("format.com", driveLetter + ": /FS:FAT32 /V: /Y" + q);
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                myProcess = new Process();
                myProcess.StartInfo = startInfo;
                myProcess.Start();
                myProcess.WaitForExit();
            }

            if (myProcess.ExitCode != 0)      // some other error, may be because user has a different version of Windows
                throw new ApplicationException("Format failed");
        }


#region Bin file manipulation

        // Copies a file from source path onto the USB drive as Setup.bin
        public void CopyBinToDrive(string absolutePath)
        {
            try
            {
                string destination = this.driveLetter + ":\\Setup.bin";
                // File.Copy without overwrite throws if Setup.bin already exists, so format or
                // delete first. Any failure is rethrown as IOException.
                File.Copy(absolutePath, destination);
            }
            catch (Exception e)
            {
                throw new IOException("Bin File IO exception. See inner exception details",e);
            }
        }

        // Copies a byte array onto the USB drive as Setup.bin
        public void WriteBinToDrive(byte[] setup)
        {
            try
            {
                string destination = this.driveLetter + ":\\Setup.bin";
                // Unlike CopyBinToDrive, this overwrites an existing Setup.bin.
                File.WriteAllBytes(destination, setup);
            }
            catch (Exception e)
            {
                throw new IOException("Bin File IO exception. See inner exception details", e);
            }
        }
#endregion
    }
}
