/*
 * Declares private delegate signatures for MainForm: one for hello-server messages, one for adding
 * a computer, one for a tree-view refresh and one for a string. It also declares an enum listing
 * the form's list-view panels.
 */
namespace ManageabilityDirectorTool
{
    using ManageabilityControls;
    using ManageabilityStack;
    using Microsoft.Win32;
    using System.CodeDom.Compiler;
    using System.Net.NetworkInformation;
    using System.Reflection.Emit;
    using System.Resources;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        private delegate void HelloServerSinkhandler(AmtHelloServer sender, AmtHelloServer.AmtHello msg);

        /// <summary>
        /// Each member names one panel layout; the declared order gives the values, starting at 0.
        /// </summary>
        private enum ListViewPanels
        {
            Discovery,
            ComputerGroup,
            Connection,
            ProvisioningServer,
            RemoteConfiguration,
            OneTouch,
            Certificates,
            SecuritySettings,
            SecurityProfile,
            SecurityProfiles,
            RemoteConfigurationSettings
        }

        private delegate void SafeAddComputerHandler(AmtSystem computer);

        private delegate void SafeRefreshUiHandler(object sender, TreeViewEventArgs args);

        private delegate void StringHandler(string message);
    }
}
