// Data types, delegates and event arguments of RemoteAccessAdminService, in the generated
// style of the present clients.
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public partial class MpsAddressType {
    [XmlElement("String", typeof(string))]
    [XmlElement("IpAddress", typeof(IpAddressType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public partial class IpAddressType {
    public NodeAddressType Ip;
    public string CN;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public partial class NodeAddressType {
    [XmlElement("IPv4Address", typeof(string))]
    [XmlElement("IPv6Address", typeof(string))]
    [XmlChoiceIdentifier("ItemElementName")]
    public string Item;
    [XmlIgnore] public EventItemChoiceType ItemElementName;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public enum EventItemChoiceType {
    IPv4Address,
    IPv6Address,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public partial class AuthType {
    [XmlElement("UserNamePwd", typeof(UserNamePwdType))]
    [XmlElement("MutualAuth", typeof(MutualAuthType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public partial class UserNamePwdType {
    public string UserName;
    public string Password;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
public partial class MutualAuthType {
    public uint TlsCertHandle;
}

namespace ManageabilityStack {
    
    public delegate void EnumerateMpServersCompletedEventHandler(object sender, EnumerateMpServersCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnumerateMpServersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EnumerateMpServersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint[] Handles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[1])); } }
    }
    
    public delegate void AddMpServerCompletedEventHandler(object sender, AddMpServerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddMpServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddMpServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
    }
    
    public delegate void RemoveMpServerCompletedEventHandler(object sender, RemoveMpServerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RemoveMpServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RemoveMpServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    public delegate void GetMpServerCompletedEventHandler(object sender, GetMpServerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetMpServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMpServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public MpsAddressType Address { get { this.RaiseExceptionIfNecessary(); return ((MpsAddressType)(this.results[1])); } }
        public ushort Port { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[2])); } }
        public AuthType Authentication { get { this.RaiseExceptionIfNecessary(); return ((AuthType)(this.results[3])); } }
    }
    
    public delegate void UpdateMpServerCompletedEventHandler(object sender, UpdateMpServerCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateMpServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateMpServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    public delegate void EnumerateRemoteAccessPoliciesCompletedEventHandler(object sender, EnumerateRemoteAccessPoliciesCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnumerateRemoteAccessPoliciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EnumerateRemoteAccessPoliciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint[] Handles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[1])); } }
    }
    
    public delegate void AddRemoteAccessPolicyCompletedEventHandler(object sender, AddRemoteAccessPolicyCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddRemoteAccessPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddRemoteAccessPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
    }
    
    public delegate void RemoveRemoteAccessPolicyCompletedEventHandler(object sender, RemoveRemoteAccessPolicyCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RemoveRemoteAccessPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RemoveRemoteAccessPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    public delegate void GetRemoteAccessPolicyCompletedEventHandler(object sender, GetRemoteAccessPolicyCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetRemoteAccessPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRemoteAccessPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint TunnelLifeTime { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
        public uint Trigger { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[2])); } }
        public uint[] MpsHandles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[3])); } }
        public byte[] ExtendedData { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[4])); } }
    }
    
    public delegate void UpdateRemoteAccessPolicyCompletedEventHandler(object sender, UpdateRemoteAccessPolicyCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateRemoteAccessPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateRemoteAccessPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    public delegate void CloseRemoteAccessConnectionCompletedEventHandler(object sender, CloseRemoteAccessConnectionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CloseRemoteAccessConnectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CloseRemoteAccessConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    public delegate void EnableUserInitiatedInterfaceCompletedEventHandler(object sender, EnableUserInitiatedInterfaceCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnableUserInitiatedInterfaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EnableUserInitiatedInterfaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    public delegate void GetUserInitiatedInterfaceConfigurationCompletedEventHandler(object sender, GetUserInitiatedInterfaceConfigurationCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetUserInitiatedInterfaceConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserInitiatedInterfaceConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public bool IsEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
}
