/*
 * Pushes an AMT setup configuration to one device by staging files in a temporary directory and
 * running ConfigurationServer.exe against the target address. PskPushConfig writes a PID/PPS
 * repository and PkiPushConfig writes a certificate chain. Both write default.conf.xml through
 * AppendCommonConfig, copy the server binaries from the ConfigServer folder beside the entry
 * assembly, and hand off to RunConfigurationServer. The child's standard output is read in chunks
 * into the static stdbuf and raised through the static DebugOutput event. On exit code 0 the
 * staged files are deleted; otherwise they stay.
 */
namespace ManageabilityDirectorTool
{
    using ManageabilityStack;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;

    internal class OneTouchPush
    {
        /// <summary>
        /// Domain for which GetCertNames leaves out the host-name entries and keeps only the
        /// address.
        /// </summary>
        private const string ToolkitDomain = "setup.default.example";
        /// <summary>
        /// Copied one by one into the temp directory; a missing file is skipped, and if
        /// ConfigurationServer.exe itself is absent, Run returns -1.
        /// </summary>
        private static readonly string[] ConfigServerFiles = new string[]
        {
            "ConfigurationServer.exe",
            "libeay32.dll",
            "ssleay32.dll",
            "msvcp100d.dll",
            "msvcr100d.dll",
            "StatusStringsD.dll",
            "xerces-c_2_7D.dll",
            "AMTInterfaceD.dll"
        };
        /// <summary>
        /// Shared by every Run call; each chunk is decoded and handed out before the next read is
        /// started into it.
        /// </summary>
        private static byte[] stdbuf = new byte[4096];

        public delegate void DebugOutputHandler(string message);

        public static event DebugOutputHandler DebugOutput;

        /// <summary>
        /// tempdir may be null to use the default location; a caller-supplied path must end with a
        /// backslash, since file names are appended directly. Returns the server's exit code, or -1
        /// when the executable was not copied.
        /// </summary>
        public static int PskPushConfig(string tempdir, AmtProvisioningKey key, IPAddress addr, int port, string computerName, string domainName, SecurityTemplate template, X509Certificate2 tlsRootCert)
        {
            tempdir = PrepareTempDirectory(tempdir);

            // PID and PPS are inserted without escaping; generated keys contain only alphabet
            // characters and dashes.
            string repository = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><pairs><pair><pid>" + key.Pid + "</pid><pps>" + key.Pps + "</pps></pair></pairs>";
            File.WriteAllText(tempdir + "ConfigScripts\\psk.repository.xml", repository);

            StringBuilder config = new StringBuilder();
            config.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><config>");
            AppendCommonConfig(config, tempdir, key.AdminPassword, computerName, domainName, addr, template, tlsRootCert);
            config.Append("</config>");
            File.WriteAllText(tempdir + "ConfigScripts\\default.conf.xml", config.ToString());

            CopyConfigurationServer(tempdir);

            // The PID is passed without its dash, so "ABCD-EFGH" becomes ABCDEFGH.
            string arguments = "-target " + addr.ToString() + " " + port.ToString() + " " + key.Pid.Replace("-", "");
            return RunConfigurationServer(tempdir, arguments, "run-psk.bat");
        }

        public static int PkiPushConfig(string tempdir, string MachineName, string DomainName, IPAddress addr, int port, string adminPassword, X509Chain certChain, SecurityTemplate template, X509Certificate2 tlsRootCert)
        {
            tempdir = PrepareTempDirectory(tempdir);

            // X509Chain orders its elements from leaf to root, so the last element is the one
            // written as the root certificate.
            CertificateOperations.CertToPemFile(certChain.ChainElements[certChain.ChainElements.Count - 1].Certificate, tempdir + "ConfigScripts\\RootCert.pem");
            CertificateOperations.ChainAndKeyToPemFile(certChain, tempdir + "ConfigScripts\\FullChain.pem");

            StringBuilder config = new StringBuilder();
            config.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><config>");
            AppendCommonConfig(config, tempdir, adminPassword, MachineName, DomainName, addr, template, tlsRootCert);
            // Unlike the TLS file names, these paths are absolute and built from tempdir.
            config.Append("<pki_configuration><full_cert_chain_file>" + tempdir + "ConfigScripts\\FullChain.pem</full_cert_chain_file><root_cert_file>" + tempdir + "ConfigScripts\\RootCert.pem</root_cert_file><new_mebx_password>" + System.Security.SecurityElement.Escape(adminPassword) + "</new_mebx_password></pki_configuration>");
            config.Append("</config>");
            File.WriteAllText(tempdir + "ConfigScripts\\default.conf.xml", config.ToString());

            CopyConfigurationServer(tempdir);

            string arguments = "-target " + addr.ToString() + " " + port.ToString() + " TLS";
            return RunConfigurationServer(tempdir, arguments, "run-pks.bat");
        }

