namespace ManageabilityMonitorTool.Properties
{
    /// <summary>
    /// Strongly-typed access to the strings of Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new global::System.Resources.ResourceManager("ManageabilityMonitorTool.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Computer Management.
        /// </summary>
        internal static string ComputerManagement
        {
            get { return ResourceManager.GetString("ComputerManagement", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Computers.xml.
        /// </summary>
        internal static string DefaultComputerXmlFilename
        {
            get { return ResourceManager.GetString("DefaultComputerXmlFilename", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Changing the language restarts the window. Change the language now?.
        /// </summary>
        internal static string LanguagesChanging
        {
            get { return ResourceManager.GetString("LanguagesChanging", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Languages.
        /// </summary>
        internal static string LanguagesTitle
        {
            get { return ResourceManager.GetString("LanguagesTitle", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The saved list of computers could not be read. It has been removed and the list starts empty..
        /// </summary>
        internal static string MainForm_Reg_ErrStr
        {
            get { return ResourceManager.GetString("MainForm_Reg_ErrStr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Registry Settings.
        /// </summary>
        internal static string MainForm_RegSetting
        {
            get { return ResourceManager.GetString("MainForm_RegSetting", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manageability Monitor Tool is already running..
        /// </summary>
        internal static string OnceInstanceError
        {
            get { return ResourceManager.GetString("OnceInstanceError", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open Computer List.
        /// </summary>
        internal static string OpenIntelAmtComputer
        {
            get { return ResourceManager.GetString("OpenIntelAmtComputer", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manageability Monitor Tool.
        /// </summary>
        internal static string ProductName
        {
            get { return ResourceManager.GetString("ProductName", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Power state timeline of managed computers.
        /// </summary>
        internal static string ProductSubName
        {
            get { return ResourceManager.GetString("ProductSubName", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to This tool cannot read its user settings in the registry and cannot run..
        /// </summary>
        internal static string Program_MsgBox_0
        {
            get { return ResourceManager.GetString("Program_MsgBox_0", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Registry Access.
        /// </summary>
        internal static string Program_MsgBox_1
        {
            get { return ResourceManager.GetString("Program_MsgBox_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove the selected computer(s)?.
        /// </summary>
        internal static string RemoveSelectedComputersQ
        {
            get { return ResourceManager.GetString("RemoveSelectedComputersQ", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Computer List.
        /// </summary>
        internal static string SaveIntelAmtComputersTitle
        {
            get { return ResourceManager.GetString("SaveIntelAmtComputersTitle", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to xml.
        /// </summary>
        internal static string XmlFileExtension
        {
            get { return ResourceManager.GetString("XmlFileExtension", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to XML Files (*.xml)|*.xml.
        /// </summary>
        internal static string XmlFilter
        {
            get { return ResourceManager.GetString("XmlFilter", resourceCulture); }
        }
    }
}
