/*
 * Calls operations of a remote SOAP security-administration service over HTTP. Each operation
 * appears in up to three forms: a blocking call, a Begin/End pair, and an event-based ...Async
 * method. Every form passes the operation name and an object array of arguments to the
 * SoapHttpClientProtocol base class. The base class serializes them as a wrapped, literal document
 * request, using the metadata on the method of that name. Replies come back as an object array:
 * slot 0 is the uint status code and later slots hold the out values in declaration order. The
 * event-based path keeps one lazily created SendOrPostCallback per operation, which turns the base
 * class's InvokeCompletedEventArgs into that operation's Completed event.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


public partial class SecurityAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Starts SetTlsEnabled without blocking. The base class looks up the SOAP metadata by the name
    /// string passed here, so that string must match the method that carries this operation's
    /// SoapDocumentMethod attribute. Pass the returned IAsyncResult to EndSetTlsEnabled. The
    /// callback runs when the reply arrives and can read asyncState back from the result's
    /// AsyncState.
    /// </summary>
    public System.IAsyncResult BeginSetTlsEnabled(bool Enabled, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTlsEnabled", new object[] {
                    Enabled}, callback, asyncState);
    }
    
    /// <summary>
    /// Waits for the call begun by BeginSetTlsEnabled and unpacks its reply. A transport error or
    /// SOAP fault surfaces here as an exception thrown by EndInvoke, not as a status code.
    /// </summary>
    public uint EndSetTlsEnabled(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        // Slot 0 is the deserialized StatusCode element. The cast unboxes it, so anything other
        // than a boxed uint raises InvalidCastException.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Passes a null user state, so completions of overlapping SetTlsEnabled calls cannot be told
    /// apart by UserState in the Completed handler.
    /// </summary>
    public void SetTlsEnabledAsync(bool Enabled) {
        this.SetTlsEnabledAsync(Enabled, null);
    }
    
    public void SetTlsEnabledAsync(bool Enabled, object userState) {
        // The completion delegate is built on the first event-based call and reused afterwards, so
        // every SetTlsEnabledAsync on this instance routes through
        // OnSetTlsEnabledOperationCompleted.
        if ((this.SetTlsEnabledOperationCompleted == null)) {
            this.SetTlsEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTlsEnabledOperationCompleted);
        }
        // Returns at once. The base class later posts the completion through the delegate on the
        // synchronization context captured when this call started, such as a forms UI thread.
        this.InvokeAsync("SetTlsEnabled", new object[] {
                    Enabled}, this.SetTlsEnabledOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs on the posted context. If nothing subscribed to SetTlsEnabledCompleted, the outcome is
    /// discarded without notice, including any error.
    /// </summary>
    private void OnSetTlsEnabledOperationCompleted(object arg) {
        if ((this.SetTlsEnabledCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the raw results, error, cancellation flag and user state in operation-specific
            // args. Subscribers should check Error and Cancelled before reading the status from
            // them.
            this.SetTlsEnabledCompleted(this, new SetTlsEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Document/literal, wrapped: the request is one element named after the operation in the given
    /// namespace, with one child per parameter. The first string is the SOAP action sent with the
    /// request. The return attribute names the reply's result element StatusCode.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/UpdateCoreFrom" +
        "Url", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint UpdateCoreFromUrl(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key) {
        // The serializer pairs values with parameters by position, so this array must follow the
        // parameter list exactly. Swapping tftpServerPort and MagicPacketPort, both ushort, would
        // still compile but send each value under the other name.
        object[] results = this.Invoke("UpdateCoreFromUrl", new object[] {
                    tftpServerIp,
                    tftpServerName,
                    tftpServerPort,
                    MagicPacketPort,
                    packagePath,
                    AmtAppVersion,
                    UpdateAppVersion,
                    MgmtConsoleAddr,
                    Key});
        // This operation has no out values, so the status code is the whole result.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Takes the same nine arguments in the same order as the blocking call. A change to the
    /// parameter list has to be repeated in all three argument arrays of this operation.
    /// </summary>
    public System.IAsyncResult BeginUpdateCoreFromUrl(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateCoreFromUrl", new object[] {
                    tftpServerIp,
                    tftpServerName,
                    tftpServerPort,
                    MagicPacketPort,
                    packagePath,
                    AmtAppVersion,
                    UpdateAppVersion,
                    MgmtConsoleAddr,
                    Key}, callback, asyncState);
    }
    
    /// <summary>
    /// Pairs only with an IAsyncResult from BeginUpdateCoreFromUrl. It blocks if the reply has not
    /// arrived yet, then returns the status from slot 0.
    /// </summary>
    public uint EndUpdateCoreFromUrl(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void UpdateCoreFromUrlAsync(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key) {
        // Forwards every argument with a null user state.
        this.UpdateCoreFromUrlAsync(tftpServerIp, tftpServerName, tftpServerPort, MagicPacketPort, packagePath, AmtAppVersion, UpdateAppVersion, MgmtConsoleAddr, Key, null);
    }
    
    public void UpdateCoreFromUrlAsync(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key, object userState) {
        // First use creates the shared completion delegate; later calls reuse it.
        if ((this.UpdateCoreFromUrlOperationCompleted == null)) {
            this.UpdateCoreFromUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCoreFromUrlOperationCompleted);
        }
        // The argument order must match the blocking call's array. The completion is delivered
        // through OnUpdateCoreFromUrlOperationCompleted together with userState.
        this.InvokeAsync("UpdateCoreFromUrl", new object[] {
                    tftpServerIp,
                    tftpServerName,
                    tftpServerPort,
                    MagicPacketPort,
                    packagePath,
                    AmtAppVersion,
                    UpdateAppVersion,
                    MgmtConsoleAddr,
                    Key}, this.UpdateCoreFromUrlOperationCompleted, userState);
    }
    
    /// <summary>
    /// Does nothing when UpdateCoreFromUrlCompleted has no subscribers, so failures of
    /// fire-and-forget calls go unseen.
    /// </summary>
    private void OnUpdateCoreFromUrlOperationCompleted(object arg) {
        if ((this.UpdateCoreFromUrlCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The cast holds because InvokeAsync always posts an InvokeCompletedEventArgs to this
            // callback.
            this.UpdateCoreFromUrlCompleted(this, new UpdateCoreFromUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The three out parameters become extra reply elements rather than request elements.
    /// XmlArrayItem serializes Handles as repeated Handle children, and IsNullable=false means null
    /// items are omitted instead of written as nil elements.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/EnumerateUse" +
        "rAclEntries", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint EnumerateUserAclEntries(uint StartIndex, out uint TotalCount, out uint HandleCount, [System.Xml.Serialization.XmlArrayItemAttribute("Handle", IsNullable=false)] out uint[] Handles) {
        // Only StartIndex is sent; out parameters never appear in the request.
        object[] results = this.Invoke("EnumerateUserAclEntries", new object[] {
                    StartIndex});
        // Reply slots follow the out-parameter order after the status. A reply deserialized as {0,
        // 12, 5, five handles} returns 0 and sets TotalCount to 12, HandleCount to 5, and Handles
        // to a five-element array.
        TotalCount = ((uint)(results[1]));
        // HandleCount and the length of Handles come from separate reply elements and are copied
        // without being compared.
        HandleCount = ((uint)(results[2]));
        // This is a reference cast, so a null slot yields a null Handles instead of throwing.
        // Callers should test it before indexing.
        Handles = ((uint[])(results[3]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Sends only StartIndex. The three out values are recovered later by
    /// EndEnumerateUserAclEntries.
    /// </summary>
    public System.IAsyncResult BeginEnumerateUserAclEntries(uint StartIndex, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("EnumerateUserAclEntries", new object[] {
                    StartIndex}, callback, asyncState);
    }
    
    /// <summary>
    /// Unpacks the same slots in the same order as the blocking call. All three out values are
    /// assigned before the status is returned, so they are set even when the status reports
    /// failure.
    /// </summary>
    public uint EndEnumerateUserAclEntries(System.IAsyncResult asyncResult, out uint TotalCount, out uint HandleCount, out uint[] Handles) {
        object[] results = this.EndInvoke(asyncResult);
        TotalCount = ((uint)(results[1]));
        HandleCount = ((uint)(results[2]));
        Handles = ((uint[])(results[3]));
        return ((uint)(results[0]));
    }
    
    public void EnumerateUserAclEntriesAsync(uint StartIndex) {
        // Uses a null user state.
        this.EnumerateUserAclEntriesAsync(StartIndex, null);
    }
    
    public void EnumerateUserAclEntriesAsync(uint StartIndex, object userState) {
        // Lazily creates the completion delegate shared by all enumeration calls on this instance.
        if ((this.EnumerateUserAclEntriesOperationCompleted == null)) {
            this.EnumerateUserAclEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateUserAclEntriesOperationCompleted);
        }
        // The reply slots are later wrapped in EnumerateUserAclEntriesCompletedEventArgs rather
        // than unpacked here.
        this.InvokeAsync("EnumerateUserAclEntries", new object[] {
                    StartIndex}, this.EnumerateUserAclEntriesOperationCompleted, userState);
    }
    
    /// <summary>
    /// With no subscriber, the enumeration result and any error are dropped.
    /// </summary>
    private void OnEnumerateUserAclEntriesOperationCompleted(object arg) {
        if ((this.EnumerateUserAclEntriesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The whole Results array is passed on, so the args type must read the status and the
            // three out values from the same slot positions as EndEnumerateUserAclEntries.
            this.EnumerateUserAclEntriesCompleted(this, new EnumerateUserAclEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes one uint handle. The outcome is reported only through the StatusCode element.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/RemoveUserA" +
        "clEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint RemoveUserAclEntry(uint Handle) {
        // The handle is sent as the single child of the wrapped RemoveUserAclEntry element.
        object[] results = this.Invoke("RemoveUserAclEntry", new object[] {
                    Handle});
        // Returns the remote status without interpreting it. A nonzero code is not turned into an
        // exception.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking form; the reply is read by EndRemoveUserAclEntry with the returned
    /// IAsyncResult.
    /// </summary>
    public System.IAsyncResult BeginRemoveUserAclEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RemoveUserAclEntry", new object[] {
                    Handle}, callback, asyncState);
    }
    
    /// <summary>
    /// Blocks until the removal reply arrives, or rethrows the call's exception.
    /// </summary>
    public uint EndRemoveUserAclEntry(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void RemoveUserAclEntryAsync(uint Handle) {
        // Null user state, so concurrent removals share indistinguishable completions.
        this.RemoveUserAclEntryAsync(Handle, null);
    }
    
    public void RemoveUserAclEntryAsync(uint Handle, object userState) {
        // Created once and reused for every later RemoveUserAclEntryAsync call.
        if ((this.RemoveUserAclEntryOperationCompleted == null)) {
            this.RemoveUserAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveUserAclEntryOperationCompleted);
        }
        // Completion is posted to the context captured at this call.
        this.InvokeAsync("RemoveUserAclEntry", new object[] {
                    Handle}, this.RemoveUserAclEntryOperationCompleted, userState);
    }
    
    private void OnRemoveUserAclEntryOperationCompleted(object arg) {
        // Skips raising when RemoveUserAclEntryCompleted has no handlers.
        if ((this.RemoveUserAclEntryCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Carries the reply array and the user state given to RemoveUserAclEntryAsync.
            this.RemoveUserAclEntryCompleted(this, new RemoveUserAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The RngKeyType object is serialized by XmlSerializer as the Key child of the wrapped
    /// request. Its layout is defined by that type's own serialization attributes.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetRngKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetRngKey(RngKeyType Key) {
        // The key value travels in the request body of this SOAP call.
        object[] results = this.Invoke("SetRngKey", new object[] {
                    Key});
        // Only a status comes back; nothing about the key is returned.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking SetRngKey. Pair it with EndSetRngKey.
    /// </summary>
    public System.IAsyncResult BeginSetRngKey(RngKeyType Key, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetRngKey", new object[] {
                    Key}, callback, asyncState);
    }
    
    /// <summary>
    /// Rethrows any failure of the call begun by BeginSetRngKey, otherwise unboxes the status.
    /// </summary>
    public uint EndSetRngKey(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void SetRngKeyAsync(RngKeyType Key) {
        // Forwards with no user state.
        this.SetRngKeyAsync(Key, null);
    }
    
    public void SetRngKeyAsync(RngKeyType Key, object userState) {
        // Lazily built and then shared by all SetRngKeyAsync calls on this instance.
        if ((this.SetRngKeyOperationCompleted == null)) {
            this.SetRngKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRngKeyOperationCompleted);
        }
        // Sends the same one-element argument array as the blocking call.
        this.InvokeAsync("SetRngKey", new object[] {
                    Key}, this.SetRngKeyOperationCompleted, userState);
    }
    
    private void OnSetRngKeyOperationCompleted(object arg) {
        // A missing subscriber means the status code is never observed.
        if ((this.SetRngKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the base-class args for SetRngKeyCompleted subscribers.
            this.SetRngKeyCompleted(this, new SetRngKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The private key and certificate chain go out together in one request body, as children in
    /// the order PrivateKey then CertificateChain.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetTLSKeyAndC" +
        "ertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetTLSKeyAndCertificate(RsaKeyType PrivateKey, CertificateChainType CertificateChain) {
        // The two-element array must keep PrivateKey first and CertificateChain second to line up
        // with the parameter metadata.
        object[] results = this.Invoke("SetTLSKeyAndCertificate", new object[] {
                    PrivateKey,
                    CertificateChain});
        // A single status code covers the whole request.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Same two arguments in the same order as the blocking call.
    /// </summary>
    public System.IAsyncResult BeginSetTLSKeyAndCertificate(RsaKeyType PrivateKey, CertificateChainType CertificateChain, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTLSKeyAndCertificate", new object[] {
                    PrivateKey,
                    CertificateChain}, callback, asyncState);
    }
    
    /// <summary>
    /// Must receive the IAsyncResult from BeginSetTLSKeyAndCertificate.
    /// </summary>
    public uint EndSetTLSKeyAndCertificate(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void SetTLSKeyAndCertificateAsync(RsaKeyType PrivateKey, CertificateChainType CertificateChain) {
        // Null user state overload.
        this.SetTLSKeyAndCertificateAsync(PrivateKey, CertificateChain, null);
    }
    
    public void SetTLSKeyAndCertificateAsync(RsaKeyType PrivateKey, CertificateChainType CertificateChain, object userState) {
        // One shared completion delegate per instance for this operation.
        if ((this.SetTLSKeyAndCertificateOperationCompleted == null)) {
            this.SetTLSKeyAndCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTLSKeyAndCertificateOperationCompleted);
        }
        // Argument order matches the blocking form.
        this.InvokeAsync("SetTLSKeyAndCertificate", new object[] {
                    PrivateKey,
                    CertificateChain}, this.SetTLSKeyAndCertificateOperationCompleted, userState);
    }
    
    /// <summary>
    /// Silently ends when no handler is attached to SetTLSKeyAndCertificateCompleted.
    /// </summary>
    private void OnSetTLSKeyAndCertificateOperationCompleted(object arg) {
        if ((this.SetTLSKeyAndCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands results, error and cancellation to the typed args.
            this.SetTLSKeyAndCertificateCompleted(this, new SetTLSKeyAndCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends only a certificate chain, with no private key element, in the wrapped request.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetTLSCertifi" +
        "cate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetTLSCertificate(CertificateChainType CertificateChain) {
        // A one-element array holding the chain.
        object[] results = this.Invoke("SetTLSCertificate", new object[] {
                    CertificateChain});
        // Returns the unboxed StatusCode.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Begins SetTLSCertificate without blocking.
    /// </summary>
    public System.IAsyncResult BeginSetTLSCertificate(CertificateChainType CertificateChain, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTLSCertificate", new object[] {
                    CertificateChain}, callback, asyncState);
    }
    
    /// <summary>
    /// Finishes the call and returns its status, or throws the call's exception.
    /// </summary>
    public uint EndSetTLSCertificate(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void SetTLSCertificateAsync(CertificateChainType CertificateChain) {
        // Forwards with a null user state.
        this.SetTLSCertificateAsync(CertificateChain, null);
    }
    
    public void SetTLSCertificateAsync(CertificateChainType CertificateChain, object userState) {
        // Created on the first asynchronous certificate upload and reused.
        if ((this.SetTLSCertificateOperationCompleted == null)) {
            this.SetTLSCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTLSCertificateOperationCompleted);
        }
        // Posts completion back to the captured context.
        this.InvokeAsync("SetTLSCertificate", new object[] {
                    CertificateChain}, this.SetTLSCertificateOperationCompleted, userState);
    }
    
    private void OnSetTLSCertificateOperationCompleted(object arg) {
        // No subscriber means the result is discarded.
        if ((this.SetTLSCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds the typed completion args from the base-class args.
            this.SetTLSCertificateCompleted(this, new SetTLSCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// A parameterless request: the wrapper element goes out empty, and the chain comes back as an
    /// extra reply element after StatusCode.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetTLSCertif" +
        "icate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetTLSCertificate(out CertificateChainType CertificateChain) {
        // An empty array, because the operation has no input parameters.
        object[] results = this.Invoke("GetTLSCertificate", new object[0]);
        // This is a reference cast, so a reply without a chain yields null rather than an
        // exception. Callers should check the status and null before using it.
        CertificateChain = ((CertificateChainType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts GetTLSCertificate; the chain is only available through EndGetTLSCertificate.
    /// </summary>
    public System.IAsyncResult BeginGetTLSCertificate(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetTLSCertificate", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Sets CertificateChain from slot 1 before returning the status from slot 0.
    /// </summary>
    public uint EndGetTLSCertificate(System.IAsyncResult asyncResult, out CertificateChainType CertificateChain) {
        object[] results = this.EndInvoke(asyncResult);
        CertificateChain = ((CertificateChainType)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void GetTLSCertificateAsync() {
        // No user state.
        this.GetTLSCertificateAsync(null);
    }
    
    public void GetTLSCertificateAsync(object userState) {
        // Lazily builds the shared completion delegate.
        if ((this.GetTLSCertificateOperationCompleted == null)) {
            this.GetTLSCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTLSCertificateOperationCompleted);
        }
        // Sends an empty argument array and completes through
        // OnGetTLSCertificateOperationCompleted.
        this.InvokeAsync("GetTLSCertificate", new object[0], this.GetTLSCertificateOperationCompleted, userState);
    }
    
    private void OnGetTLSCertificateOperationCompleted(object arg) {
        // Drops the fetched chain if nobody listens.
        if ((this.GetTLSCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The typed args receive the full Results array, so the chain stays at slot 1 there
            // too.
            this.GetTLSCertificateCompleted(this, new GetTLSCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Reads one uint out value after the status.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetProvisi" +
        "oningMode", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetProvisioningMode(out uint ProvisioningMode) {
        // No request parameters, hence the empty array.
        object[] results = this.Invoke("GetProvisioningMode", new object[0]);
        // This unboxes slot 1. If that slot were null it would throw NullReferenceException rather
        // than yield 0.
        ProvisioningMode = ((uint)(results[1]));
        // The status is read after the out value is set.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking GetProvisioningMode.
    /// </summary>
    public System.IAsyncResult BeginGetProvisioningMode(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetProvisioningMode", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Assigns ProvisioningMode from slot 1, then returns the status from slot 0.
    /// </summary>
    public uint EndGetProvisioningMode(System.IAsyncResult asyncResult, out uint ProvisioningMode) {
        object[] results = this.EndInvoke(asyncResult);
        ProvisioningMode = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void GetProvisioningModeAsync() {
        // Null user state overload.
        this.GetProvisioningModeAsync(null);
    }
    
    public void GetProvisioningModeAsync(object userState) {
        // Shared completion delegate, created once.
        if ((this.GetProvisioningModeOperationCompleted == null)) {
            this.GetProvisioningModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningModeOperationCompleted);
        }
        // Empty argument array; the mode arrives in the completion args.
        this.InvokeAsync("GetProvisioningMode", new object[0], this.GetProvisioningModeOperationCompleted, userState);
    }
    
    private void OnGetProvisioningModeOperationCompleted(object arg) {
        // Ignored when GetProvisioningModeCompleted has no handlers.
        if ((this.GetProvisioningModeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the raw results through to the typed args.
            this.GetProvisioningModeCompleted(this, new GetProvisioningModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends a uint mode value and returns only a status. The value is not checked here, so any
    /// uint is transmitted as given.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetProvisi" +
        "oningMode", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetProvisioningMode(uint ProvisioningMode) {
        // The mode is the single child of the wrapped SetProvisioningMode element.
        object[] results = this.Invoke("SetProvisioningMode", new object[] {
                    ProvisioningMode});
        // Unboxes the status.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Begins SetProvisioningMode without blocking.
    /// </summary>
    public System.IAsyncResult BeginSetProvisioningMode(uint ProvisioningMode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetProvisioningMode", new object[] {
                    ProvisioningMode}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status of the call begun by BeginSetProvisioningMode.
    /// </summary>
    public uint EndSetProvisioningMode(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void SetProvisioningModeAsync(uint ProvisioningMode) {
        // Forwards with null user state.
        this.SetProvisioningModeAsync(ProvisioningMode, null);
    }
    
    public void SetProvisioningModeAsync(uint ProvisioningMode, object userState) {
        // Lazily creates and then reuses the completion delegate.
        if ((this.SetProvisioningModeOperationCompleted == null)) {
            this.SetProvisioningModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProvisioningModeOperationCompleted);
        }
        // Sends the mode as in the blocking form.
        this.InvokeAsync("SetProvisioningMode", new object[] {
                    ProvisioningMode}, this.SetProvisioningModeOperationCompleted, userState);
    }
    
    private void OnSetProvisioningModeOperationCompleted(object arg) {
        // No subscriber means no notification of the outcome.
        if ((this.SetProvisioningModeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds SetProvisioningModeCompletedEventArgs from the base args.
            this.SetProvisioningModeCompleted(this, new SetProvisioningModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes a uint ProvisioningMode argument, like SetProvisioningMode, and returns only a status.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/Unprovisio" +
        "n", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint Unprovision(uint ProvisioningMode) {
        // The argument is sent as the single ProvisioningMode child.
        object[] results = this.Invoke("Unprovision", new object[] {
                    ProvisioningMode});
        // Returns the status unchanged; interpreting it is left to the caller.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking Unprovision.
    /// </summary>
    public System.IAsyncResult BeginUnprovision(uint ProvisioningMode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("Unprovision", new object[] {
                    ProvisioningMode}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends the call and unboxes its status.
    /// </summary>
    public uint EndUnprovision(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void UnprovisionAsync(uint ProvisioningMode) {
        // No user state.
        this.UnprovisionAsync(ProvisioningMode, null);
    }
    
    public void UnprovisionAsync(uint ProvisioningMode, object userState) {
        // Created on the first UnprovisionAsync and reused after.
        if ((this.UnprovisionOperationCompleted == null)) {
            this.UnprovisionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnprovisionOperationCompleted);
        }
        // Completion is posted to the captured context.
        this.InvokeAsync("Unprovision", new object[] {
                    ProvisioningMode}, this.UnprovisionOperationCompleted, userState);
    }
    
    private void OnUnprovisionOperationCompleted(object arg) {
        // The result is discarded without a handler.
        if ((this.UnprovisionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Typed args carry results, error, cancellation and user state.
            this.UnprovisionCompleted(this, new UnprovisionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Parameterless request that returns only a status code.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/CommitChang" +
        "es", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CommitChanges() {
        // An empty argument array; the outcome is known only from slot 0.
        object[] results = this.Invoke("CommitChanges", new object[0]);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts CommitChanges; pair it with EndCommitChanges.
    /// </summary>
    public System.IAsyncResult BeginCommitChanges(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CommitChanges", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Blocks for the reply, or rethrows the call's exception.
    /// </summary>
    public uint EndCommitChanges(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void CommitChangesAsync() {
        // Null user state overload.
        this.CommitChangesAsync(null);
    }
    
    public void CommitChangesAsync(object userState) {
        // Lazily built shared delegate for CommitChanges completions.
        if ((this.CommitChangesOperationCompleted == null)) {
            this.CommitChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCommitChangesOperationCompleted);
        }
        // Sends no arguments.
        this.InvokeAsync("CommitChanges", new object[0], this.CommitChangesOperationCompleted, userState);
    }
    
    private void OnCommitChangesOperationCompleted(object arg) {
        // Nothing is raised without a subscriber.
        if ((this.CommitChangesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the base args for CommitChangesCompleted.
            this.CommitChangesCompleted(this, new CommitChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Returns a string out value after the status.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetCoreVers" +
        "ion", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetCoreVersion(out string Version) {
        // No input parameters.
        object[] results = this.Invoke("GetCoreVersion", new object[0]);
        // This is a reference cast, so a missing version element leaves Version null rather than
        // throwing.
        Version = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking GetCoreVersion.
    /// </summary>
    public System.IAsyncResult BeginGetCoreVersion(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCoreVersion", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Sets Version from slot 1, then returns the status.
    /// </summary>
    public uint EndGetCoreVersion(System.IAsyncResult asyncResult, out string Version) {
        object[] results = this.EndInvoke(asyncResult);
        Version = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void GetCoreVersionAsync() {
        // No user state.
        this.GetCoreVersionAsync(null);
    }
    
    public void GetCoreVersionAsync(object userState) {
        // Created once per instance and reused.
        if ((this.GetCoreVersionOperationCompleted == null)) {
            this.GetCoreVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoreVersionOperationCompleted);
        }
        // Empty argument array; the version arrives through the completion args.
        this.InvokeAsync("GetCoreVersion", new object[0], this.GetCoreVersionOperationCompleted, userState);
    }
    
    private void OnGetCoreVersionOperationCompleted(object arg) {
        // Drops the version if nobody subscribed.
        if ((this.GetCoreVersionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The typed args get the full Results array, with the version still at slot 1.
            this.GetCoreVersionCompleted(this, new GetCoreVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends one UserAclEntryExType and gets back a uint Handle as an extra reply element.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/AddUserAclE" +
        "ntryEx", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AddUserAclEntryEx(UserAclEntryExType EntryEx, out uint Handle) {
        // The entry object is serialized as the EntryEx child.
        object[] results = this.Invoke("AddUserAclEntryEx", new object[] {
                    EntryEx});
        // Unboxes slot 1. A null slot would throw NullReferenceException here.
        Handle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts AddUserAclEntryEx; the handle comes from EndAddUserAclEntryEx.
    /// </summary>
    public System.IAsyncResult BeginAddUserAclEntryEx(UserAclEntryExType EntryEx, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("AddUserAclEntryEx", new object[] {
                    EntryEx}, callback, asyncState);
    }
    
    /// <summary>
    /// Sets Handle from slot 1 before returning the status from slot 0.
    /// </summary>
    public uint EndAddUserAclEntryEx(System.IAsyncResult asyncResult, out uint Handle) {
        object[] results = this.EndInvoke(asyncResult);
        Handle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void AddUserAclEntryExAsync(UserAclEntryExType EntryEx) {
        // Forwards with a null user state.
        this.AddUserAclEntryExAsync(EntryEx, null);
    }
    
    public void AddUserAclEntryExAsync(UserAclEntryExType EntryEx, object userState) {
        // The first call creates the completion delegate, which later calls reuse.
        if ((this.AddUserAclEntryExOperationCompleted == null)) {
            this.AddUserAclEntryExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserAclEntryExOperationCompleted);
        }
        // Sends the entry and routes completion through AddUserAclEntryExOperationCompleted with
        // userState.
        this.InvokeAsync("AddUserAclEntryEx", new object[] {
                    EntryEx}, this.AddUserAclEntryExOperationCompleted, userState);
    }
}
