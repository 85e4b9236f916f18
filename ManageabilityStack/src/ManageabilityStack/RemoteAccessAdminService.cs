namespace ManageabilityStack {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RemoteAccessAdminSoapBinding", Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
    public class RemoteAccessAdminService : SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EnumerateMpServersOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMpServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveMpServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMpServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMpServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumerateRemoteAccessPoliciesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRemoteAccessPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveRemoteAccessPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRemoteAccessPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRemoteAccessPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseRemoteAccessConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableUserInitiatedInterfaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInitiatedInterfaceConfigurationOperationCompleted;

        protected object[] Invoke(string methodName, object[] parameters) {
            bool succeeded = false;
            object[] retObj = null;
            ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, retObj); 
            try
            {
                retObj = base.Invoke(methodName, parameters);
                succeeded = true;
            }
            catch (System.Net.WebException)
            {
                ManageabilityStack.AmtDebugForm.LogEvent(this,ManageabilityStack.AmtDebugForm.EventType.CallWarning, methodName);
            }
            if (succeeded == false)
            {
                try
                {
                    retObj = base.Invoke(methodName, parameters);
                    succeeded = true;
                }
                catch (System.Net.WebException e)
                {
                    ManageabilityStack.AmtDebugForm.LogEvent(this,ManageabilityStack.AmtDebugForm.EventType.CallFailed, methodName);
                    ManageabilityStack.AmtDebugForm.LogException(this, e);
                }
            }
            if (succeeded == false)
            {
                retObj = base.Invoke(methodName, parameters);
            }
            
            ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, retObj);
            return retObj;
        }

        public RemoteAccessAdminService(string hostname)
        {
            Url = "http://" + hostname + "/RemoteAccessAdminService";
        }
        /// <remarks/>
        public event EnumerateMpServersCompletedEventHandler EnumerateMpServersCompleted;
        
        /// <remarks/>
        public event AddMpServerCompletedEventHandler AddMpServerCompleted;
        
        /// <remarks/>
        public event RemoveMpServerCompletedEventHandler RemoveMpServerCompleted;
        
        /// <remarks/>
        public event GetMpServerCompletedEventHandler GetMpServerCompleted;
        
        /// <remarks/>
        public event UpdateMpServerCompletedEventHandler UpdateMpServerCompleted;
        
        /// <remarks/>
        public event EnumerateRemoteAccessPoliciesCompletedEventHandler EnumerateRemoteAccessPoliciesCompleted;
        
        /// <remarks/>
        public event AddRemoteAccessPolicyCompletedEventHandler AddRemoteAccessPolicyCompleted;
        
        /// <remarks/>
        public event RemoveRemoteAccessPolicyCompletedEventHandler RemoveRemoteAccessPolicyCompleted;
        
        /// <remarks/>
        public event GetRemoteAccessPolicyCompletedEventHandler GetRemoteAccessPolicyCompleted;
        
        /// <remarks/>
        public event UpdateRemoteAccessPolicyCompletedEventHandler UpdateRemoteAccessPolicyCompleted;
        
        /// <remarks/>
        public event CloseRemoteAccessConnectionCompletedEventHandler CloseRemoteAccessConnectionCompleted;
        
        /// <remarks/>
        public event EnableUserInitiatedInterfaceCompletedEventHandler EnableUserInitiatedInterfaceCompleted;
        
        /// <remarks/>
        public event GetUserInitiatedInterfaceConfigurationCompletedEventHandler GetUserInitiatedInterfaceConfigurationCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/EnumerateMpSer" +
            "vers", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateMpServers([System.Xml.Serialization.XmlElementAttribute("Handles")] out uint[] Handles) {
            object[] results = this.Invoke("EnumerateMpServers", new object[0]);
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnumerateMpServers(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumerateMpServers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnumerateMpServers(System.IAsyncResult asyncResult, out uint[] Handles) {
            object[] results = this.EndInvoke(asyncResult);
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnumerateMpServersAsync() {
            this.EnumerateMpServersAsync(null);
        }
        
        /// <remarks/>
        public void EnumerateMpServersAsync(object userState) {
            if ((this.EnumerateMpServersOperationCompleted == null)) {
                this.EnumerateMpServersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateMpServersOperationCompleted);
            }
            this.InvokeAsync("EnumerateMpServers", new object[0], this.EnumerateMpServersOperationCompleted, userState);
        }
        
        private void OnEnumerateMpServersOperationCompleted(object arg) {
            if ((this.EnumerateMpServersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnumerateMpServersCompleted(this, new EnumerateMpServersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/AddMpServer", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AddMpServer(MpsAddressType Address, ushort Port, AuthType Authentication, out uint Handle) {
            object[] results = this.Invoke("AddMpServer", new object[] {
                        Address,
                        Port,
                        Authentication});
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddMpServer(MpsAddressType Address, ushort Port, AuthType Authentication, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddMpServer", new object[] {
                        Address,
                        Port,
                        Authentication}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndAddMpServer(System.IAsyncResult asyncResult, out uint Handle) {
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void AddMpServerAsync(MpsAddressType Address, ushort Port, AuthType Authentication) {
            this.AddMpServerAsync(Address, Port, Authentication, null);
        }
        
        /// <remarks/>
        public void AddMpServerAsync(MpsAddressType Address, ushort Port, AuthType Authentication, object userState) {
            if ((this.AddMpServerOperationCompleted == null)) {
                this.AddMpServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddMpServerOperationCompleted);
            }
            this.InvokeAsync("AddMpServer", new object[] {
                        Address,
                        Port,
                        Authentication}, this.AddMpServerOperationCompleted, userState);
        }
        
        private void OnAddMpServerOperationCompleted(object arg) {
            if ((this.AddMpServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddMpServerCompleted(this, new AddMpServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/RemoveMpServer", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint RemoveMpServer(uint Handle) {
            object[] results = this.Invoke("RemoveMpServer", new object[] {
                        Handle});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveMpServer(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveMpServer", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndRemoveMpServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveMpServerAsync(uint Handle) {
            this.RemoveMpServerAsync(Handle, null);
        }
        
        /// <remarks/>
        public void RemoveMpServerAsync(uint Handle, object userState) {
            if ((this.RemoveMpServerOperationCompleted == null)) {
                this.RemoveMpServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveMpServerOperationCompleted);
            }
            this.InvokeAsync("RemoveMpServer", new object[] {
                        Handle}, this.RemoveMpServerOperationCompleted, userState);
        }
        
        private void OnRemoveMpServerOperationCompleted(object arg) {
            if ((this.RemoveMpServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveMpServerCompleted(this, new RemoveMpServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/GetMpServer", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetMpServer(uint Handle, out MpsAddressType Address, out ushort Port, out AuthType Authentication) {
            object[] results = this.Invoke("GetMpServer", new object[] {
                        Handle});
            Address = ((MpsAddressType)(results[1]));
            Port = ((ushort)(results[2]));
            Authentication = ((AuthType)(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMpServer(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMpServer", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetMpServer(System.IAsyncResult asyncResult, out MpsAddressType Address, out ushort Port, out AuthType Authentication) {
            object[] results = this.EndInvoke(asyncResult);
            Address = ((MpsAddressType)(results[1]));
            Port = ((ushort)(results[2]));
            Authentication = ((AuthType)(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetMpServerAsync(uint Handle) {
            this.GetMpServerAsync(Handle, null);
        }
        
        /// <remarks/>
        public void GetMpServerAsync(uint Handle, object userState) {
            if ((this.GetMpServerOperationCompleted == null)) {
                this.GetMpServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMpServerOperationCompleted);
            }
            this.InvokeAsync("GetMpServer", new object[] {
                        Handle}, this.GetMpServerOperationCompleted, userState);
        }
        
        private void OnGetMpServerOperationCompleted(object arg) {
            if ((this.GetMpServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMpServerCompleted(this, new GetMpServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/UpdateMpServer", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint UpdateMpServer(uint Handle, MpsAddressType Address, ushort Port, AuthType Authentication) {
            object[] results = this.Invoke("UpdateMpServer", new object[] {
                        Handle,
                        Address,
                        Port,
                        Authentication});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateMpServer(uint Handle, MpsAddressType Address, ushort Port, AuthType Authentication, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateMpServer", new object[] {
                        Handle,
                        Address,
                        Port,
                        Authentication}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndUpdateMpServer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateMpServerAsync(uint Handle, MpsAddressType Address, ushort Port, AuthType Authentication) {
            this.UpdateMpServerAsync(Handle, Address, Port, Authentication, null);
        }
        
        /// <remarks/>
        public void UpdateMpServerAsync(uint Handle, MpsAddressType Address, ushort Port, AuthType Authentication, object userState) {
            if ((this.UpdateMpServerOperationCompleted == null)) {
                this.UpdateMpServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMpServerOperationCompleted);
            }
            this.InvokeAsync("UpdateMpServer", new object[] {
                        Handle,
                        Address,
                        Port,
                        Authentication}, this.UpdateMpServerOperationCompleted, userState);
        }
        
        private void OnUpdateMpServerOperationCompleted(object arg) {
            if ((this.UpdateMpServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMpServerCompleted(this, new UpdateMpServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/EnumerateRemot" +
            "eAccessPolicies", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateRemoteAccessPolicies([System.Xml.Serialization.XmlElementAttribute("Handles")] out uint[] Handles) {
            object[] results = this.Invoke("EnumerateRemoteAccessPolicies", new object[0]);
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnumerateRemoteAccessPolicies(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumerateRemoteAccessPolicies", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnumerateRemoteAccessPolicies(System.IAsyncResult asyncResult, out uint[] Handles) {
            object[] results = this.EndInvoke(asyncResult);
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnumerateRemoteAccessPoliciesAsync() {
            this.EnumerateRemoteAccessPoliciesAsync(null);
        }
        
        /// <remarks/>
        public void EnumerateRemoteAccessPoliciesAsync(object userState) {
            if ((this.EnumerateRemoteAccessPoliciesOperationCompleted == null)) {
                this.EnumerateRemoteAccessPoliciesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateRemoteAccessPoliciesOperationCompleted);
            }
            this.InvokeAsync("EnumerateRemoteAccessPolicies", new object[0], this.EnumerateRemoteAccessPoliciesOperationCompleted, userState);
        }
        
        private void OnEnumerateRemoteAccessPoliciesOperationCompleted(object arg) {
            if ((this.EnumerateRemoteAccessPoliciesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnumerateRemoteAccessPoliciesCompleted(this, new EnumerateRemoteAccessPoliciesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/AddRemoteAccess" +
            "Policy", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AddRemoteAccessPolicy(uint Trigger, uint TunnelLifeTime, [System.Xml.Serialization.XmlElementAttribute("MpsHandles")] uint[] MpsHandles, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ExtendedData, out uint Handle) {
            object[] results = this.Invoke("AddRemoteAccessPolicy", new object[] {
                        Trigger,
                        TunnelLifeTime,
                        MpsHandles,
                        ExtendedData});
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddRemoteAccessPolicy(uint Trigger, uint TunnelLifeTime, uint[] MpsHandles, byte[] ExtendedData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRemoteAccessPolicy", new object[] {
                        Trigger,
                        TunnelLifeTime,
                        MpsHandles,
                        ExtendedData}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndAddRemoteAccessPolicy(System.IAsyncResult asyncResult, out uint Handle) {
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void AddRemoteAccessPolicyAsync(uint Trigger, uint TunnelLifeTime, uint[] MpsHandles, byte[] ExtendedData) {
            this.AddRemoteAccessPolicyAsync(Trigger, TunnelLifeTime, MpsHandles, ExtendedData, null);
        }
        
        /// <remarks/>
        public void AddRemoteAccessPolicyAsync(uint Trigger, uint TunnelLifeTime, uint[] MpsHandles, byte[] ExtendedData, object userState) {
            if ((this.AddRemoteAccessPolicyOperationCompleted == null)) {
                this.AddRemoteAccessPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRemoteAccessPolicyOperationCompleted);
            }
            this.InvokeAsync("AddRemoteAccessPolicy", new object[] {
                        Trigger,
                        TunnelLifeTime,
                        MpsHandles,
                        ExtendedData}, this.AddRemoteAccessPolicyOperationCompleted, userState);
        }
        
        private void OnAddRemoteAccessPolicyOperationCompleted(object arg) {
            if ((this.AddRemoteAccessPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRemoteAccessPolicyCompleted(this, new AddRemoteAccessPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/RemoveRemoteAc" +
            "cessPolicy", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint RemoveRemoteAccessPolicy(uint Handle) {
            object[] results = this.Invoke("RemoveRemoteAccessPolicy", new object[] {
                        Handle});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveRemoteAccessPolicy(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveRemoteAccessPolicy", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndRemoveRemoteAccessPolicy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveRemoteAccessPolicyAsync(uint Handle) {
            this.RemoveRemoteAccessPolicyAsync(Handle, null);
        }
        
        /// <remarks/>
        public void RemoveRemoteAccessPolicyAsync(uint Handle, object userState) {
            if ((this.RemoveRemoteAccessPolicyOperationCompleted == null)) {
                this.RemoveRemoteAccessPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveRemoteAccessPolicyOperationCompleted);
            }
            this.InvokeAsync("RemoveRemoteAccessPolicy", new object[] {
                        Handle}, this.RemoveRemoteAccessPolicyOperationCompleted, userState);
        }
        
        private void OnRemoveRemoteAccessPolicyOperationCompleted(object arg) {
            if ((this.RemoveRemoteAccessPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveRemoteAccessPolicyCompleted(this, new RemoveRemoteAccessPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/GetRemoteAccess" +
            "Policy", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetRemoteAccessPolicy(uint PolicyHandle, out uint TunnelLifeTime, out uint Trigger, [System.Xml.Serialization.XmlElementAttribute("MpsHandles")] out uint[] MpsHandles, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] ExtendedData) {
            object[] results = this.Invoke("GetRemoteAccessPolicy", new object[] {
                        PolicyHandle});
            TunnelLifeTime = ((uint)(results[1]));
            Trigger = ((uint)(results[2]));
            MpsHandles = ((uint[])(results[3]));
            ExtendedData = ((byte[])(results[4]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRemoteAccessPolicy(uint PolicyHandle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRemoteAccessPolicy", new object[] {
                        PolicyHandle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetRemoteAccessPolicy(System.IAsyncResult asyncResult, out uint TunnelLifeTime, out uint Trigger, out uint[] MpsHandles, out byte[] ExtendedData) {
            object[] results = this.EndInvoke(asyncResult);
            TunnelLifeTime = ((uint)(results[1]));
            Trigger = ((uint)(results[2]));
            MpsHandles = ((uint[])(results[3]));
            ExtendedData = ((byte[])(results[4]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetRemoteAccessPolicyAsync(uint PolicyHandle) {
            this.GetRemoteAccessPolicyAsync(PolicyHandle, null);
        }
        
        /// <remarks/>
        public void GetRemoteAccessPolicyAsync(uint PolicyHandle, object userState) {
            if ((this.GetRemoteAccessPolicyOperationCompleted == null)) {
                this.GetRemoteAccessPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoteAccessPolicyOperationCompleted);
            }
            this.InvokeAsync("GetRemoteAccessPolicy", new object[] {
                        PolicyHandle}, this.GetRemoteAccessPolicyOperationCompleted, userState);
        }
        
        private void OnGetRemoteAccessPolicyOperationCompleted(object arg) {
            if ((this.GetRemoteAccessPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRemoteAccessPolicyCompleted(this, new GetRemoteAccessPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/UpdateRemoteAc" +
            "cessPolicy", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint UpdateRemoteAccessPolicy(uint PolicyHandle, uint TunnelLifeTime, [System.Xml.Serialization.XmlElementAttribute("MpsHandles")] uint[] MpsHandles, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ExtendedData) {
            object[] results = this.Invoke("UpdateRemoteAccessPolicy", new object[] {
                        PolicyHandle,
                        TunnelLifeTime,
                        MpsHandles,
                        ExtendedData});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateRemoteAccessPolicy(uint PolicyHandle, uint TunnelLifeTime, uint[] MpsHandles, byte[] ExtendedData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRemoteAccessPolicy", new object[] {
                        PolicyHandle,
                        TunnelLifeTime,
                        MpsHandles,
                        ExtendedData}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndUpdateRemoteAccessPolicy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateRemoteAccessPolicyAsync(uint PolicyHandle, uint TunnelLifeTime, uint[] MpsHandles, byte[] ExtendedData) {
            this.UpdateRemoteAccessPolicyAsync(PolicyHandle, TunnelLifeTime, MpsHandles, ExtendedData, null);
        }
        
        /// <remarks/>
        public void UpdateRemoteAccessPolicyAsync(uint PolicyHandle, uint TunnelLifeTime, uint[] MpsHandles, byte[] ExtendedData, object userState) {
            if ((this.UpdateRemoteAccessPolicyOperationCompleted == null)) {
                this.UpdateRemoteAccessPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRemoteAccessPolicyOperationCompleted);
            }
            this.InvokeAsync("UpdateRemoteAccessPolicy", new object[] {
                        PolicyHandle,
                        TunnelLifeTime,
                        MpsHandles,
                        ExtendedData}, this.UpdateRemoteAccessPolicyOperationCompleted, userState);
        }
        
        private void OnUpdateRemoteAccessPolicyOperationCompleted(object arg) {
            if ((this.UpdateRemoteAccessPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRemoteAccessPolicyCompleted(this, new UpdateRemoteAccessPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/CloseRemoteAcc" +
            "essConnection", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint CloseRemoteAccessConnection() {
            object[] results = this.Invoke("CloseRemoteAccessConnection", new object[0]);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCloseRemoteAccessConnection(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloseRemoteAccessConnection", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndCloseRemoteAccessConnection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void CloseRemoteAccessConnectionAsync() {
            this.CloseRemoteAccessConnectionAsync(null);
        }
        
        /// <remarks/>
        public void CloseRemoteAccessConnectionAsync(object userState) {
            if ((this.CloseRemoteAccessConnectionOperationCompleted == null)) {
                this.CloseRemoteAccessConnectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseRemoteAccessConnectionOperationCompleted);
            }
            this.InvokeAsync("CloseRemoteAccessConnection", new object[0], this.CloseRemoteAccessConnectionOperationCompleted, userState);
        }
        
        private void OnCloseRemoteAccessConnectionOperationCompleted(object arg) {
            if ((this.CloseRemoteAccessConnectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseRemoteAccessConnectionCompleted(this, new CloseRemoteAccessConnectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/EnableUserInit" +
            "iatedInterface", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnableUserInitiatedInterface(uint Source, bool IsEnabled) {
            object[] results = this.Invoke("EnableUserInitiatedInterface", new object[] {
                        Source,
                        IsEnabled});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableUserInitiatedInterface(uint Source, bool IsEnabled, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableUserInitiatedInterface", new object[] {
                        Source,
                        IsEnabled}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnableUserInitiatedInterface(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnableUserInitiatedInterfaceAsync(uint Source, bool IsEnabled) {
            this.EnableUserInitiatedInterfaceAsync(Source, IsEnabled, null);
        }
        
        /// <remarks/>
        public void EnableUserInitiatedInterfaceAsync(uint Source, bool IsEnabled, object userState) {
            if ((this.EnableUserInitiatedInterfaceOperationCompleted == null)) {
                this.EnableUserInitiatedInterfaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableUserInitiatedInterfaceOperationCompleted);
            }
            this.InvokeAsync("EnableUserInitiatedInterface", new object[] {
                        Source,
                        IsEnabled}, this.EnableUserInitiatedInterfaceOperationCompleted, userState);
        }
        
        private void OnEnableUserInitiatedInterfaceOperationCompleted(object arg) {
            if ((this.EnableUserInitiatedInterfaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnableUserInitiatedInterfaceCompleted(this, new EnableUserInitiatedInterfaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01/GetUserInitiat" +
            "edInterfaceConfiguration", RequestNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetUserInitiatedInterfaceConfiguration(uint Source, out bool IsEnabled) {
            object[] results = this.Invoke("GetUserInitiatedInterfaceConfiguration", new object[] {
                        Source});
            IsEnabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserInitiatedInterfaceConfiguration(uint Source, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInitiatedInterfaceConfiguration", new object[] {
                        Source}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetUserInitiatedInterfaceConfiguration(System.IAsyncResult asyncResult, out bool IsEnabled) {
            object[] results = this.EndInvoke(asyncResult);
            IsEnabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserInitiatedInterfaceConfigurationAsync(uint Source) {
            this.GetUserInitiatedInterfaceConfigurationAsync(Source, null);
        }
        
        /// <remarks/>
        public void GetUserInitiatedInterfaceConfigurationAsync(uint Source, object userState) {
            if ((this.GetUserInitiatedInterfaceConfigurationOperationCompleted == null)) {
                this.GetUserInitiatedInterfaceConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInitiatedInterfaceConfigurationOperationCompleted);
            }
            this.InvokeAsync("GetUserInitiatedInterfaceConfiguration", new object[] {
                        Source}, this.GetUserInitiatedInterfaceConfigurationOperationCompleted, userState);
        }
        
        private void OnGetUserInitiatedInterfaceConfigurationOperationCompleted(object arg) {
            if ((this.GetUserInitiatedInterfaceConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInitiatedInterfaceConfigurationCompleted(this, new GetUserInitiatedInterfaceConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
