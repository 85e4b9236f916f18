namespace ManageabilityOutpostServiceControlPanelTool.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ManageabilityOutpostServiceControlPanelTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddedWatchdogLog {
            get {
                return ResourceManager.GetString("AddedWatchdogLog", resourceCulture);
            }
        }
        
        internal static string Allow {
            get {
                return ResourceManager.GetString("Allow", resourceCulture);
            }
        }
        
        internal static string ApplicationException {
            get {
                return ResourceManager.GetString("ApplicationException", resourceCulture);
            }
        }
        
        internal static string ClearEventLogQ {
            get {
                return ResourceManager.GetString("ClearEventLogQ", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Computer24 {
            get {
                object obj = ResourceManager.GetObject("Computer24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ConnectionErrorTitle {
            get {
                return ResourceManager.GetString("ConnectionErrorTitle", resourceCulture);
            }
        }
        
        internal static string Deny {
            get {
                return ResourceManager.GetString("Deny", resourceCulture);
            }
        }
        
        internal static string DisableSerialAgentFailed {
            get {
                return ResourceManager.GetString("DisableSerialAgentFailed", resourceCulture);
            }
        }
        
        internal static string EnableSerialAgentFailed {
            get {
                return ResourceManager.GetString("EnableSerialAgentFailed", resourceCulture);
            }
        }
        
        internal static string EventLogTitle {
            get {
                return ResourceManager.GetString("EventLogTitle", resourceCulture);
            }
        }
        
        internal static string ExceptionLoggedIntoFile {
            get {
                return ResourceManager.GetString("ExceptionLoggedIntoFile", resourceCulture);
            }
        }
        
        internal static string LocalAmtConnectionFailed {
            get {
                return ResourceManager.GetString("LocalAmtConnectionFailed", resourceCulture);
            }
        }
        
        internal static string LocalAmtDisconnectFailed {
            get {
                return ResourceManager.GetString("LocalAmtDisconnectFailed", resourceCulture);
            }
        }
        
        internal static string ModifiedWatchdogLog {
            get {
                return ResourceManager.GetString("ModifiedWatchdogLog", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        internal static string ProductSubName {
            get {
                return ResourceManager.GetString("ProductSubName", resourceCulture);
            }
        }
        
        internal static string Program_MsgBox_0 {
            get {
                return ResourceManager.GetString("Program_MsgBox_0", resourceCulture);
            }
        }
        
        internal static string Program_MsgBox_1 {
            get {
                return ResourceManager.GetString("Program_MsgBox_1", resourceCulture);
            }
        }
        
        internal static string RemovedWatchdogLog {
            get {
                return ResourceManager.GetString("RemovedWatchdogLog", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedWatchdogQ {
            get {
                return ResourceManager.GetString("RemoveSelectedWatchdogQ", resourceCulture);
            }
        }
        
        internal static string SerialAgentErrorTitle {
            get {
                return ResourceManager.GetString("SerialAgentErrorTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Service241 {
            get {
                object obj = ResourceManager.GetObject("Service241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Service242 {
            get {
                object obj = ResourceManager.GetObject("Service242", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StartDebugOutpost {
            get {
                return ResourceManager.GetString("StartDebugOutpost", resourceCulture);
            }
        }
        
        internal static string StatusConnected {
            get {
                return ResourceManager.GetString("StatusConnected", resourceCulture);
            }
        }
        
        internal static string StatusInstalled {
            get {
                return ResourceManager.GetString("StatusInstalled", resourceCulture);
            }
        }
        
        internal static string StatusNotConnected {
            get {
                return ResourceManager.GetString("StatusNotConnected", resourceCulture);
            }
        }
        
        internal static string StatusNotInstalled {
            get {
                return ResourceManager.GetString("StatusNotInstalled", resourceCulture);
            }
        }
        
        internal static string StatusNotRunning {
            get {
                return ResourceManager.GetString("StatusNotRunning", resourceCulture);
            }
        }
        
        internal static string StatusRunning {
            get {
                return ResourceManager.GetString("StatusRunning", resourceCulture);
            }
        }
        
        internal static string StopDebugOutpost {
            get {
                return ResourceManager.GetString("StopDebugOutpost", resourceCulture);
            }
        }
        
        internal static string Watchdog {
            get {
                return ResourceManager.GetString("Watchdog", resourceCulture);
            }
        }
    }
}
