namespace ManageabilityStack.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Seconds a remote-control call may take before it counts as failed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int HttpTimeout
        {
            get { return ((int)(this["HttpTimeout"])); }
            set { this["HttpTimeout"] = value; }
        }
    }
}
