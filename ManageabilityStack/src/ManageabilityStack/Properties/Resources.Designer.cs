namespace ManageabilityStack.Properties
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
                if (resourceMan == null) resourceMan = new global::System.Resources.ResourceManager("ManageabilityStack.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string HW_BIOS_ToString
        {
            get { return ResourceManager.GetString("HW_BIOS_ToString", resourceCulture); }
        }

        internal static string HW_CS_ToString_0
        {
            get { return ResourceManager.GetString("HW_CS_ToString_0", resourceCulture); }
        }

        internal static string HW_CS_ToString_1
        {
            get { return ResourceManager.GetString("HW_CS_ToString_1", resourceCulture); }
        }

        internal static string HW_BB_ToString
        {
            get { return ResourceManager.GetString("HW_BB_ToString", resourceCulture); }
        }

        internal static string HW_Processor_ToString
        {
            get { return ResourceManager.GetString("HW_Processor_ToString", resourceCulture); }
        }

        internal static string CircuitBreakerAllRecPac
        {
            get { return ResourceManager.GetString("CircuitBreakerAllRecPac", resourceCulture); }
        }

        internal static string CircuitBreakerAllSentPac
        {
            get { return ResourceManager.GetString("CircuitBreakerAllSentPac", resourceCulture); }
        }

        internal static string CircuitBreakerSpoofedPac
        {
            get { return ResourceManager.GetString("CircuitBreakerSpoofedPac", resourceCulture); }
        }

        internal static string CircuitBreakerNotPre
        {
            get { return ResourceManager.GetString("CircuitBreakerNotPre", resourceCulture); }
        }

        internal static string Discovery_DiscoveryEvent
        {
            get { return ResourceManager.GetString("Discovery_DiscoveryEvent", resourceCulture); }
        }

        internal static string WiredInterface
        {
            get { return ResourceManager.GetString("WiredInterface", resourceCulture); }
        }

        internal static string ManageabilityOutpostToolWatchdogName
        {
            get { return ResourceManager.GetString("ManageabilityOutpostToolWatchdogName", resourceCulture); }
        }

        internal static string NotificationWatchdogName
        {
            get { return ResourceManager.GetString("NotificationWatchdogName", resourceCulture); }
        }

        internal static string WatchdogTransitState_ANY
        {
            get { return ResourceManager.GetString("WatchdogTransitState_ANY", resourceCulture); }
        }

        internal static string WatchdogTransitState_NOTSTARTED
        {
            get { return ResourceManager.GetString("WatchdogTransitState_NOTSTARTED", resourceCulture); }
        }

        internal static string WatchdogTransitState_STOPPED
        {
            get { return ResourceManager.GetString("WatchdogTransitState_STOPPED", resourceCulture); }
        }

        internal static string WatchdogTransitState_RUNNING
        {
            get { return ResourceManager.GetString("WatchdogTransitState_RUNNING", resourceCulture); }
        }

        internal static string WatchdogTransitState_EXPIRED
        {
            get { return ResourceManager.GetString("WatchdogTransitState_EXPIRED", resourceCulture); }
        }

        internal static string WatchdogTransitState_SUSPENDED
        {
            get { return ResourceManager.GetString("WatchdogTransitState_SUSPENDED", resourceCulture); }
        }

        internal static string CallFailedStatus
        {
            get { return ResourceManager.GetString("CallFailedStatus", resourceCulture); }
        }

        internal static string FileError
        {
            get { return ResourceManager.GetString("FileError", resourceCulture); }
        }
    }
}