        /// <summary>
        /// Creates the AmtSetup folder under the system temp path when no directory is given, and
        /// makes sure the ConfigScripts subfolder exists. It then deletes top-level files left by
        /// an earlier run. DeleteFiles does not recurse, so files in ConfigScripts remain until
        /// they are overwritten.
        /// </summary>
        private static string PrepareTempDirectory(string tempdir)
        {
            if (tempdir == null)
            {
                tempdir = Path.GetTempPath() + "AmtSetup\\";
                if (!Directory.Exists(tempdir)) Directory.CreateDirectory(tempdir);
            }
            if (!Directory.Exists(tempdir + "ConfigScripts")) Directory.CreateDirectory(tempdir + "ConfigScripts");
            DeleteFiles(tempdir);
            return tempdir;
        }

        /// <summary>
        /// Appends the settings shared by both push modes. Every caller-supplied string passes
        /// through SecurityElement.Escape, so characters such as &lt; and &amp; cannot break the
        /// XML. With no TLS root certificate, TLS is disabled; otherwise a server certificate is
        /// issued and the config points at it.
        /// </summary>
        private static void AppendCommonConfig(StringBuilder config, string tempdir, string adminPassword, string computerName, string domainName, IPAddress addr, SecurityTemplate template, X509Certificate2 tlsRootCert)
        {
            config.Append("<cfg_username>admin</cfg_username><cfg_password>" + System.Security.SecurityElement.Escape(adminPassword) + "</cfg_password>");
            config.Append("<host_name>" + System.Security.SecurityElement.Escape(computerName) + "</host_name><domain_name>" + System.Security.SecurityElement.Escape(domainName) + "</domain_name>");
            if (tlsRootCert == null)
            {
                config.Append("<tls_enable>false</tls_enable><tls_options><local>NoAuthentication</local><remote>NoAuthentication</remote></tls_options>");
            }
            else
            {
                // These file names are relative. They resolve because WriteTlsCertificate writes
                // them at the top of tempdir and Run uses tempdir as the working directory.
                config.Append("<cert_store><mode>FileCertificate</mode><cert><cert_file>AmtCert.pem</cert_file><key_file>AmtCert.key</key_file></cert>");
                config.Append("</cert_store>");
                config.Append("<tls_cert><mode>FileCertificate</mode><cert_chain_file>AmtCert.raw</cert_chain_file><key_file>AmtCert.key</key_file></tls_cert><tls_enable>true</tls_enable><tls_options><local>ServerAuthentication</local><remote>ServerAuthentication</remote></tls_options>");
                config.Append("<tls_cert_name>AmtCert.pem</tls_cert_name>");
                WriteTlsCertificate(tempdir, computerName, domainName, addr, template, tlsRootCert);
            }
            config.Append("<provisioning_mode>enterprise</provisioning_mode><ping_response>true</ping_response><new_network_username>admin</new_network_username><new_network_password>" + System.Security.SecurityElement.Escape(adminPassword) + "</new_network_password>");
            config.Append("<set_network_time>true</set_network_time><set_enabled_interfaces><interface>WebUI</interface><interface>SerialOverLAN</interface><interface>IdeRedirection</interface></set_enabled_interfaces>");
        }

        /// <summary>
        /// Issues a TLS server certificate signed by tlsRootCert for the names from GetCertNames.
        /// It then writes the built chain as raw bytes, the certificate as PEM and its private key
        /// as PEM.
        /// </summary>
        private static void WriteTlsCertificate(string tempdir, string computerName, string domainName, IPAddress addr, SecurityTemplate template, X509Certificate2 tlsRootCert)
        {
            string[] names = GetCertNames(computerName, domainName, addr);
            X509Certificate2 cert = CertificateOperations.IssueSignedCert(tlsRootCert, names, template.IssueOrganisation, template.IssueCountryCode, template.IssueKeySize, CertificateOperations.IssueCertType.TlsServer);

            X509Chain chain = new X509Chain();
            chain.ChainPolicy = new X509ChainPolicy();
            // With NoCheck, building the chain does no revocation lookup for any element.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.Build(cert);

            List<X509Certificate2> chainCerts = new List<X509Certificate2>();
            foreach (X509ChainElement element in chain.ChainElements)
            {
                chainCerts.Add(element.Certificate);
            }

            byte[] chainBytes = CertificateOperations.CertificateChainToBytes(chainCerts.ToArray());
            File.WriteAllBytes(tempdir + "AmtCert.raw", chainBytes);
            CertificateOperations.CertToPemFile(cert, tempdir + "AmtCert.pem");
            CertificateOperations.PrivateKeyToPemFile(cert, tempdir + "AmtCert.key", null);
        }

