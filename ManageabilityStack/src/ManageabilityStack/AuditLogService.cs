namespace ManageabilityStack {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuditLogSoapBinding", Namespace="http://schemas.intel.com/platform/client/AuditLog/2008/01")]
    public class AuditLogService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SetAuditPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockAuditLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportAuditLogSignatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearAuditLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableAuditingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSigningKeyingMaterialOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAuditLogStoragePolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuditLogStoragePolicyOperationCompleted;

        protected object[] Invoke(System.String methodName, object[] parameters)
        {
            bool succeeded = false;
            object[] retResults = null;
            ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, retResults);
            try
            {
                retResults = base.Invoke(methodName, parameters);
                succeeded = true;
            }
            catch (System.Net.WebException)
            {
                ManageabilityStack.AmtDebugForm.LogEvent(this, ManageabilityStack.AmtDebugForm.EventType.CallWarning, methodName);
                
            }
            
            if (succeeded == false) 
            {
                try
                {
                    retResults = base.Invoke(methodName, parameters);
                    succeeded = true;
                }
                catch (System.Net.WebException e)
                {

                    ManageabilityStack.AmtDebugForm.LogEvent(this, ManageabilityStack.AmtDebugForm.EventType.CallFailed, methodName);
                    ManageabilityStack.AmtDebugForm.LogException(this, e);                    
                }
            }

            if (succeeded == false) 
            {
                retResults = base.Invoke(methodName, parameters);
            }

            ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, retResults);


            return retResults;
        }
        
        public AuditLogService(string hostname) {
            this.Url = "http://" + hostname + "/AuditLogService";
        }

        public event SetAuditPolicyCompletedEventHandler SetAuditPolicyCompleted;
        
        public event LockAuditLogCompletedEventHandler LockAuditLogCompleted;
        
        public event ExportAuditLogSignatureCompletedEventHandler ExportAuditLogSignatureCompleted;
        
        public event ClearAuditLogCompletedEventHandler ClearAuditLogCompleted;
        
        public event EnableAuditingCompletedEventHandler EnableAuditingCompleted;
        
        public event SetSigningKeyingMaterialCompletedEventHandler SetSigningKeyingMaterialCompleted;
        
        public event SetAuditLogStoragePolicyCompletedEventHandler SetAuditLogStoragePolicyCompleted;
        
        public event GetAuditLogStoragePolicyCompletedEventHandler GetAuditLogStoragePolicyCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/SetAuditPolicy", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 SetAuditPolicy(bool Enable, AuditPolicyType AuditPolicy) {
            object[] results = this.Invoke("SetAuditPolicy", new object[] {
                        Enable,
                        AuditPolicy});
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginSetAuditPolicy(bool Enable, AuditPolicyType AuditPolicy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetAuditPolicy", new object[] {
                        Enable,
                        AuditPolicy}, callback, asyncState);
        }
        
        public System.UInt32 EndSetAuditPolicy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.UInt32)(results[0]));
        }
        
        public void SetAuditPolicyAsync(bool Enable, AuditPolicyType AuditPolicy) {
            this.SetAuditPolicyAsync(Enable, AuditPolicy, null);
        }
        
        public void SetAuditPolicyAsync(bool Enable, AuditPolicyType AuditPolicy, object userState) {
            if ((this.SetAuditPolicyOperationCompleted == null)) {
                this.SetAuditPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAuditPolicyOperationCompleted);
            }
            this.InvokeAsync("SetAuditPolicy", new object[] {
                        Enable,
                        AuditPolicy}, this.SetAuditPolicyOperationCompleted, userState);
        }
        
        private void OnSetAuditPolicyOperationCompleted(object arg) {
            if ((this.SetAuditPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAuditPolicyCompleted(this, new SetAuditPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/LockAuditLog", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 LockAuditLog(System.UInt32 LockTimeoutInSeconds, [System.Xml.Serialization.XmlIgnoreAttribute()] bool LockTimeoutInSecondsSpecified, System.UInt32 Flag, ref System.UInt32 Handle, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool HandleSpecified) {
            object[] results = this.Invoke("LockAuditLog", new object[] {
                        LockTimeoutInSeconds,
                        LockTimeoutInSecondsSpecified,
                        Flag,
                        Handle,
                        HandleSpecified});
            Handle = ((System.UInt32)(results[1]));
            HandleSpecified = ((bool)(results[2]));
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginLockAuditLog(System.UInt32 LockTimeoutInSeconds, bool LockTimeoutInSecondsSpecified, System.UInt32 Flag, System.UInt32 Handle, bool HandleSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LockAuditLog", new object[] {
                        LockTimeoutInSeconds,
                        LockTimeoutInSecondsSpecified,
                        Flag,
                        Handle,
                        HandleSpecified}, callback, asyncState);
        }
        
        public System.UInt32 EndLockAuditLog(System.IAsyncResult asyncResult, out System.UInt32 Handle, out bool HandleSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((System.UInt32)(results[1]));
            HandleSpecified = ((bool)(results[2]));
            return ((System.UInt32)(results[0]));
        }
        
        public void LockAuditLogAsync(System.UInt32 LockTimeoutInSeconds, bool LockTimeoutInSecondsSpecified, System.UInt32 Flag, System.UInt32 Handle, bool HandleSpecified) {
            this.LockAuditLogAsync(LockTimeoutInSeconds, LockTimeoutInSecondsSpecified, Flag, Handle, HandleSpecified, null);
        }
        
        public void LockAuditLogAsync(System.UInt32 LockTimeoutInSeconds, bool LockTimeoutInSecondsSpecified, System.UInt32 Flag, System.UInt32 Handle, bool HandleSpecified, object userState) {
            if ((this.LockAuditLogOperationCompleted == null)) {
                this.LockAuditLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockAuditLogOperationCompleted);
            }
            this.InvokeAsync("LockAuditLog", new object[] {
                        LockTimeoutInSeconds,
                        LockTimeoutInSecondsSpecified,
                        Flag,
                        Handle,
                        HandleSpecified}, this.LockAuditLogOperationCompleted, userState);
        }
        
        private void OnLockAuditLogOperationCompleted(object arg) {
            if ((this.LockAuditLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LockAuditLogCompleted(this, new LockAuditLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/ExportAuditLogSignature", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 ExportAuditLogSignature(System.UInt32 SigningMechanism, out AuditSignatureType AuditSignature) {
            object[] results = this.Invoke("ExportAuditLogSignature", new object[] {
                        SigningMechanism});
            AuditSignature = ((AuditSignatureType)(results[1]));
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginExportAuditLogSignature(System.UInt32 SigningMechanism, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExportAuditLogSignature", new object[] {
                        SigningMechanism}, callback, asyncState);
        }
        
        public System.UInt32 EndExportAuditLogSignature(System.IAsyncResult asyncResult, out AuditSignatureType AuditSignature) {
            object[] results = this.EndInvoke(asyncResult);
            AuditSignature = ((AuditSignatureType)(results[1]));
            return ((System.UInt32)(results[0]));
        }
        
        public void ExportAuditLogSignatureAsync(System.UInt32 SigningMechanism) {
            this.ExportAuditLogSignatureAsync(SigningMechanism, null);
        }
        
        public void ExportAuditLogSignatureAsync(System.UInt32 SigningMechanism, object userState) {
            if ((this.ExportAuditLogSignatureOperationCompleted == null)) {
                this.ExportAuditLogSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportAuditLogSignatureOperationCompleted);
            }
            this.InvokeAsync("ExportAuditLogSignature", new object[] {
                        SigningMechanism}, this.ExportAuditLogSignatureOperationCompleted, userState);
        }
        
        private void OnExportAuditLogSignatureOperationCompleted(object arg) {
            if ((this.ExportAuditLogSignatureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportAuditLogSignatureCompleted(this, new ExportAuditLogSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/ClearAuditLog", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 ClearAuditLog() {
            object[] results = this.Invoke("ClearAuditLog", new object[0]);
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginClearAuditLog(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearAuditLog", new object[0], callback, asyncState);
        }
        
        public System.UInt32 EndClearAuditLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.UInt32)(results[0]));
        }
        
        public void ClearAuditLogAsync() {
            this.ClearAuditLogAsync(null);
        }
        
        public void ClearAuditLogAsync(object userState) {
            if ((this.ClearAuditLogOperationCompleted == null)) {
                this.ClearAuditLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearAuditLogOperationCompleted);
            }
            this.InvokeAsync("ClearAuditLog", new object[0], this.ClearAuditLogOperationCompleted, userState);
        }
        
        private void OnClearAuditLogOperationCompleted(object arg) {
            if ((this.ClearAuditLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearAuditLogCompleted(this, new ClearAuditLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/EnableAuditing", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 EnableAuditing(bool Enable) {
            object[] results = this.Invoke("EnableAuditing", new object[] {
                        Enable});
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginEnableAuditing(bool Enable, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableAuditing", new object[] {
                        Enable}, callback, asyncState);
        }
        
        public System.UInt32 EndEnableAuditing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.UInt32)(results[0]));
        }
        
        public void EnableAuditingAsync(bool Enable) {
            this.EnableAuditingAsync(Enable, null);
        }
        
        public void EnableAuditingAsync(bool Enable, object userState) {
            if ((this.EnableAuditingOperationCompleted == null)) {
                this.EnableAuditingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableAuditingOperationCompleted);
            }
            this.InvokeAsync("EnableAuditing", new object[] {
                        Enable}, this.EnableAuditingOperationCompleted, userState);
        }
        
        private void OnEnableAuditingOperationCompleted(object arg) {
            if ((this.EnableAuditingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnableAuditingCompleted(this, new EnableAuditingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/SetSigningKeyingMaterial", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 SetSigningKeyingMaterial(AuditKeyingMaterialType KeyAndCert) {
            object[] results = this.Invoke("SetSigningKeyingMaterial", new object[] {
                        KeyAndCert});
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginSetSigningKeyingMaterial(AuditKeyingMaterialType KeyAndCert, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSigningKeyingMaterial", new object[] {
                        KeyAndCert}, callback, asyncState);
        }
        
        public System.UInt32 EndSetSigningKeyingMaterial(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.UInt32)(results[0]));
        }
        
        public void SetSigningKeyingMaterialAsync(AuditKeyingMaterialType KeyAndCert) {
            this.SetSigningKeyingMaterialAsync(KeyAndCert, null);
        }
        
        public void SetSigningKeyingMaterialAsync(AuditKeyingMaterialType KeyAndCert, object userState) {
            if ((this.SetSigningKeyingMaterialOperationCompleted == null)) {
                this.SetSigningKeyingMaterialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSigningKeyingMaterialOperationCompleted);
            }
            this.InvokeAsync("SetSigningKeyingMaterial", new object[] {
                        KeyAndCert}, this.SetSigningKeyingMaterialOperationCompleted, userState);
        }
        
        private void OnSetSigningKeyingMaterialOperationCompleted(object arg) {
            if ((this.SetSigningKeyingMaterialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSigningKeyingMaterialCompleted(this, new SetSigningKeyingMaterialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/SetAuditLogStoragePolicy", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 SetAuditLogStoragePolicy(System.UInt32 StoragePolicy, System.UInt32 DaysToKeep, [System.Xml.Serialization.XmlIgnoreAttribute()] bool DaysToKeepSpecified) {
            object[] results = this.Invoke("SetAuditLogStoragePolicy", new object[] {
                        StoragePolicy,
                        DaysToKeep,
                        DaysToKeepSpecified});
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginSetAuditLogStoragePolicy(System.UInt32 StoragePolicy, System.UInt32 DaysToKeep, bool DaysToKeepSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetAuditLogStoragePolicy", new object[] {
                        StoragePolicy,
                        DaysToKeep,
                        DaysToKeepSpecified}, callback, asyncState);
        }
        
        public System.UInt32 EndSetAuditLogStoragePolicy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.UInt32)(results[0]));
        }
        
        public void SetAuditLogStoragePolicyAsync(System.UInt32 StoragePolicy, System.UInt32 DaysToKeep, bool DaysToKeepSpecified) {
            this.SetAuditLogStoragePolicyAsync(StoragePolicy, DaysToKeep, DaysToKeepSpecified, null);
        }
        
        public void SetAuditLogStoragePolicyAsync(System.UInt32 StoragePolicy, System.UInt32 DaysToKeep, bool DaysToKeepSpecified, object userState) {
            if ((this.SetAuditLogStoragePolicyOperationCompleted == null)) {
                this.SetAuditLogStoragePolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAuditLogStoragePolicyOperationCompleted);
            }
            this.InvokeAsync("SetAuditLogStoragePolicy", new object[] {
                        StoragePolicy,
                        DaysToKeep,
                        DaysToKeepSpecified}, this.SetAuditLogStoragePolicyOperationCompleted, userState);
        }
        
        private void OnSetAuditLogStoragePolicyOperationCompleted(object arg) {
            if ((this.SetAuditLogStoragePolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAuditLogStoragePolicyCompleted(this, new SetAuditLogStoragePolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AuditLog/2008/01/GetAuditLogStoragePolicy", RequestNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/AuditLog/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public System.UInt32 GetAuditLogStoragePolicy(out System.UInt32 StoragePolicy, out System.UInt32 DaysToKeep, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DaysToKeepSpecified) {
            object[] results = this.Invoke("GetAuditLogStoragePolicy", new object[0]);
            StoragePolicy = ((System.UInt32)(results[1]));
            DaysToKeep = ((System.UInt32)(results[2]));
            DaysToKeepSpecified = ((bool)(results[3]));
            return ((System.UInt32)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAuditLogStoragePolicy(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuditLogStoragePolicy", new object[0], callback, asyncState);
        }
        
        public System.UInt32 EndGetAuditLogStoragePolicy(System.IAsyncResult asyncResult, out System.UInt32 StoragePolicy, out System.UInt32 DaysToKeep, out bool DaysToKeepSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            StoragePolicy = ((System.UInt32)(results[1]));
            DaysToKeep = ((System.UInt32)(results[2]));
            DaysToKeepSpecified = ((bool)(results[3]));
            return ((System.UInt32)(results[0]));
        }
        
        public void GetAuditLogStoragePolicyAsync() {
            this.GetAuditLogStoragePolicyAsync(null);
        }
        
        public void GetAuditLogStoragePolicyAsync(object userState) {
            if ((this.GetAuditLogStoragePolicyOperationCompleted == null)) {
                this.GetAuditLogStoragePolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuditLogStoragePolicyOperationCompleted);
            }
            this.InvokeAsync("GetAuditLogStoragePolicy", new object[0], this.GetAuditLogStoragePolicyOperationCompleted, userState);
        }
        
        private void OnGetAuditLogStoragePolicyOperationCompleted(object arg) {
            if ((this.GetAuditLogStoragePolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuditLogStoragePolicyCompleted(this, new GetAuditLogStoragePolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AuditLog/2008/01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuditPolicyType {
        
        private ushort auditedAppIDField;
        
        private ushort eventIdField;
        
        private uint flagField;
        
        private bool flagFieldSpecified;
        
        public ushort AuditedAppID {
            get {
                return this.auditedAppIDField;
            }
            set {
                this.auditedAppIDField = value;
            }
        }
        
        public ushort EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        public uint Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlagSpecified {
            get {
                return this.flagFieldSpecified;
            }
            set {
                this.flagFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AuditLog/2008/01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuditKeyingMaterialType {
        
        private uint signatureMechanismField;
        
        private KeyPairType signingKeyField;
        
        private ushort[] lengthOfCertificatesField;

        private byte[] certificatesField;
        
        public uint SignatureMechanism {
            get {
                return this.signatureMechanismField;
            }
            set {
                this.signatureMechanismField = value;
            }
        }
        
        public KeyPairType SigningKey {
            get {
                return this.signingKeyField;
            }
            set {
                this.signingKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LengthOfCertificates")]
        public ushort[] LengthOfCertificates {
            get {
                return this.lengthOfCertificatesField;
            }
            set {
                this.lengthOfCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Certificates {
            get {
                return this.certificatesField;
            }
            set {
                this.certificatesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AuditLog/2008/01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuditSignatureType {
        
        private uint totalRecordCountField;
        
        private uint startLogTimeField;
        
        private uint endLogTimeField;
        
        private uint generationTimeField;

        private byte[] uUIDField;
        
        private string fQDNField;
        
        private uint signatureMechanismField;

        private byte[] signatureField;
        
        private ushort[] lengthOfCertificatesField;

        private byte[] certificatesField;
        
        public uint TotalRecordCount {
            get {
                return this.totalRecordCountField;
            }
            set {
                this.totalRecordCountField = value;
            }
        }
        
        public uint StartLogTime {
            get {
                return this.startLogTimeField;
            }
            set {
                this.startLogTimeField = value;
            }
        }
        
        public uint EndLogTime {
            get {
                return this.endLogTimeField;
            }
            set {
                this.endLogTimeField = value;
            }
        }
        
        public uint GenerationTime {
            get {
                return this.generationTimeField;
            }
            set {
                this.generationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("Byte", Namespace="http://schemas.intel.com/platform/client/Common/2006/01", IsNullable=false)]
        public byte[] UUID {
            get {
                return this.uUIDField;
            }
            set {
                this.uUIDField = value;
            }
        }
        
        public string FQDN {
            get {
                return this.fQDNField;
            }
            set {
                this.fQDNField = value;
            }
        }
        
        public uint SignatureMechanism {
            get {
                return this.signatureMechanismField;
            }
            set {
                this.signatureMechanismField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LengthOfCertificates")]
        public ushort[] LengthOfCertificates {
            get {
                return this.lengthOfCertificatesField;
            }
            set {
                this.lengthOfCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Certificates {
            get {
                return this.certificatesField;
            }
            set {
                this.certificatesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SetAuditPolicyCompletedEventHandler(object sender, SetAuditPolicyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetAuditPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetAuditPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void LockAuditLogCompletedEventHandler(object sender, LockAuditLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LockAuditLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LockAuditLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
        
        public uint Handle {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[1]));
            }
        }
        
        public bool HandleSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void ExportAuditLogSignatureCompletedEventHandler(object sender, ExportAuditLogSignatureCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExportAuditLogSignatureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExportAuditLogSignatureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
        
        public AuditSignatureType AuditSignature {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuditSignatureType)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void ClearAuditLogCompletedEventHandler(object sender, ClearAuditLogCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClearAuditLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ClearAuditLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void EnableAuditingCompletedEventHandler(object sender, EnableAuditingCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnableAuditingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EnableAuditingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void SetSigningKeyingMaterialCompletedEventHandler(object sender, SetSigningKeyingMaterialCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetSigningKeyingMaterialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetSigningKeyingMaterialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetAuditLogStoragePolicyCompletedEventHandler(object sender, SetAuditLogStoragePolicyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetAuditLogStoragePolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SetAuditLogStoragePolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetAuditLogStoragePolicyCompletedEventHandler(object sender, GetAuditLogStoragePolicyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAuditLogStoragePolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAuditLogStoragePolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public System.UInt32 StoragePolicy { get { this.RaiseExceptionIfNecessary(); return ((System.UInt32)(this.results[1])); } }
        public System.UInt32 DaysToKeep { get { this.RaiseExceptionIfNecessary(); return ((System.UInt32)(this.results[2])); } }
        public bool DaysToKeepSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }
    }
}
