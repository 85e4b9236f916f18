/*
 * A SOAP client proxy built on SoapHttpClientProtocol that calls the security administration
 * operations of a remote endpoint. Every operation has a synchronous method that calls Invoke, and
 * most also have a Begin/End pair over BeginInvoke and EndInvoke plus event-style Async overloads
 * over InvokeAsync. For the event style, each operation keeps a SendOrPostCallback field that is
 * created on first use and sends completion into a private handler, which raises the matching
 * Completed event. Each call returns the service's StatusCode from slot 0 of the results array,
 * and any out value comes from slot 1.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

    /// <remarks/>
    public partial class SecurityAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetProvisioningSe" +
            "rverOTP", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetProvisioningServerOTP([XmlElementAttribute(DataType = "base64Binary")] out byte[] OTP)
        {
            // The string passed to Invoke must match the name of the method that carries the
            // SoapDocumentMethodAttribute, because the base class finds the SOAP action,
            // namespaces and element names through that method. Renaming the method without
            // changing the string breaks the call. The empty array is used because the request has
            // no parameters, so only the empty wrapper element is sent.
            object[] results = this.Invoke("GetProvisioningServerOTP", new object[0]);
            // Slot 1 holds the first out parameter, after the return value. The serializer has
            // already decoded the base64Binary text into raw bytes, so the caller receives the OTP
            // bytes and not the encoded string.
            OTP = ((byte[])(results[1]));
            // The unboxed StatusCode is handed back unchanged; nothing here checks it, so callers
            // must decide what a nonzero value means before they use the OTP.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisioningServerOTP(System.AsyncCallback callback, object asyncState)
        {
            // Starts the same request without blocking and returns the IAsyncResult that must
            // later go to EndGetProvisioningServerOTP. The callback runs when the exchange
            // finishes, and asyncState comes back on the result.
            return this.BeginInvoke("GetProvisioningServerOTP", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetProvisioningServerOTP(System.IAsyncResult asyncResult, out byte[] OTP)
        {
            // EndInvoke waits for the request if it has not finished yet. It also rethrows any
            // failure from the exchange, such as a SOAP fault or a network error, so errors appear
            // here rather than in BeginGetProvisioningServerOTP.
            object[] results = this.EndInvoke(asyncResult);
            OTP = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisioningServerOTPAsync()
        {
            // Passing a null userState means the caller cannot tell several outstanding calls
            // apart in the Completed event; use the other overload to tag each call.
            this.GetProvisioningServerOTPAsync(null);
        }
        
        /// <remarks/>
        public void GetProvisioningServerOTPAsync(object userState)
        {
            // The delegate is built only on the first call and reused afterwards, so every later
            // event-style call sends completion to the same private handler without a new
            // allocation.
            if ((this.GetProvisioningServerOTPOperationCompleted == null))
            {
                this.GetProvisioningServerOTPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningServerOTPOperationCompleted);
            }
            // InvokeAsync returns at once. When the response arrives, the framework posts the
            // stored callback to the synchronization context that was current when this method
            // ran, so a call made from a UI thread gets its Completed event back on that thread.
            this.InvokeAsync("GetProvisioningServerOTP", new object[0], this.GetProvisioningServerOTPOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the boxed completion data from InvokeAsync and turns it into the public
        /// Completed event. It is private and is only reached through the delegate stored in the
        /// callback field.
        /// </summary>
        private void OnGetProvisioningServerOTPOperationCompleted(object arg)
        {
            // With no subscribers the result is dropped without notice, and that includes any
            // Error, so the event must be attached before calling the Async overload.
            if ((this.GetProvisioningServerOTPCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded as they are. The typed
                // event args read the StatusCode and OTP from the same results array, with the
                // same slot order as the synchronous method.
                this.GetProvisioningServerOTPCompleted(this, new GetProvisioningServerOTPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/EnumerateCertific" +
            "ateHashEntries", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint EnumerateCertificateHashEntries([XmlElementAttribute("Handles")] out uint[] Handles)
        {
            // The response lists handles inside a Handles element. Each handle is the key that
            // GetCertificateHashEntry, DeleteCertificateHashEntry and EnableCertificateHashEntry
            // take to address one stored entry.
            object[] results = this.Invoke("EnumerateCertificateHashEntries", new object[0]);
            // The cast needs slot 1 to hold a uint array; the caller should check the StatusCode
            // before walking the handles.
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnumerateCertificateHashEntries(System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous start of the enumeration, with no request parameters; pair it with
            // EndEnumerateCertificateHashEntries on the returned IAsyncResult.
            return this.BeginInvoke("EnumerateCertificateHashEntries", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnumerateCertificateHashEntries(System.IAsyncResult asyncResult, out uint[] Handles)
        {
            // Blocks until the enumeration completes and rethrows any failure. On success, slot 0
            // is the StatusCode and slot 1 is the handle array, as in the synchronous form.
            object[] results = this.EndInvoke(asyncResult);
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnumerateCertificateHashEntriesAsync()
        {
            this.EnumerateCertificateHashEntriesAsync(null);
        }
        
        /// <remarks/>
        public void EnumerateCertificateHashEntriesAsync(object userState)
        {
            // Created once per proxy instance and then shared by every later
            // EnumerateCertificateHashEntriesAsync call.
            if ((this.EnumerateCertificateHashEntriesOperationCompleted == null))
            {
                this.EnumerateCertificateHashEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateCertificateHashEntriesOperationCompleted);
            }
            // No arguments are sent; the stored callback and the caller's userState go with the
            // request, so the matching Completed event can hand that state back.
            this.InvokeAsync("EnumerateCertificateHashEntries", new object[0], this.EnumerateCertificateHashEntriesOperationCompleted, userState);
        }
        
        private void OnEnumerateCertificateHashEntriesOperationCompleted(object arg)
        {
            if ((this.EnumerateCertificateHashEntriesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the handle array through the typed event args, built from
                // the same results array that the synchronous call reads.
                this.EnumerateCertificateHashEntriesCompleted(this, new EnumerateCertificateHashEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetCertificateHas" +
            "hEntry", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetCertificateHashEntry(uint Handle, out CertHashEntryType CertHashEntry)
        {
            // The handle, usually one returned by EnumerateCertificateHashEntries or
            // AddCertificateHashEntry, is the only request argument. Its place in the array must
            // match the method's parameter order, because the wrapped request writes the elements
            // in that order.
            object[] results = this.Invoke("GetCertificateHashEntry", new object[] {
                        Handle});
            // The entry's boolean flags are filled through their string properties. The setter
            // stores false only for the exact text FALSE, so a value of false in lowercase reads
            // as true, while a missing element leaves the field at its default of false.
            CertHashEntry = ((CertHashEntryType)(results[1]));
            // The StatusCode tells whether the handle was resolved; when it signals failure, the
            // entry in slot 1 should not be relied on.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCertificateHashEntry(uint Handle, System.AsyncCallback callback, object asyncState)
        {
            // Sends the handle as the only argument and returns at once;
            // EndGetCertificateHashEntry must receive this IAsyncResult to collect the entry.
            return this.BeginInvoke("GetCertificateHashEntry", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetCertificateHashEntry(System.IAsyncResult asyncResult, out CertHashEntryType CertHashEntry)
        {
            // Waits for the response and rethrows failures. Slot 1 is cast to CertHashEntryType
            // exactly as in the synchronous method.
            object[] results = this.EndInvoke(asyncResult);
            CertHashEntry = ((CertHashEntryType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetCertificateHashEntryAsync(uint Handle)
        {
            // Forwards the handle with a null userState.
            this.GetCertificateHashEntryAsync(Handle, null);
        }
        
        /// <remarks/>
        public void GetCertificateHashEntryAsync(uint Handle, object userState)
        {
            if ((this.GetCertificateHashEntryOperationCompleted == null))
            {
                // Built on first use; later calls reuse this delegate, which always routes to
                // OnGetCertificateHashEntryOperationCompleted.
                this.GetCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertificateHashEntryOperationCompleted);
            }
            // The handle goes in a one-element array, the same shape as the synchronous request.
            this.InvokeAsync("GetCertificateHashEntry", new object[] {
                        Handle}, this.GetCertificateHashEntryOperationCompleted, userState);
        }
        
        private void OnGetCertificateHashEntryOperationCompleted(object arg)
        {
            if ((this.GetCertificateHashEntryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetCertificateHashEntryCompleted with the results, error, cancellation
                // flag and user state from the finished call.
                this.GetCertificateHashEntryCompleted(this, new GetCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/AddCertificateHas" +
            "hEntry", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint AddCertificateHashEntry(CertHashEntryType CertHashEntry, out uint Handle)
        {
            // Serializes the entry as the single argument. Its getters write the flags as TRUE or
            // FALSE text; for example, IsActive set to true goes out as TRUE. Algorithm is written
            // as an XML attribute, and a null Metadata is sent as a nil element.
            object[] results = this.Invoke("AddCertificateHashEntry", new object[] {
                        CertHashEntry});
            // Slot 1 carries the handle the service assigned to the new entry; that handle is what
            // the delete, enable and get operations expect.
            Handle = ((uint)(results[1]));
            // Check this StatusCode before using the handle, since nothing here checks whether the
            // add succeeded.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddCertificateHashEntry(CertHashEntryType CertHashEntry, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous form of the add, with the entry as the single argument and the same
            // serialization as the synchronous call.
            return this.BeginInvoke("AddCertificateHashEntry", new object[] {
                        CertHashEntry}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndAddCertificateHashEntry(System.IAsyncResult asyncResult, out uint Handle)
        {
            // Waits for completion and rethrows failures; the assigned handle comes from slot 1
            // and the StatusCode from slot 0.
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void AddCertificateHashEntryAsync(CertHashEntryType CertHashEntry)
        {
            // Uses a null userState, so concurrent adds cannot be told apart in the Completed
            // event.
            this.AddCertificateHashEntryAsync(CertHashEntry, null);
        }
        
        /// <remarks/>
        public void AddCertificateHashEntryAsync(CertHashEntryType CertHashEntry, object userState)
        {
            if ((this.AddCertificateHashEntryOperationCompleted == null))
            {
                // Built once per proxy; later add calls share this callback.
                this.AddCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCertificateHashEntryOperationCompleted);
            }
            // The entry object is passed as it is; changing it after this call and before the
            // request is serialized can change what is sent.
            this.InvokeAsync("AddCertificateHashEntry", new object[] {
                        CertHashEntry}, this.AddCertificateHashEntryOperationCompleted, userState);
        }
        
        private void OnAddCertificateHashEntryOperationCompleted(object arg)
        {
            if ((this.AddCertificateHashEntryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the results to the typed event args, from which subscribers read the new
                // handle and the StatusCode.
                this.AddCertificateHashEntryCompleted(this, new AddCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/DeleteCertificateH" +
            "ashEntry", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint DeleteCertificateHashEntry(uint Handle)
        {
            // The only argument is the handle, and the response has no out value, so the results
            // array carries just the StatusCode.
            object[] results = this.Invoke("DeleteCertificateHashEntry", new object[] {
                        Handle});
            // The StatusCode is the only sign of whether the entry was removed; after a successful
            // delete the handle should no longer be used.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteCertificateHashEntry(uint Handle, System.AsyncCallback callback, object asyncState)
        {
            // Starts the delete without blocking; finish it with EndDeleteCertificateHashEntry.
            return this.BeginInvoke("DeleteCertificateHashEntry", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndDeleteCertificateHashEntry(System.IAsyncResult asyncResult)
        {
            // Waits and rethrows failures; only slot 0 is read, because this operation returns no
            // out parameters.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCertificateHashEntryAsync(uint Handle)
        {
            // Forwards with a null userState.
            this.DeleteCertificateHashEntryAsync(Handle, null);
        }
        
        /// <remarks/>
        public void DeleteCertificateHashEntryAsync(uint Handle, object userState)
        {
            if ((this.DeleteCertificateHashEntryOperationCompleted == null))
            {
                // Created on the first delete and reused for later ones.
                this.DeleteCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCertificateHashEntryOperationCompleted);
            }
            // Sends the handle and the user state with the shared completion callback.
            this.InvokeAsync("DeleteCertificateHashEntry", new object[] {
                        Handle}, this.DeleteCertificateHashEntryOperationCompleted, userState);
        }
        
        private void OnDeleteCertificateHashEntryOperationCompleted(object arg)
        {
            if ((this.DeleteCertificateHashEntryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises DeleteCertificateHashEntryCompleted, whose args expose only the status
                // and the standard completion data.
                this.DeleteCertificateHashEntryCompleted(this, new DeleteCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/EnableCertificateH" +
            "ashEntry", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint EnableCertificateHashEntry(uint Handle, bool Enabled)
        {
            // Handle comes first and Enabled second. The wrapped request writes child elements in
            // array order, so swapping them would put the values under the wrong element names.
            object[] results = this.Invoke("EnableCertificateHashEntry", new object[] {
                        Handle,
                        Enabled});
            // Returns the StatusCode; the entry's new active state is not read back, so use
            // GetCertificateHashEntry to confirm it.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableCertificateHashEntry(uint Handle, bool Enabled, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous form with the same two arguments in the same order.
            return this.BeginInvoke("EnableCertificateHashEntry", new object[] {
                        Handle,
                        Enabled}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnableCertificateHashEntry(System.IAsyncResult asyncResult)
        {
            // Waits and rethrows failures; only the StatusCode comes back.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnableCertificateHashEntryAsync(uint Handle, bool Enabled)
        {
            // Forwards both values with a null userState.
            this.EnableCertificateHashEntryAsync(Handle, Enabled, null);
        }
        
        /// <remarks/>
        public void EnableCertificateHashEntryAsync(uint Handle, bool Enabled, object userState)
        {
            if ((this.EnableCertificateHashEntryOperationCompleted == null))
            {
                // Built on first use and shared by later enable calls.
                this.EnableCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableCertificateHashEntryOperationCompleted);
            }
            // Same argument order as the synchronous request, Handle then Enabled.
            this.InvokeAsync("EnableCertificateHashEntry", new object[] {
                        Handle,
                        Enabled}, this.EnableCertificateHashEntryOperationCompleted, userState);
        }
        
        private void OnEnableCertificateHashEntryOperationCompleted(object arg)
        {
            if ((this.EnableCertificateHashEntryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises EnableCertificateHashEntryCompleted for any subscribers.
                this.EnableCertificateHashEntryCompleted(this, new EnableCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetZeroTouchConf" +
            "igurationMode", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetZeroTouchConfigurationMode(out bool Enabled)
        {
            // No request arguments; the response carries the StatusCode and an Enabled flag.
            object[] results = this.Invoke("GetZeroTouchConfigurationMode", new object[0]);
            // Slot 1 is unboxed straight to bool, so the caller receives the mode as reported,
            // with no extra mapping.
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetZeroTouchConfigurationMode(System.AsyncCallback callback, object asyncState)
        {
            // Starts the query without blocking; collect it with EndGetZeroTouchConfigurationMode.
            return this.BeginInvoke("GetZeroTouchConfigurationMode", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetZeroTouchConfigurationMode(System.IAsyncResult asyncResult, out bool Enabled)
        {
            // Waits and rethrows failures, then reads the StatusCode and the flag from the same
            // slots as the synchronous call.
            object[] results = this.EndInvoke(asyncResult);
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetZeroTouchConfigurationModeAsync()
        {
            // Forwards with a null userState.
            this.GetZeroTouchConfigurationModeAsync(null);
        }
        
        /// <remarks/>
        public void GetZeroTouchConfigurationModeAsync(object userState)
        {
            if ((this.GetZeroTouchConfigurationModeOperationCompleted == null))
            {
                // Created on the first call and then shared.
                this.GetZeroTouchConfigurationModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZeroTouchConfigurationModeOperationCompleted);
            }
            // No arguments are sent; only the callback and the user state go with the request.
            this.InvokeAsync("GetZeroTouchConfigurationMode", new object[0], this.GetZeroTouchConfigurationModeOperationCompleted, userState);
        }
        
        private void OnGetZeroTouchConfigurationModeOperationCompleted(object arg)
        {
            if ((this.GetZeroTouchConfigurationModeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the Enabled flag and the StatusCode from the typed event args.
                this.GetZeroTouchConfigurationModeCompleted(this, new GetZeroTouchConfigurationModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetZeroTouchConfi" +
            "gurationMode", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint SetZeroTouchConfigurationMode(bool Enabled)
        {
            // Sends the requested mode as the single argument; only a StatusCode comes back, so
            // the change can be confirmed with GetZeroTouchConfigurationMode.
            object[] results = this.Invoke("SetZeroTouchConfigurationMode", new object[] {
                        Enabled});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetZeroTouchConfigurationMode(bool Enabled, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous form that sends the same single flag.
            return this.BeginInvoke("SetZeroTouchConfigurationMode", new object[] {
                        Enabled}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetZeroTouchConfigurationMode(System.IAsyncResult asyncResult)
        {
            // Waits and rethrows failures; only slot 0 is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetZeroTouchConfigurationModeAsync(bool Enabled)
        {
            // Forwards the flag with a null userState.
            this.SetZeroTouchConfigurationModeAsync(Enabled, null);
        }
        
        /// <remarks/>
        public void SetZeroTouchConfigurationModeAsync(bool Enabled, object userState)
        {
            if ((this.SetZeroTouchConfigurationModeOperationCompleted == null))
            {
                // Built once and reused by later set calls.
                this.SetZeroTouchConfigurationModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetZeroTouchConfigurationModeOperationCompleted);
            }
            // Sends the flag together with the shared callback and the caller's state.
            this.InvokeAsync("SetZeroTouchConfigurationMode", new object[] {
                        Enabled}, this.SetZeroTouchConfigurationModeOperationCompleted, userState);
        }
        
        private void OnSetZeroTouchConfigurationModeOperationCompleted(object arg)
        {
            if ((this.SetZeroTouchConfigurationModeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SetZeroTouchConfigurationModeCompleted with the completion data.
                this.SetZeroTouchConfigurationModeCompleted(this, new SetZeroTouchConfigurationModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetProvisioningAud" +
            "itRecord", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetProvisioningAuditRecord(out ProvisioningAuditRecordType ProvisioningAuditRecord)
        {
            // No request arguments. The response record is deserialized into
            // ProvisioningAuditRecordType, whose properties map each returned element to a field.
            object[] results = this.Invoke("GetProvisioningAuditRecord", new object[0]);
            // Slot 1 is cast to the record type; read it only after checking the StatusCode.
            ProvisioningAuditRecord = ((ProvisioningAuditRecordType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisioningAuditRecord(System.AsyncCallback callback, object asyncState)
        {
            // Starts the audit record query; finish it with EndGetProvisioningAuditRecord.
            return this.BeginInvoke("GetProvisioningAuditRecord", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetProvisioningAuditRecord(System.IAsyncResult asyncResult, out ProvisioningAuditRecordType ProvisioningAuditRecord)
        {
            // Waits, rethrows failures, and reads the record from slot 1.
            object[] results = this.EndInvoke(asyncResult);
            ProvisioningAuditRecord = ((ProvisioningAuditRecordType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisioningAuditRecordAsync()
        {
            // Forwards with a null userState.
            this.GetProvisioningAuditRecordAsync(null);
        }
        
        /// <remarks/>
        public void GetProvisioningAuditRecordAsync(object userState)
        {
            if ((this.GetProvisioningAuditRecordOperationCompleted == null))
            {
                // Created on first use and shared afterwards.
                this.GetProvisioningAuditRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningAuditRecordOperationCompleted);
            }
            // Sends no arguments, only the callback and the user state.
            this.InvokeAsync("GetProvisioningAuditRecord", new object[0], this.GetProvisioningAuditRecordOperationCompleted, userState);
        }
        
        private void OnGetProvisioningAuditRecordOperationCompleted(object arg)
        {
            if ((this.GetProvisioningAuditRecordCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the audit record from the typed event args, built from the same
                // results array.
                this.GetProvisioningAuditRecordCompleted(this, new GetProvisioningAuditRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetProvisioningPID" +
            "", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetProvisioningPID([XmlElementAttribute(DataType="base64Binary")] out byte[] PID)
        {
            // No request arguments; the PID comes back as base64Binary text and is decoded into
            // bytes by the serializer.
            object[] results = this.Invoke("GetProvisioningPID", new object[0]);
            // The out value is the decoded PID bytes taken from slot 1.
            PID = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisioningPID(System.AsyncCallback callback, object asyncState)
        {
            // Starts the PID query without blocking.
            return this.BeginInvoke("GetProvisioningPID", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetProvisioningPID(System.IAsyncResult asyncResult, out byte[] PID)
        {
            // Waits, rethrows failures, and returns the decoded bytes through the out parameter.
            object[] results = this.EndInvoke(asyncResult);
            PID = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisioningPIDAsync()
        {
            // Forwards with a null userState.
            this.GetProvisioningPIDAsync(null);
        }
        
        /// <remarks/>
        public void GetProvisioningPIDAsync(object userState)
        {
            if ((this.GetProvisioningPIDOperationCompleted == null))
            {
                // Built on the first call and reused afterwards.
                this.GetProvisioningPIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningPIDOperationCompleted);
            }
            // Sends no arguments, only the callback and the user state.
            this.InvokeAsync("GetProvisioningPID", new object[0], this.GetProvisioningPIDOperationCompleted, userState);
        }
        
        private void OnGetProvisioningPIDOperationCompleted(object arg)
        {
            if ((this.GetProvisioningPIDCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetProvisioningPIDCompleted with the completion data.
                this.GetProvisioningPIDCompleted(this, new GetProvisioningPIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/ExtendProvisionin" +
            "gPeriod", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint ExtendProvisioningPeriod(uint Duration)
        {
            // Duration is sent as the single unsigned argument without any range check here, so
            // any limit is applied by the service and reported through the StatusCode.
            object[] results = this.Invoke("ExtendProvisioningPeriod", new object[] {
                        Duration});
            // Only the StatusCode comes back; no new period or expiry time is returned.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExtendProvisioningPeriod(uint Duration, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous form that sends the same Duration.
            return this.BeginInvoke("ExtendProvisioningPeriod", new object[] {
                        Duration}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndExtendProvisioningPeriod(System.IAsyncResult asyncResult)
        {
            // Waits and rethrows failures; only slot 0 is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void ExtendProvisioningPeriodAsync(uint Duration)
        {
            // Forwards Duration with a null userState.
            this.ExtendProvisioningPeriodAsync(Duration, null);
        }
        
        /// <remarks/>
        public void ExtendProvisioningPeriodAsync(uint Duration, object userState)
        {
            if ((this.ExtendProvisioningPeriodOperationCompleted == null))
            {
                // Created once and shared by later calls.
                this.ExtendProvisioningPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExtendProvisioningPeriodOperationCompleted);
            }
            // Sends Duration with the shared callback and the caller's state.
            this.InvokeAsync("ExtendProvisioningPeriod", new object[] {
                        Duration}, this.ExtendProvisioningPeriodOperationCompleted, userState);
        }
        
        private void OnExtendProvisioningPeriodOperationCompleted(object arg)
        {
            if ((this.ExtendProvisioningPeriodCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ExtendProvisioningPeriodCompleted for any subscribers.
                this.ExtendProvisioningPeriodCompleted(this, new ExtendProvisioningPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetRealmAuthOption" +
            "s", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetRealmAuthOptions(uint Realm, out HTTPAuthOptionType HTTPAuthOption)
        {
            // The realm number picks which realm's settings to read; it is sent as it is, with no
            // check against known values.
            object[] results = this.Invoke("GetRealmAuthOptions", new object[] {
                        Realm});
            // Slot 1 becomes an HTTPAuthOptionType holding six boolean flags, one per
            // authentication option.
            HTTPAuthOption = ((HTTPAuthOptionType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRealmAuthOptions(uint Realm, System.AsyncCallback callback, object asyncState)
        {
            // Starts the realm query with the realm as the only argument.
            return this.BeginInvoke("GetRealmAuthOptions", new object[] {
                        Realm}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetRealmAuthOptions(System.IAsyncResult asyncResult, out HTTPAuthOptionType HTTPAuthOption)
        {
            // Waits, rethrows failures, and reads the options from slot 1.
            object[] results = this.EndInvoke(asyncResult);
            HTTPAuthOption = ((HTTPAuthOptionType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetRealmAuthOptionsAsync(uint Realm)
        {
            // Forwards the realm with a null userState.
            this.GetRealmAuthOptionsAsync(Realm, null);
        }
        
        /// <remarks/>
        public void GetRealmAuthOptionsAsync(uint Realm, object userState)
        {
            if ((this.GetRealmAuthOptionsOperationCompleted == null))
            {
                // Built on first use and shared afterwards.
                this.GetRealmAuthOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRealmAuthOptionsOperationCompleted);
            }
            // Sends the realm with the shared callback and the user state.
            this.InvokeAsync("GetRealmAuthOptions", new object[] {
                        Realm}, this.GetRealmAuthOptionsOperationCompleted, userState);
        }
        
        private void OnGetRealmAuthOptionsOperationCompleted(object arg)
        {
            if ((this.GetRealmAuthOptionsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the options and the StatusCode from the typed event args.
                this.GetRealmAuthOptionsCompleted(this, new GetRealmAuthOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetRealmAuthOption" +
            "s", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint SetRealmAuthOptions(uint Realm, HTTPAuthOptionType HTTPAuthOption)
        {
            // Realm comes first and the option flags second, matching the wrapped element order.
            // Because every flag is sent, a read, change, write sequence through
            // GetRealmAuthOptions avoids resetting flags the caller did not mean to touch.
            object[] results = this.Invoke("SetRealmAuthOptions", new object[] {
                        Realm,
                        HTTPAuthOption});
            // Only the StatusCode reports whether the service accepted the combination of flags.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetRealmAuthOptions(uint Realm, HTTPAuthOptionType HTTPAuthOption, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous form with the same two arguments in the same order.
            return this.BeginInvoke("SetRealmAuthOptions", new object[] {
                        Realm,
                        HTTPAuthOption}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetRealmAuthOptions(System.IAsyncResult asyncResult)
        {
            // Waits and rethrows failures; only slot 0 is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetRealmAuthOptionsAsync(uint Realm, HTTPAuthOptionType HTTPAuthOption)
        {
            // Forwards both arguments with a null userState.
            this.SetRealmAuthOptionsAsync(Realm, HTTPAuthOption, null);
        }
        
        /// <remarks/>
        public void SetRealmAuthOptionsAsync(uint Realm, HTTPAuthOptionType HTTPAuthOption, object userState)
        {
            if ((this.SetRealmAuthOptionsOperationCompleted == null))
            {
                // Created on the first call and reused for later ones.
                this.SetRealmAuthOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRealmAuthOptionsOperationCompleted);
            }
            // Same argument order as the synchronous request, Realm then HTTPAuthOption.
            this.InvokeAsync("SetRealmAuthOptions", new object[] {
                        Realm,
                        HTTPAuthOption}, this.SetRealmAuthOptionsOperationCompleted, userState);
        }
        
        private void OnSetRealmAuthOptionsOperationCompleted(object arg)
        {
            if ((this.SetRealmAuthOptionsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SetRealmAuthOptionsCompleted for any subscribers.
                this.SetRealmAuthOptionsCompleted(this, new SetRealmAuthOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetEnvironmentDet" +
            "ection", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint SetEnvironmentDetection(EnvironmentDetectionType Params)
        {
            // Sends the settings object as the single wrapped argument, written as an element
            // named Params. The caller blocks until the response arrives.
            object[] results = this.Invoke("SetEnvironmentDetection", new object[] {
                        Params});
            // Only the StatusCode comes back, so callers learn whether the settings were applied
            // only from this value.
            return ((uint)(results[0]));
        }
    }