        private static void CopyConfigurationServer(string tempdir)
        {
            // The ConfigServer folder sits next to the running program's executable.
            string installDir = new FileInfo(Assembly.GetEntryAssembly().Location).Directory.ToString() + "\\";
            foreach (string file in ConfigServerFiles)
            {
                try
                {
                    // File.Copy does not overwrite here; the earlier DeleteFiles leaves the target
                    // free, and any failure is ignored.
                    File.Copy(installDir + "ConfigServer\\" + file, tempdir + file);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Writes a batch file holding the same command followed by pause, then runs the server. On
        /// exit code 0 it deletes ConfigScripts and tempdir. On any other result the files, batch
        /// included, are left so the run can be repeated by hand.
        /// </summary>
        private static int RunConfigurationServer(string tempdir, string arguments, string batchName)
        {
            File.WriteAllText(tempdir + batchName, "\"" + tempdir + "ConfigurationServer.exe\" " + arguments + "\r\npause\r\n");
            int result = Run(tempdir + "ConfigurationServer.exe", arguments, tempdir);
            // Gives the exited process a moment before its files are deleted.
            Thread.Sleep(500);
            if (result == 0)
            {
                DeleteFiles(tempdir + "ConfigScripts");
                try
                {
                    // Directory.Delete without recursion succeeds only on an empty folder, which
                    // is why DeleteFiles runs first; failures are ignored.
                    Directory.Delete(tempdir + "ConfigScripts");
                }
                catch (Exception)
                {
                }
                DeleteFiles(tempdir);
                try
                {
                    Directory.Delete(tempdir);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        private static void DeleteFiles(string directory)
        {
            foreach (string file in Directory.GetFiles(directory, "*.*"))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns -1 when the executable is missing. Otherwise it polls every 100 ms until the
        /// process exits and returns the exit code. Standard input is redirected but never written.
        /// </summary>
        private static int Run(string fileName, string args, string workdir)
        {
            if (!File.Exists(fileName)) return -1;

            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, args);
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.WorkingDirectory = workdir;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            Process process = Process.Start(startInfo);
            process.StandardOutput.BaseStream.BeginRead(stdbuf, 0, stdbuf.Length, new AsyncCallback(OnEndStdoutRead), process);
            while (!process.HasExited) Thread.Sleep(100);
            return process.ExitCode;
        }

        /// <summary>
        /// Completes one asynchronous stdout read, and a failed EndRead counts as zero bytes. A
        /// positive count raises DebugOutput with the UTF-8 text and starts the next read; zero,
        /// which is end of stream, ends the chain.
        /// </summary>
        private static void OnEndStdoutRead(IAsyncResult r)
        {
            Process process = (Process)r.AsyncState;
            int count = 0;
            try
            {
                count = process.StandardOutput.BaseStream.EndRead(r);
            }
            catch (Exception)
            {
            }
            if (count > 0)
            {
                DebugOutputHandler handler = DebugOutput;
                if (handler != null) handler(Encoding.UTF8.GetString(stdbuf, 0, count));
                process.StandardOutput.BaseStream.BeginRead(stdbuf, 0, stdbuf.Length, new AsyncCallback(OnEndStdoutRead), process);
            }
        }

        private static string[] GetCertNames(string computerName, string domainName, IPAddress addr)
        {
            List<string> names = new List<string>();
            if (domainName != ToolkitDomain)
            {
                if (computerName != null)
                {
                    names.Add(computerName);
                    names.Add(computerName + "$iME");
                }
                if (computerName != null && domainName != null && domainName != "") names.Add(computerName + "." + domainName);
            }
            // IPAddress does not overload !=, so this compares references and excludes only the
            // static loopback instances themselves.
            if (addr != IPAddress.IPv6Loopback && addr != IPAddress.Loopback) names.Add(addr.ToString());
            return names.ToArray();
        }
    }
}
