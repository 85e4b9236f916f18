using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// The About box of the tools: product name, sub name, version, copyright and comments.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm(string product, string subName)
        {
            InitializeComponent();
            this.Text = Properties.Resources.About + " " + product;
            productLabel.Text = product;
            subNameLabel.Text = subName;
            versionLabel.Text = Properties.Resources.Version + " " + VersionString;
            copyrightLabel.Text = Properties.Resources.Copyright;
            commentsLabel.Text = Properties.Resources.AboutDialogComments;
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
        }

        /// <summary>
        /// "major.minor.build" of the running program (of this library when there is no program
        /// assembly, as in a test host).
        /// </summary>
        public static string VersionString
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                if (assembly == null) assembly = typeof(AboutForm).Assembly;
                Version v = assembly.GetName().Version;
                return v.Major + "." + v.Minor + "." + v.Build;
            }
        }

        /// <summary>
        /// Replaces a picture with the image file of that name beside the program, when there is
        /// one, so a distributor can put its own pictures in the panels.
        /// </summary>
        public static void RebrandImage(PictureBox pictureBox, string file)
        {
            string path = Path.Combine(Application.StartupPath, file);
            if (File.Exists(path)) pictureBox.Image = Image.FromFile(path);
        }

        /// <summary>
        /// No address of a news page is named anywhere in the tools, so nothing is opened.
        /// </summary>
        public static void GotoNews()
        {
        }

        /// <summary>
        /// No address of a downloads page is named anywhere in the tools, so nothing is opened.
        /// </summary>
        public static void GotoDownloads()
        {
        }
    }
}
