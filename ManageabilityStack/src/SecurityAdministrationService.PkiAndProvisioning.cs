/*
 * Wraps a set of remote security-administration operations as SOAP calls through the
 * SoapHttpClientProtocol base: certificate trust, revocation lists, server certificate requests,
 * PKI capabilities, power-saving options and provisioning secrets. Most operations come in three
 * forms. A blocking method calls Invoke. A Begin/End pair wraps BeginInvoke and EndInvoke. An
 * Async overload pair calls InvokeAsync and reports back through a Completed event. Every form
 * gets back an object array in which slot 0 holds the uint StatusCode and any later slots hold out
 * values in declaration order. The Async forms share one lazily created SendOrPostCallback field
 * per operation, which routes completion into the matching On...OperationCompleted method.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

public partial class SecurityAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Starts the request with an empty argument array and returns at once without waiting for the
    /// reply. The returned IAsyncResult is the only handle to the pending call and must later be
    /// given to EndEnumerateTrustedRootCertificates to collect the status and the handle list.
    /// </summary>
    public System.IAsyncResult BeginEnumerateTrustedRootCertificates(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("EnumerateTrustedRootCertificates", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// EndInvoke blocks if the reply has not arrived yet, and rethrows any SOAP fault or transport
    /// failure from the call. For a reply with status 0 and handles 3 and 7, results is {0u, new
    /// uint[] {3, 7}}, so CertHandle becomes {3, 7} and 0 is returned.
    /// </summary>
    public uint EndEnumerateTrustedRootCertificates(System.IAsyncResult asyncResult, out uint[] CertHandle) {
        object[] results = this.EndInvoke(asyncResult);
        // The out value is assigned before the status is read. If EndInvoke throws, neither value
        // reaches the caller.
        CertHandle = ((uint[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Passes a null user state, so the Completed handler cannot tell this call apart from other
    /// overlapping calls made the same way.
    /// </summary>
    public void EnumerateTrustedRootCertificatesAsync() {
        this.EnumerateTrustedRootCertificatesAsync(null);
    }
    
    /// <summary>
    /// The delegate is built on the first call and kept in the field, so every later call reuses
    /// the same instance. InvokeAsync follows the event-based async pattern, so completion is
    /// posted back through the synchronization context current at this call. In a UI application
    /// that means the handler runs on the calling thread.
    /// </summary>
    public void EnumerateTrustedRootCertificatesAsync(object userState) {
        if ((this.EnumerateTrustedRootCertificatesOperationCompleted == null)) {
            this.EnumerateTrustedRootCertificatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateTrustedRootCertificatesOperationCompleted);
        }
        this.InvokeAsync("EnumerateTrustedRootCertificates", new object[0], this.EnumerateTrustedRootCertificatesOperationCompleted, userState);
    }
    
    /// <summary>
    /// The arg passed in here is always the InvokeCompletedEventArgs that InvokeAsync builds. When
    /// no handler is subscribed, the outcome is dropped, including any Error, so a failed call goes
    /// unnoticed. Otherwise its raw Results array, error, cancel flag and user state are handed on
    /// unchanged in the typed event args.
    /// </summary>
    private void OnEnumerateTrustedRootCertificatesOperationCompleted(object arg) {
        if ((this.EnumerateTrustedRootCertificatesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.EnumerateTrustedRootCertificatesCompleted(this, new EnumerateTrustedRootCertificatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends the suffix list as repeated FqdnSuffix elements inside a wrapped, literal document
    /// request. The reply's StatusCode element maps to the uint return value.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetTrustedFqdnCN"
        , RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint SetTrustedFqdnCN([System.Xml.Serialization.XmlElementAttribute("FqdnSuffix")] string[] FqdnSuffix) {
        // Invoke finds this method's SOAP attributes by the name string, so the string must match
        // the method name exactly. The arguments must also be in parameter order; renaming the
        // method or reordering the array breaks serialization.
        object[] results = this.Invoke("SetTrustedFqdnCN", new object[] {
                    FqdnSuffix});
        // Only the status comes back; nothing else is read from the reply.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Same request as SetTrustedFqdnCN, but it returns at once. The suffix array is serialized
    /// when the request is written, not when this method returns.
    /// </summary>
    public System.IAsyncResult BeginSetTrustedFqdnCN(string[] FqdnSuffix, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTrustedFqdnCN", new object[] {
                    FqdnSuffix}, callback, asyncState);
    }
    
    /// <summary>
    /// Must receive the IAsyncResult from BeginSetTrustedFqdnCN. Faults from the call surface here
    /// as exceptions rather than as a status code.
    /// </summary>
    public uint EndSetTrustedFqdnCN(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Convenience overload that forwards a null user state.
    /// </summary>
    public void SetTrustedFqdnCNAsync(string[] FqdnSuffix) {
        this.SetTrustedFqdnCNAsync(FqdnSuffix, null);
    }
    
    /// <summary>
    /// Builds the shared completion delegate once, then queues the call. The caller's userState
    /// travels untouched to the Completed event.
    /// </summary>
    public void SetTrustedFqdnCNAsync(string[] FqdnSuffix, object userState) {
        if ((this.SetTrustedFqdnCNOperationCompleted == null)) {
            this.SetTrustedFqdnCNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTrustedFqdnCNOperationCompleted);
        }
        this.InvokeAsync("SetTrustedFqdnCN", new object[] {
                    FqdnSuffix}, this.SetTrustedFqdnCNOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises SetTrustedFqdnCNCompleted only when someone has subscribed; with no subscriber the
    /// status and any error are discarded.
    /// </summary>
    private void OnSetTrustedFqdnCNOperationCompleted(object arg) {
        if ((this.SetTrustedFqdnCNCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetTrustedFqdnCNCompleted(this, new SetTrustedFqdnCNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Reads the suffix list back as repeated FqdnSuffix elements. The request carries no
    /// arguments.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetTrustedFqdnCN"
        , RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint GetTrustedFqdnCN([System.Xml.Serialization.XmlElementAttribute("FqdnSuffix")] out string[] FqdnSuffix) {
        // An empty argument array is needed because the operation takes no inputs. The reply array
        // holds the status first and the suffix list second.
        object[] results = this.Invoke("GetTrustedFqdnCN", new object[0]);
        // The cast assumes slot 1 is a string array. A reply shaped differently raises
        // InvalidCastException before the status is returned.
        FqdnSuffix = ((string[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the same read without waiting. Pair it with EndGetTrustedFqdnCN to get both the
    /// status and the list.
    /// </summary>
    public System.IAsyncResult BeginGetTrustedFqdnCN(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetTrustedFqdnCN", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Same unpacking as GetTrustedFqdnCN, done after EndInvoke has waited for and checked the
    /// reply.
    /// </summary>
    public uint EndGetTrustedFqdnCN(System.IAsyncResult asyncResult, out string[] FqdnSuffix) {
        object[] results = this.EndInvoke(asyncResult);
        FqdnSuffix = ((string[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards a null user state to the main Async overload.
    /// </summary>
    public void GetTrustedFqdnCNAsync() {
        this.GetTrustedFqdnCNAsync(null);
    }
    
    /// <summary>
    /// The cached delegate routes completion to OnGetTrustedFqdnCNOperationCompleted. The suffix
    /// list reaches the caller only through the event args.
    /// </summary>
    public void GetTrustedFqdnCNAsync(object userState) {
        if ((this.GetTrustedFqdnCNOperationCompleted == null)) {
            this.GetTrustedFqdnCNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrustedFqdnCNOperationCompleted);
        }
        this.InvokeAsync("GetTrustedFqdnCN", new object[0], this.GetTrustedFqdnCNOperationCompleted, userState);
    }
    
    /// <summary>
    /// With no handler attached, the fetched list is thrown away.
    /// </summary>
    private void OnGetTrustedFqdnCNOperationCompleted(object arg) {
        if ((this.GetTrustedFqdnCNCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetTrustedFqdnCNCompleted(this, new GetTrustedFqdnCNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends each CrlType item as a Crl element. Its inner layout comes from how CrlType is marked
    /// for XmlSerializer.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetCRL"
        , RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint SetCRL([System.Xml.Serialization.XmlElementAttribute("Crl")] CrlType[] Crl) {
        // One argument slot holding the whole array, matching the single Crl parameter.
        object[] results = this.Invoke("SetCRL", new object[] {
                    Crl});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the upload of the Crl array and returns immediately with the handle for EndSetCRL.
    /// </summary>
    public System.IAsyncResult BeginSetCRL(CrlType[] Crl, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetCRL", new object[] {
                    Crl}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns only the StatusCode; a transport failure throws here instead.
    /// </summary>
    public uint EndSetCRL(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void SetCRLAsync(CrlType[] Crl) {
        this.SetCRLAsync(Crl, null);
    }
    
    /// <summary>
    /// Reuses the SetCRL completion delegate after the first call and passes the Crl array as the
    /// only argument.
    /// </summary>
    public void SetCRLAsync(CrlType[] Crl, object userState) {
        if ((this.SetCRLOperationCompleted == null)) {
            this.SetCRLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCRLOperationCompleted);
        }
        this.InvokeAsync("SetCRL", new object[] {
                    Crl}, this.SetCRLOperationCompleted, userState);
    }
    
    /// <summary>
    /// Wraps the invoke outcome in SetCRLCompletedEventArgs only when SetCRLCompleted has
    /// subscribers.
    /// </summary>
    private void OnSetCRLOperationCompleted(object arg) {
        if ((this.SetCRLCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetCRLCompleted(this, new SetCRLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Reads the stored revocation lists back as repeated Crl elements in a wrapped literal reply.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetCRL"
        , RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint GetCRL([System.Xml.Serialization.XmlElementAttribute("Crl")] out CrlType[] Crl) {
        // No request arguments. Slot 0 of the reply is the status and slot 1 is the CrlType array.
        object[] results = this.Invoke("GetCRL", new object[0]);
        // The Crl out parameter is filled before the status is returned. If Invoke throws, it is
        // never assigned for the caller.
        Crl = ((CrlType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking start of GetCRL; the handle must go to EndGetCRL.
    /// </summary>
    public System.IAsyncResult BeginGetCRL(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCRL", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Unpacks the same two slots as GetCRL once the reply is in.
    /// </summary>
    public uint EndGetCRL(System.IAsyncResult asyncResult, out CrlType[] Crl) {
        object[] results = this.EndInvoke(asyncResult);
        Crl = ((CrlType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void GetCRLAsync() {
        this.GetCRLAsync(null);
    }
    
    /// <summary>
    /// First use creates the delegate; the call itself carries no arguments.
    /// </summary>
    public void GetCRLAsync(object userState) {
        if ((this.GetCRLOperationCompleted == null)) {
            this.GetCRLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCRLOperationCompleted);
        }
        this.InvokeAsync("GetCRL", new object[0], this.GetCRLOperationCompleted, userState);
    }
    
    /// <summary>
    /// Drops the CRL result when nobody listens to GetCRLCompleted.
    /// </summary>
    private void OnGetCRLOperationCompleted(object arg) {
        if ((this.GetCRLCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCRLCompleted(this, new GetCRLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// CertReq is marked base64Binary, so it travels as base64 text and is decoded back to raw
    /// bytes before reaching the caller.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetServerCertificateReq"
        , RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint GetServerCertificateReq([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] CertReq) {
        // The reply array has two slots: the status, then the decoded byte array.
        object[] results = this.Invoke("GetServerCertificateReq", new object[0]);
        CertReq = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the certificate request read without blocking.
    /// </summary>
    public System.IAsyncResult BeginGetServerCertificateReq(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetServerCertificateReq", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Same two-slot unpacking as GetServerCertificateReq, after EndInvoke has completed the call.
    /// </summary>
    public uint EndGetServerCertificateReq(System.IAsyncResult asyncResult, out byte[] CertReq) {
        object[] results = this.EndInvoke(asyncResult);
        CertReq = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void GetServerCertificateReqAsync() {
        this.GetServerCertificateReqAsync(null);
    }
    
    /// <summary>
    /// Shares the cached GetServerCertificateReq completion delegate across calls.
    /// </summary>
    public void GetServerCertificateReqAsync(object userState) {
        if ((this.GetServerCertificateReqOperationCompleted == null)) {
            this.GetServerCertificateReqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerCertificateReqOperationCompleted);
        }
        this.InvokeAsync("GetServerCertificateReq", new object[0], this.GetServerCertificateReqOperationCompleted, userState);
    }
    
    /// <summary>
    /// The request bytes reach the caller only through GetServerCertificateReqCompletedEventArgs;
    /// with no subscriber they are lost.
    /// </summary>
    private void OnGetServerCertificateReqOperationCompleted(object arg) {
        if ((this.GetServerCertificateReqCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetServerCertificateReqCompleted(this, new GetServerCertificateReqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// PkiCaps has no XmlElement attribute, so XmlSerializer takes the element name from the
    /// parameter name. Renaming the parameter therefore changes the expected reply element.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetPkiCapabilities"
        , RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint GetPkiCapabilities(out PkiCapsType PkiCaps) {
        // Slot 1 holds a single PkiCapsType object rather than an array.
        object[] results = this.Invoke("GetPkiCapabilities", new object[0]);
        PkiCaps = ((PkiCapsType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the capability query and returns at once.
    /// </summary>
    public System.IAsyncResult BeginGetPkiCapabilities(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetPkiCapabilities", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Must be given the handle from BeginGetPkiCapabilities; it returns the status and fills
    /// PkiCaps.
    /// </summary>
    public uint EndGetPkiCapabilities(System.IAsyncResult asyncResult, out PkiCapsType PkiCaps) {
        object[] results = this.EndInvoke(asyncResult);
        PkiCaps = ((PkiCapsType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void GetPkiCapabilitiesAsync() {
        this.GetPkiCapabilitiesAsync(null);
    }
    
    /// <summary>
    /// Creates the completion delegate once and queues the argument-free call.
    /// </summary>
    public void GetPkiCapabilitiesAsync(object userState) {
        if ((this.GetPkiCapabilitiesOperationCompleted == null)) {
            this.GetPkiCapabilitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPkiCapabilitiesOperationCompleted);
        }
        this.InvokeAsync("GetPkiCapabilities", new object[0], this.GetPkiCapabilitiesOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises GetPkiCapabilitiesCompleted with the raw results only when a handler exists.
    /// </summary>
    private void OnGetPkiCapabilitiesOperationCompleted(object arg) {
        if ((this.GetPkiCapabilitiesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetPkiCapabilitiesCompleted(this, new GetPkiCapabilitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// The two bool parameters are marked XmlIgnore and are never sent as elements. By
    /// XmlSerializer's Specified naming rule, each one decides whether its paired element is
    /// written at all. ActiveStateAC has no such flag, so it is always sent.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetPowerSavingOptions"
        , RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint SetPowerSavingOptions(PowerStateType ActiveStateAC, PowerStateType WakeOnNetAccessThresholdAC, [System.Xml.Serialization.XmlIgnoreAttribute()] bool WakeOnNetAccessThresholdACSpecified, ushort WakeOnNetAccessSleepTimer, [System.Xml.Serialization.XmlIgnoreAttribute()] bool WakeOnNetAccessSleepTimerSpecified) {
        // All five values go in the array in parameter order, flags included. For example, a timer
        // of 30 with WakeOnNetAccessSleepTimerSpecified false sends no WakeOnNetAccessSleepTimer
        // element, and the 30 is ignored.
        object[] results = this.Invoke("SetPowerSavingOptions", new object[] {
                    ActiveStateAC,
                    WakeOnNetAccessThresholdAC,
                    WakeOnNetAccessThresholdACSpecified,
                    WakeOnNetAccessSleepTimer,
                    WakeOnNetAccessSleepTimerSpecified});
        // Only the StatusCode is returned; the caller learns nothing else about what was applied.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Same five values as SetPowerSavingOptions in the same order. Keep this array in step with
    /// the blocking form.
    /// </summary>
    public System.IAsyncResult BeginSetPowerSavingOptions(PowerStateType ActiveStateAC, PowerStateType WakeOnNetAccessThresholdAC, bool WakeOnNetAccessThresholdACSpecified, ushort WakeOnNetAccessSleepTimer, bool WakeOnNetAccessSleepTimerSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetPowerSavingOptions", new object[] {
                    ActiveStateAC,
                    WakeOnNetAccessThresholdAC,
                    WakeOnNetAccessThresholdACSpecified,
                    WakeOnNetAccessSleepTimer,
                    WakeOnNetAccessSleepTimerSpecified}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status from the reply once the Begin call has completed.
    /// </summary>
    public uint EndSetPowerSavingOptions(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload carrying all five power values.
    /// </summary>
    public void SetPowerSavingOptionsAsync(PowerStateType ActiveStateAC, PowerStateType WakeOnNetAccessThresholdAC, bool WakeOnNetAccessThresholdACSpecified, ushort WakeOnNetAccessSleepTimer, bool WakeOnNetAccessSleepTimerSpecified) {
        this.SetPowerSavingOptionsAsync(ActiveStateAC, WakeOnNetAccessThresholdAC, WakeOnNetAccessThresholdACSpecified, WakeOnNetAccessSleepTimer, WakeOnNetAccessSleepTimerSpecified, null);
    }
    
    /// <summary>
    /// The argument array must keep the same order as in SetPowerSavingOptions, or values land on
    /// the wrong elements.
    /// </summary>
    public void SetPowerSavingOptionsAsync(PowerStateType ActiveStateAC, PowerStateType WakeOnNetAccessThresholdAC, bool WakeOnNetAccessThresholdACSpecified, ushort WakeOnNetAccessSleepTimer, bool WakeOnNetAccessSleepTimerSpecified, object userState) {
        if ((this.SetPowerSavingOptionsOperationCompleted == null)) {
            this.SetPowerSavingOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPowerSavingOptionsOperationCompleted);
        }
        this.InvokeAsync("SetPowerSavingOptions", new object[] {
                    ActiveStateAC,
                    WakeOnNetAccessThresholdAC,
                    WakeOnNetAccessThresholdACSpecified,
                    WakeOnNetAccessSleepTimer,
                    WakeOnNetAccessSleepTimerSpecified}, this.SetPowerSavingOptionsOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises SetPowerSavingOptionsCompleted only when there is a subscriber.
    /// </summary>
    private void OnSetPowerSavingOptionsOperationCompleted(object arg) {
        if ((this.SetPowerSavingOptionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetPowerSavingOptionsCompleted(this, new SetPowerSavingOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Reads back the power settings. Each bool reports whether its paired element was present in
    /// the reply.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetPowerSavingOptions"
        , RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint GetPowerSavingOptions(out PowerStateType ActiveStateAC, out PowerStateType WakeOnNetAccessThresholdAC, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool WakeOnNetAccessThresholdACSpecified, out ushort WakeOnNetAccessSleepTimer, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool WakeOnNetAccessSleepTimerSpecified) {
        // The reply array has six slots: the status, then the five out values in declaration
        // order.
        object[] results = this.Invoke("GetPowerSavingOptions", new object[0]);
        // Slot 1 is ActiveStateAC, which has no presence flag.
        ActiveStateAC = ((PowerStateType)(results[1]));
        WakeOnNetAccessThresholdAC = ((PowerStateType)(results[2]));
        // False here means the reply had no WakeOnNetAccessThresholdAC element. In that case the
        // value in slot 2 is the enum's default rather than a device setting.
        WakeOnNetAccessThresholdACSpecified = ((bool)(results[3]));
        // Slots 4 and 5 work the same way as slots 2 and 3: the timer is meaningful only when slot
        // 5 is true.
        WakeOnNetAccessSleepTimer = ((ushort)(results[4]));
        WakeOnNetAccessSleepTimerSpecified = ((bool)(results[5]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the power options read without blocking.
    /// </summary>
    public System.IAsyncResult BeginGetPowerSavingOptions(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetPowerSavingOptions", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Same six-slot unpacking as GetPowerSavingOptions, done after EndInvoke has waited for the
    /// reply.
    /// </summary>
    public uint EndGetPowerSavingOptions(System.IAsyncResult asyncResult, out PowerStateType ActiveStateAC, out PowerStateType WakeOnNetAccessThresholdAC, out bool WakeOnNetAccessThresholdACSpecified, out ushort WakeOnNetAccessSleepTimer, out bool WakeOnNetAccessSleepTimerSpecified) {
        object[] results = this.EndInvoke(asyncResult);
        ActiveStateAC = ((PowerStateType)(results[1]));
        WakeOnNetAccessThresholdAC = ((PowerStateType)(results[2]));
        WakeOnNetAccessThresholdACSpecified = ((bool)(results[3]));
        WakeOnNetAccessSleepTimer = ((ushort)(results[4]));
        WakeOnNetAccessSleepTimerSpecified = ((bool)(results[5]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void GetPowerSavingOptionsAsync() {
        this.GetPowerSavingOptionsAsync(null);
    }
    
    /// <summary>
    /// Creates the shared completion delegate on first use, then queues the call.
    /// </summary>
    public void GetPowerSavingOptionsAsync(object userState) {
        if ((this.GetPowerSavingOptionsOperationCompleted == null)) {
            this.GetPowerSavingOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerSavingOptionsOperationCompleted);
        }
        this.InvokeAsync("GetPowerSavingOptions", new object[0], this.GetPowerSavingOptionsOperationCompleted, userState);
    }
    
    /// <summary>
    /// The five values reach the caller only through GetPowerSavingOptionsCompletedEventArgs;
    /// nothing is raised without a subscriber.
    /// </summary>
    private void OnGetPowerSavingOptionsOperationCompleted(object arg) {
        if ((this.GetPowerSavingOptionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetPowerSavingOptionsCompleted(this, new GetPowerSavingOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// PID and PPS are both marked base64Binary and are sent as base64 text elements in that order.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetTLSPSK"
        , RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint SetTLSPSK([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PPS) {
        // The order of the two slots must match the parameter order.
        object[] results = this.Invoke("SetTLSPSK", new object[] {
                    PID,
                    PPS});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the TLSPSK update and returns at once.
    /// </summary>
    public System.IAsyncResult BeginSetTLSPSK(byte[] PID, byte[] PPS, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTLSPSK", new object[] {
                    PID,
                    PPS}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status from the reply to BeginSetTLSPSK.
    /// </summary>
    public uint EndSetTLSPSK(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void SetTLSPSKAsync(byte[] PID, byte[] PPS) {
        this.SetTLSPSKAsync(PID, PPS, null);
    }
    
    /// <summary>
    /// Reuses the cached delegate and queues PID and PPS as the two arguments.
    /// </summary>
    public void SetTLSPSKAsync(byte[] PID, byte[] PPS, object userState) {
        if ((this.SetTLSPSKOperationCompleted == null)) {
            this.SetTLSPSKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTLSPSKOperationCompleted);
        }
        this.InvokeAsync("SetTLSPSK", new object[] {
                    PID,
                    PPS}, this.SetTLSPSKOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises SetTLSPSKCompleted only when a handler is attached.
    /// </summary>
    private void OnSetTLSPSKOperationCompleted(object arg) {
        if ((this.SetTLSPSKCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetTLSPSKCompleted(this, new SetTLSPSKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes no inputs and sends an empty wrapped request. Only the StatusCode comes back.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/PartialUnprovision"
        , RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint PartialUnprovision() {
        // Slot 0 is the only value read from the reply.
        object[] results = this.Invoke("PartialUnprovision", new object[0]);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Non-blocking start of PartialUnprovision.
    /// </summary>
    public System.IAsyncResult BeginPartialUnprovision(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("PartialUnprovision", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Completes the Begin call and returns its status.
    /// </summary>
    public uint EndPartialUnprovision(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void PartialUnprovisionAsync() {
        this.PartialUnprovisionAsync(null);
    }
    
    /// <summary>
    /// Creates the completion delegate once and queues the argument-free call.
    /// </summary>
    public void PartialUnprovisionAsync(object userState) {
        if ((this.PartialUnprovisionOperationCompleted == null)) {
            this.PartialUnprovisionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartialUnprovisionOperationCompleted);
        }
        this.InvokeAsync("PartialUnprovision", new object[0], this.PartialUnprovisionOperationCompleted, userState);
    }
    
    /// <summary>
    /// With no PartialUnprovisionCompleted subscriber, the status and any error are discarded.
    /// </summary>
    private void OnPartialUnprovisionOperationCompleted(object arg) {
        if ((this.PartialUnprovisionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.PartialUnprovisionCompleted(this, new PartialUnprovisionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The action string and the element namespaces are set separately in this attribute, so
    /// changing one does not change the other. The password travels as a plain string element.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetMEBxPassword"
        , RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint SetMEBxPassword(string Password) {
        // A single slot holds the password string.
        object[] results = this.Invoke("SetMEBxPassword", new object[] {
                    Password});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the password update and returns immediately.
    /// </summary>
    public System.IAsyncResult BeginSetMEBxPassword(string Password, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetMEBxPassword", new object[] {
                    Password}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the StatusCode once the reply to BeginSetMEBxPassword is in.
    /// </summary>
    public uint EndSetMEBxPassword(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void SetMEBxPasswordAsync(string Password) {
        this.SetMEBxPasswordAsync(Password, null);
    }
    
    /// <summary>
    /// Shares the cached SetMEBxPassword completion delegate and passes the password as the only
    /// argument.
    /// </summary>
    public void SetMEBxPasswordAsync(string Password, object userState) {
        if ((this.SetMEBxPasswordOperationCompleted == null)) {
            this.SetMEBxPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMEBxPasswordOperationCompleted);
        }
        this.InvokeAsync("SetMEBxPassword", new object[] {
                    Password}, this.SetMEBxPasswordOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises SetMEBxPasswordCompleted only when a handler exists.
    /// </summary>
    private void OnSetMEBxPasswordOperationCompleted(object arg) {
        if ((this.SetMEBxPasswordCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetMEBxPasswordCompleted(this, new SetMEBxPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// OTP is marked base64Binary and goes out as base64 text. As with SetMEBxPassword, the action
    /// string and the element namespaces are configured separately.
    /// </summary>
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetProvisioningServerOTP"
        , RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public uint SetProvisioningServerOTP([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] OTP) {
        // A single slot holds the OTP bytes.
        object[] results = this.Invoke("SetProvisioningServerOTP", new object[] {
                    OTP});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the OTP update without blocking.
    /// </summary>
    public System.IAsyncResult BeginSetProvisioningServerOTP(byte[] OTP, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetProvisioningServerOTP", new object[] {
                    OTP}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status from the completed call; a fault is thrown here.
    /// </summary>
    public uint EndSetProvisioningServerOTP(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void SetProvisioningServerOTPAsync(byte[] OTP) {
        this.SetProvisioningServerOTPAsync(OTP, null);
    }
    
    /// <summary>
    /// Creates the completion delegate once and queues the call with the OTP bytes.
    /// </summary>
    public void SetProvisioningServerOTPAsync(byte[] OTP, object userState) {
        if ((this.SetProvisioningServerOTPOperationCompleted == null)) {
            this.SetProvisioningServerOTPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProvisioningServerOTPOperationCompleted);
        }
        this.InvokeAsync("SetProvisioningServerOTP", new object[] {
                    OTP}, this.SetProvisioningServerOTPOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the outcome to SetProvisioningServerOTPCompleted only when it has subscribers.
    /// </summary>
    private void OnSetProvisioningServerOTPOperationCompleted(object arg) {
        if ((this.SetProvisioningServerOTPCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetProvisioningServerOTPCompleted(this, new SetProvisioningServerOTPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}
