/*
 * Client proxy for a remote security administration SOAP service. Each operation is offered as a
 * blocking call, as a Begin/End pair and as an event-based Async overload, and every one of them
 * hands the operation name and an object array of inputs to the SoapHttpClientProtocol base class.
 * The base class sends a wrapped document/literal request. It returns an object array whose slot 0
 * is always cast to the uint StatusCode; slot 1, where an operation has an out value, holds that
 * value. The event path keeps one lazily created SendOrPostCallback per operation, and that
 * callback raises the operation's Completed event only if a handler is attached. A Begin call's
 * IAsyncResult must be passed to the matching End method to get the status.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

	#pragma warning disable 1591
	
	public partial class SecurityAdministrationService : SoapHttpClientProtocol {
		
		/// <summary>
		/// Starts SetEnvironmentDetection without blocking, with Params as the only entry of the
		/// request array. The outcome can only be read by passing the returned IAsyncResult to
		/// EndSetEnvironmentDetection.
		/// </summary>
		public System.IAsyncResult BeginSetEnvironmentDetection(EnvironmentDetectionType Params, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SetEnvironmentDetection", new object[] {
						Params}, callback, asyncState);
		}
		
		/// <summary>
		/// Waits for the started call if it has not yet finished. A SOAP fault comes out of
		/// EndInvoke as an exception rather than as a status code, so the cast below is reached
		/// only when a response arrived.
		/// </summary>
		public uint EndSetEnvironmentDetection(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// Slot 0 is the StatusCode response element. This operation has no out value, so no
			// other slot is read.
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState, so the UserState seen by the Completed handler is null.
		/// </summary>
		public void SetEnvironmentDetectionAsync(EnvironmentDetectionType Params) {
			this.SetEnvironmentDetectionAsync(Params, null);
		}
		
		public void SetEnvironmentDetectionAsync(EnvironmentDetectionType Params, object userState) {
			// The delegate is created on first use and stored in a field, so every later
			// SetEnvironmentDetectionAsync call reuses that one instance.
			if ((this.SetEnvironmentDetectionOperationCompleted == null)) {
				this.SetEnvironmentDetectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEnvironmentDetectionOperationCompleted);
			}
			// Returns at once. When the call ends, the base class invokes the stored callback with
			// an InvokeCompletedEventArgs holding the results, any error, the cancel flag and the
			// userState given here.
			this.InvokeAsync("SetEnvironmentDetection", new object[] {
						Params}, this.SetEnvironmentDetectionOperationCompleted, userState);
		}
		
		/// <summary>
		/// Reached only through the stored callback. It turns the base class's generic completion
		/// data into the operation's own event args type.
		/// </summary>
		private void OnSetEnvironmentDetectionOperationCompleted(object arg) {
			// If no handler is attached when the call ends, the status and any error are dropped
			// without notice.
			if ((this.SetEnvironmentDetectionCompleted != null)) {
				// The base class reports InvokeAsync completions with InvokeCompletedEventArgs, so
				// this cast is expected to hold for arg.
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Results, Error, Cancelled and UserState are passed on unchanged. Results is not
				// read here, so a failed call reaches the handler with Error set instead of
				// throwing in this method.
				this.SetEnvironmentDetectionCompleted(this, new SetEnvironmentDetectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The action string and the request and response namespaces in this attribute are what the
		/// service matches on. The action uses a different path from the two namespaces, and each
		/// must stay as the service defines it. Wrapped style puts the parameters inside an element
		/// named for the operation.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetEnvironmentDetec" +
			"tion", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint GetEnvironmentDetection(out EnvironmentDetectionType Params) {
			// No inputs, so an empty array is sent. The response holds StatusCode in slot 0 and
			// the Params element in slot 1.
			object[] results = this.Invoke("GetEnvironmentDetection", new object[0]);
			// Params is assigned from slot 1 whatever the status says, so the returned StatusCode
			// should be checked before Params is trusted.
			Params = ((EnvironmentDetectionType)(results[1]));
			// No status value is checked here, so a failing code reaches the caller as an ordinary
			// return value.
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Sends the same empty input array as the blocking call. Params is only available later
		/// from EndGetEnvironmentDetection.
		/// </summary>
		public System.IAsyncResult BeginGetEnvironmentDetection(System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetEnvironmentDetection", new object[0], callback, asyncState);
		}
		
		/// <summary>
		/// Reads the same two slots as GetEnvironmentDetection, so the blocking path and the
		/// Begin/End path give identical results for the same response.
		/// </summary>
		public uint EndGetEnvironmentDetection(System.IAsyncResult asyncResult, out EnvironmentDetectionType Params) {
			object[] results = this.EndInvoke(asyncResult);
			// Cast from slot 1 as in the blocking call; EndInvoke has already returned or thrown
			// before this line runs.
			Params = ((EnvironmentDetectionType)(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Same call with no userState; handlers then see a null UserState.
		/// </summary>
		public void GetEnvironmentDetectionAsync() {
			this.GetEnvironmentDetectionAsync(null);
		}
		
		public void GetEnvironmentDetectionAsync(object userState) {
			// The GetEnvironmentDetection callback field is filled only when still null, so one
			// delegate serves every pending GetEnvironmentDetection call.
			if ((this.GetEnvironmentDetectionOperationCompleted == null)) {
				this.GetEnvironmentDetectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnvironmentDetectionOperationCompleted);
			}
			// Uses an empty argument array, matching the blocking call, because the operation
			// takes no request parameters.
			this.InvokeAsync("GetEnvironmentDetection", new object[0], this.GetEnvironmentDetectionOperationCompleted, userState);
		}
		
		/// <summary>
		/// Converts the completion data for GetEnvironmentDetection. Extracting Params from Results
		/// is left to GetEnvironmentDetectionCompletedEventArgs.
		/// </summary>
		private void OnGetEnvironmentDetectionOperationCompleted(object arg) {
			// Without a subscriber, the fetched Params value is discarded.
			if ((this.GetEnvironmentDetectionCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The sender passed is this proxy, so one handler shared by several proxies can
				// tell which instance finished.
				this.GetEnvironmentDetectionCompleted(this, new GetEnvironmentDetectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Same action and namespace scheme as the other operations. The return element is again
		/// named StatusCode, which is why slot 0 holds it.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/EnumeratePowerPack" +
			"ages", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint EnumeratePowerPackages([System.Xml.Serialization.XmlElementAttribute("PolicyGUID", DataType="base64Binary")] out byte[][] PolicyGUID) {
			// Takes no inputs; the reply lists the policy packages as repeated elements that are
			// decoded into slot 1.
			object[] results = this.Invoke("EnumeratePowerPackages", new object[0]);
			// The element name PolicyGUID together with base64Binary means each repeated
			// PolicyGUID element is base64 text decoded into one byte array. A reply with three
			// such elements gives a byte[][] of length 3.
			PolicyGUID = ((byte[][])(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Begin form of EnumeratePowerPackages; the jagged array is returned only by
		/// EndEnumeratePowerPackages.
		/// </summary>
		public System.IAsyncResult BeginEnumeratePowerPackages(System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("EnumeratePowerPackages", new object[0], callback, asyncState);
		}
		
		/// <summary>
		/// Same slot layout as the blocking EnumeratePowerPackages: status at 0, the array of GUID
		/// byte arrays at 1.
		/// </summary>
		public uint EndEnumeratePowerPackages(System.IAsyncResult asyncResult, out byte[][] PolicyGUID) {
			object[] results = this.EndInvoke(asyncResult);
			PolicyGUID = ((byte[][])(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void EnumeratePowerPackagesAsync() {
			this.EnumeratePowerPackagesAsync(null);
		}
		
		public void EnumeratePowerPackagesAsync(object userState) {
			// The callback for EnumeratePowerPackages is created once and kept, so repeated calls
			// do not allocate new delegates.
			if ((this.EnumeratePowerPackagesOperationCompleted == null)) {
				this.EnumeratePowerPackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumeratePowerPackagesOperationCompleted);
			}
			// Starts the enumeration in the background. Completion is reported only through
			// EnumeratePowerPackagesCompleted.
			this.InvokeAsync("EnumeratePowerPackages", new object[0], this.EnumeratePowerPackagesOperationCompleted, userState);
		}
		
		private void OnEnumeratePowerPackagesOperationCompleted(object arg) {
			// A completion without a subscriber is lost; attach the handler before calling
			// EnumeratePowerPackagesAsync.
			if ((this.EnumeratePowerPackagesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.EnumeratePowerPackagesCompleted(this, new EnumeratePowerPackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The base64Binary data type on the PolicyGUID parameter makes the byte array travel as
		/// base64 text inside the wrapped request.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetPowerPackage", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint GetPowerPackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PolicyGUID, out string PolicyDescriptor) {
			// The single GUID byte array fills slot 0 of the request, so the array's order must
			// match the parameter order of the method signature.
			object[] results = this.Invoke("GetPowerPackage", new object[] {
						PolicyGUID});
			// The descriptor is returned as a plain string from slot 1, with no parsing done here.
			PolicyDescriptor = ((string)(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Starts GetPowerPackage for one GUID. The descriptor comes back only through
		/// EndGetPowerPackage.
		/// </summary>
		public System.IAsyncResult BeginGetPowerPackage(byte[] PolicyGUID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetPowerPackage", new object[] {
						PolicyGUID}, callback, asyncState);
		}
		
		/// <summary>
		/// Returns StatusCode and sets PolicyDescriptor from slot 1, matching the blocking
		/// GetPowerPackage.
		/// </summary>
		public uint EndGetPowerPackage(System.IAsyncResult asyncResult, out string PolicyDescriptor) {
			object[] results = this.EndInvoke(asyncResult);
			PolicyDescriptor = ((string)(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetPowerPackageAsync(byte[] PolicyGUID) {
			this.GetPowerPackageAsync(PolicyGUID, null);
		}
		
		public void GetPowerPackageAsync(byte[] PolicyGUID, object userState) {
			// Lazily builds and caches the GetPowerPackage completion callback.
			if ((this.GetPowerPackageOperationCompleted == null)) {
				this.GetPowerPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerPackageOperationCompleted);
			}
			// Carries the same single-element input array as the blocking call.
			this.InvokeAsync("GetPowerPackage", new object[] {
						PolicyGUID}, this.GetPowerPackageOperationCompleted, userState);
		}
		
		private void OnGetPowerPackageOperationCompleted(object arg) {
			// With no handler attached, the fetched descriptor is dropped.
			if ((this.GetPowerPackageCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetPowerPackageCompleted(this, new GetPowerPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Wrapped document/literal binding again. The out GUID is declared base64Binary, so the
		/// response element is decoded from base64.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetActivePowerPack" +
			"age", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint GetActivePowerPackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] PolicyGUID) {
			// No inputs; the reply carries one GUID.
			object[] results = this.Invoke("GetActivePowerPackage", new object[0]);
			// Slot 1 is a single byte array here, not the jagged array of EnumeratePowerPackages.
			// It has the same base64 form as the PolicyGUID input of GetPowerPackage and
			// SetActivePowerPackage, so it can be passed back to them.
			PolicyGUID = ((byte[])(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Begin form of GetActivePowerPackage with an empty input array.
		/// </summary>
		public System.IAsyncResult BeginGetActivePowerPackage(System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetActivePowerPackage", new object[0], callback, asyncState);
		}
		
		/// <summary>
		/// Sets PolicyGUID from slot 1 once the call finishes, as the blocking form does.
		/// </summary>
		public uint EndGetActivePowerPackage(System.IAsyncResult asyncResult, out byte[] PolicyGUID) {
			object[] results = this.EndInvoke(asyncResult);
			PolicyGUID = ((byte[])(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetActivePowerPackageAsync() {
			this.GetActivePowerPackageAsync(null);
		}
		
		public void GetActivePowerPackageAsync(object userState) {
			// Creates the GetActivePowerPackage callback on first use only.
			if ((this.GetActivePowerPackageOperationCompleted == null)) {
				this.GetActivePowerPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActivePowerPackageOperationCompleted);
			}
			// Starts the query; the GUID reaches callers only through
			// GetActivePowerPackageCompleted.
			this.InvokeAsync("GetActivePowerPackage", new object[0], this.GetActivePowerPackageOperationCompleted, userState);
		}
		
		private void OnGetActivePowerPackageOperationCompleted(object arg) {
			// No subscriber means the active GUID is not delivered anywhere.
			if ((this.GetActivePowerPackageCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetActivePowerPackageCompleted(this, new GetActivePowerPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes one GUID in base64 form and returns only a status, so the response has no slot 1.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetActivePowerPack" +
			"age", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint SetActivePowerPackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PolicyGUID) {
			// The GUID is the only request entry, typically one obtained from
			// EnumeratePowerPackages or GetActivePowerPackage.
			object[] results = this.Invoke("SetActivePowerPackage", new object[] {
						PolicyGUID});
			// Only the StatusCode shows whether the package was switched; no other result is
			// returned.
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginSetActivePowerPackage(byte[] PolicyGUID, System.AsyncCallback callback, object asyncState) {
			// Same one-element input array as the blocking SetActivePowerPackage.
			return this.BeginInvoke("SetActivePowerPackage", new object[] {
						PolicyGUID}, callback, asyncState);
		}
		
		/// <summary>
		/// Returns only slot 0, because the operation has no out value.
		/// </summary>
		public uint EndSetActivePowerPackage(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void SetActivePowerPackageAsync(byte[] PolicyGUID) {
			this.SetActivePowerPackageAsync(PolicyGUID, null);
		}
		
		public void SetActivePowerPackageAsync(byte[] PolicyGUID, object userState) {
			// Caches the SetActivePowerPackage callback after its first creation.
			if ((this.SetActivePowerPackageOperationCompleted == null)) {
				this.SetActivePowerPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetActivePowerPackageOperationCompleted);
			}
			// Starts the switch in the background; the status arrives through
			// SetActivePowerPackageCompleted.
			this.InvokeAsync("SetActivePowerPackage", new object[] {
						PolicyGUID}, this.SetActivePowerPackageOperationCompleted, userState);
		}
		
		private void OnSetActivePowerPackageOperationCompleted(object arg) {
			// Without a handler, the status of the switch is never reported.
			if ((this.SetActivePowerPackageCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.SetActivePowerPackageCompleted(this, new SetActivePowerPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Sends one GlobalPowerPolicyType object, serialized as an element inside the wrapped
		/// request.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetGlobalPowerPoli" +
			"cy", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint SetGlobalPowerPolicy(GlobalPowerPolicyType GlobalPowerPolicy) {
			// The policy object is the sole request entry; only a status comes back.
			object[] results = this.Invoke("SetGlobalPowerPolicy", new object[] {
						GlobalPowerPolicy});
			// Reads only slot 0, since SetGlobalPowerPolicy has no out value.
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginSetGlobalPowerPolicy(GlobalPowerPolicyType GlobalPowerPolicy, System.AsyncCallback callback, object asyncState) {
			// Begin form; EndSetGlobalPowerPolicy returns the status.
			return this.BeginInvoke("SetGlobalPowerPolicy", new object[] {
						GlobalPowerPolicy}, callback, asyncState);
		}
		
		/// <summary>
		/// Returns the status only, like the blocking form.
		/// </summary>
		public uint EndSetGlobalPowerPolicy(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void SetGlobalPowerPolicyAsync(GlobalPowerPolicyType GlobalPowerPolicy) {
			this.SetGlobalPowerPolicyAsync(GlobalPowerPolicy, null);
		}
		
		public void SetGlobalPowerPolicyAsync(GlobalPowerPolicyType GlobalPowerPolicy, object userState) {
			// Caches the SetGlobalPowerPolicy callback after creating it once.
			if ((this.SetGlobalPowerPolicyOperationCompleted == null)) {
				this.SetGlobalPowerPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGlobalPowerPolicyOperationCompleted);
			}
			// Passes the same single policy object as the blocking call.
			this.InvokeAsync("SetGlobalPowerPolicy", new object[] {
						GlobalPowerPolicy}, this.SetGlobalPowerPolicyOperationCompleted, userState);
		}
		
		private void OnSetGlobalPowerPolicyOperationCompleted(object arg) {
			// Without a handler, the outcome of the policy change is lost.
			if ((this.SetGlobalPowerPolicyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.SetGlobalPowerPolicyCompleted(this, new SetGlobalPowerPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Counterpart of SetGlobalPowerPolicy; the policy comes back as the out value.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetGlobalPowerPoli" +
			"cy", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint GetGlobalPowerPolicy(out GlobalPowerPolicyType GlobalPowerPolicy) {
			// Empty request; slot 1 of the response is the current policy object.
			object[] results = this.Invoke("GetGlobalPowerPolicy", new object[0]);
			// The policy is set from slot 1 before the status is returned, so the status should be
			// checked first.
			GlobalPowerPolicy = ((GlobalPowerPolicyType)(results[1]));
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginGetGlobalPowerPolicy(System.AsyncCallback callback, object asyncState) {
			// Begin form with no inputs.
			return this.BeginInvoke("GetGlobalPowerPolicy", new object[0], callback, asyncState);
		}
		
		public uint EndGetGlobalPowerPolicy(System.IAsyncResult asyncResult, out GlobalPowerPolicyType GlobalPowerPolicy) {
			// Same slot reading as GetGlobalPowerPolicy.
			object[] results = this.EndInvoke(asyncResult);
			GlobalPowerPolicy = ((GlobalPowerPolicyType)(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void GetGlobalPowerPolicyAsync() {
			this.GetGlobalPowerPolicyAsync(null);
		}
		
		public void GetGlobalPowerPolicyAsync(object userState) {
			// Creates the GetGlobalPowerPolicy callback only once.
			if ((this.GetGlobalPowerPolicyOperationCompleted == null)) {
				this.GetGlobalPowerPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGlobalPowerPolicyOperationCompleted);
			}
			// Starts the read; the policy reaches callers through GetGlobalPowerPolicyCompleted.
			this.InvokeAsync("GetGlobalPowerPolicy", new object[0], this.GetGlobalPowerPolicyOperationCompleted, userState);
		}
		
		private void OnGetGlobalPowerPolicyOperationCompleted(object arg) {
			// An unhandled completion discards the fetched policy.
			if ((this.GetGlobalPowerPolicyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetGlobalPowerPolicyCompleted(this, new GetGlobalPowerPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Adds a key pair to the service's store and returns a numeric handle for it.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreAddKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint CertStoreAddKey(KeyPairType KeyPair, out uint KeyPairHandle) {
			// The KeyPairType object is the only request entry.
			object[] results = this.Invoke("CertStoreAddKey", new object[] {
						KeyPair});
			// Slot 1 is the handle the service gave the new key. The same uint type is the
			// KeyPairHandle input of CertStoreGetKey, CertStoreRemoveKey and
			// CertStoreGetPKCS10Request.
			KeyPairHandle = ((uint)(results[1]));
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginCertStoreAddKey(KeyPairType KeyPair, System.AsyncCallback callback, object asyncState) {
			// Begin form; the handle is read by EndCertStoreAddKey.
			return this.BeginInvoke("CertStoreAddKey", new object[] {
						KeyPair}, callback, asyncState);
		}
		
		public uint EndCertStoreAddKey(System.IAsyncResult asyncResult, out uint KeyPairHandle) {
			object[] results = this.EndInvoke(asyncResult);
			// Reads the handle from slot 1, as the blocking form does.
			KeyPairHandle = ((uint)(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void CertStoreAddKeyAsync(KeyPairType KeyPair) {
			this.CertStoreAddKeyAsync(KeyPair, null);
		}
		
		public void CertStoreAddKeyAsync(KeyPairType KeyPair, object userState) {
			// Lazily creates the CertStoreAddKey callback.
			if ((this.CertStoreAddKeyOperationCompleted == null)) {
				this.CertStoreAddKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreAddKeyOperationCompleted);
			}
			// Sends the key pair in the background; the handle arrives through
			// CertStoreAddKeyCompleted.
			this.InvokeAsync("CertStoreAddKey", new object[] {
						KeyPair}, this.CertStoreAddKeyOperationCompleted, userState);
		}
		
		private void OnCertStoreAddKeyOperationCompleted(object arg) {
			// Without a handler, the new handle is never delivered, even though the key may
			// already have been added by the service.
			if ((this.CertStoreAddKeyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.CertStoreAddKeyCompleted(this, new CertStoreAddKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Looks up a stored key by handle. The out value is named PublicKey but has the same
		/// KeyPairType as the input of CertStoreAddKey.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreGetKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint CertStoreGetKey(uint KeyPairHandle, out KeyPairType PublicKey) {
			// The handle is sent as a plain unsigned integer element.
			object[] results = this.Invoke("CertStoreGetKey", new object[] {
						KeyPairHandle});
			// Slot 1 is cast to KeyPairType; only the service decides which fields of it are
			// filled.
			PublicKey = ((KeyPairType)(results[1]));
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginCertStoreGetKey(uint KeyPairHandle, System.AsyncCallback callback, object asyncState) {
			// Begin form with the handle as the only input.
			return this.BeginInvoke("CertStoreGetKey", new object[] {
						KeyPairHandle}, callback, asyncState);
		}
		
		public uint EndCertStoreGetKey(System.IAsyncResult asyncResult, out KeyPairType PublicKey) {
			object[] results = this.EndInvoke(asyncResult);
			// Reads PublicKey from slot 1, as the blocking form does.
			PublicKey = ((KeyPairType)(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void CertStoreGetKeyAsync(uint KeyPairHandle) {
			this.CertStoreGetKeyAsync(KeyPairHandle, null);
		}
		
		public void CertStoreGetKeyAsync(uint KeyPairHandle, object userState) {
			// Caches the CertStoreGetKey callback.
			if ((this.CertStoreGetKeyOperationCompleted == null)) {
				this.CertStoreGetKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreGetKeyOperationCompleted);
			}
			// Same single-handle argument array as the blocking call.
			this.InvokeAsync("CertStoreGetKey", new object[] {
						KeyPairHandle}, this.CertStoreGetKeyOperationCompleted, userState);
		}
		
		private void OnCertStoreGetKeyOperationCompleted(object arg) {
			// If nothing is subscribed, the fetched key is dropped.
			if ((this.CertStoreGetKeyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.CertStoreGetKeyCompleted(this, new CertStoreGetKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Lists key handles, optionally filtered by FindByCert.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreEnumerate" +
			"Keys", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint CertStoreEnumerateKeys(uint FindByCert, [System.Xml.Serialization.XmlIgnoreAttribute()] bool FindByCertSpecified, [System.Xml.Serialization.XmlElementAttribute("KeyPairHandles")] out uint[] KeyPairHandles) {
			// FindByCertSpecified is marked XmlIgnore and follows the XmlSerializer Specified
			// rule. For example, (5, true) sends a FindByCert element with 5, while (5, false)
			// leaves FindByCert out of the request. It still takes an array slot so the positions
			// line up with the method parameters.
			object[] results = this.Invoke("CertStoreEnumerateKeys", new object[] {
						FindByCert,
						FindByCertSpecified});
			// Repeated KeyPairHandles elements in the reply are collected into one uint array in
			// slot 1.
			KeyPairHandles = ((uint[])(results[1]));
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginCertStoreEnumerateKeys(uint FindByCert, bool FindByCertSpecified, System.AsyncCallback callback, object asyncState) {
			// Begin form; the same two-entry array is passed, including the Specified flag.
			return this.BeginInvoke("CertStoreEnumerateKeys", new object[] {
						FindByCert,
						FindByCertSpecified}, callback, asyncState);
		}
		
		public uint EndCertStoreEnumerateKeys(System.IAsyncResult asyncResult, out uint[] KeyPairHandles) {
			object[] results = this.EndInvoke(asyncResult);
			// Reads the handle array from slot 1, as the blocking form does.
			KeyPairHandles = ((uint[])(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void CertStoreEnumerateKeysAsync(uint FindByCert, bool FindByCertSpecified) {
			this.CertStoreEnumerateKeysAsync(FindByCert, FindByCertSpecified, null);
		}
		
		public void CertStoreEnumerateKeysAsync(uint FindByCert, bool FindByCertSpecified, object userState) {
			// Creates the CertStoreEnumerateKeys callback only once.
			if ((this.CertStoreEnumerateKeysOperationCompleted == null)) {
				this.CertStoreEnumerateKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreEnumerateKeysOperationCompleted);
			}
			// The Specified flag is passed here too, so the filter rule is the same on every call
			// path.
			this.InvokeAsync("CertStoreEnumerateKeys", new object[] {
						FindByCert,
						FindByCertSpecified}, this.CertStoreEnumerateKeysOperationCompleted, userState);
		}
		
		private void OnCertStoreEnumerateKeysOperationCompleted(object arg) {
			// With no handler attached, the handle list is lost.
			if ((this.CertStoreEnumerateKeysCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.CertStoreEnumerateKeysCompleted(this, new CertStoreEnumerateKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Removes one key by handle and returns only a status.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreRemoveKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint CertStoreRemoveKey(uint KeyPairHandle) {
			// The handle is the only request entry.
			object[] results = this.Invoke("CertStoreRemoveKey", new object[] {
						KeyPairHandle});
			// Only slot 0 is read; the status alone tells whether the key was removed.
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginCertStoreRemoveKey(uint KeyPairHandle, System.AsyncCallback callback, object asyncState) {
			// Begin form; EndCertStoreRemoveKey yields the status.
			return this.BeginInvoke("CertStoreRemoveKey", new object[] {
						KeyPairHandle}, callback, asyncState);
		}
		
		public uint EndCertStoreRemoveKey(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// Status only, like the blocking form.
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void CertStoreRemoveKeyAsync(uint KeyPairHandle) {
			this.CertStoreRemoveKeyAsync(KeyPairHandle, null);
		}
		
		public void CertStoreRemoveKeyAsync(uint KeyPairHandle, object userState) {
			// Lazily creates the CertStoreRemoveKey callback.
			if ((this.CertStoreRemoveKeyOperationCompleted == null)) {
				this.CertStoreRemoveKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreRemoveKeyOperationCompleted);
			}
			// Starts the removal in the background; its status arrives through
			// CertStoreRemoveKeyCompleted.
			this.InvokeAsync("CertStoreRemoveKey", new object[] {
						KeyPairHandle}, this.CertStoreRemoveKeyOperationCompleted, userState);
		}
		
		private void OnCertStoreRemoveKeyOperationCompleted(object arg) {
			// Without a handler, the removal status is not reported.
			if ((this.CertStoreRemoveKeyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.CertStoreRemoveKeyCompleted(this, new CertStoreRemoveKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Asks the service to build a PKCS#10 certificate request for a stored key. The request
		/// bytes come back as base64.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreGetPKCS1" +
			"0Request", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint CertStoreGetPKCS10Request(uint KeyPairHandle, string DNName, string Usage, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] CertificateRequest) {
			// The order of the entries (handle, DNName, Usage) must match the parameter order of
			// the method signature, because the base class maps them by position.
			object[] results = this.Invoke("CertStoreGetPKCS10Request", new object[] {
						KeyPairHandle,
						DNName,
						Usage});
			// Slot 1 holds the decoded request bytes, ready to hand to a certificate authority.
			CertificateRequest = ((byte[])(results[1]));
			return ((uint)(results[0]));
		}
		
		public System.IAsyncResult BeginCertStoreGetPKCS10Request(uint KeyPairHandle, string DNName, string Usage, System.AsyncCallback callback, object asyncState) {
			// Same three inputs in the same order as the blocking form.
			return this.BeginInvoke("CertStoreGetPKCS10Request", new object[] {
						KeyPairHandle,
						DNName,
						Usage}, callback, asyncState);
		}
		
		public uint EndCertStoreGetPKCS10Request(System.IAsyncResult asyncResult, out byte[] CertificateRequest) {
			object[] results = this.EndInvoke(asyncResult);
			// Reads the request bytes from slot 1, as the blocking form does.
			CertificateRequest = ((byte[])(results[1]));
			return ((uint)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState.
		/// </summary>
		public void CertStoreGetPKCS10RequestAsync(uint KeyPairHandle, string DNName, string Usage) {
			this.CertStoreGetPKCS10RequestAsync(KeyPairHandle, DNName, Usage, null);
		}
		
		public void CertStoreGetPKCS10RequestAsync(uint KeyPairHandle, string DNName, string Usage, object userState) {
			// Caches the CertStoreGetPKCS10Request callback.
			if ((this.CertStoreGetPKCS10RequestOperationCompleted == null)) {
				this.CertStoreGetPKCS10RequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreGetPKCS10RequestOperationCompleted);
			}
			// Sends the three inputs in the background; the bytes arrive through
			// CertStoreGetPKCS10RequestCompleted.
			this.InvokeAsync("CertStoreGetPKCS10Request", new object[] {
						KeyPairHandle,
						DNName,
						Usage}, this.CertStoreGetPKCS10RequestOperationCompleted, userState);
		}
		
		private void OnCertStoreGetPKCS10RequestOperationCompleted(object arg) {
			// With no handler, the built request is discarded.
			if ((this.CertStoreGetPKCS10RequestCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.CertStoreGetPKCS10RequestCompleted(this, new CertStoreGetPKCS10RequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Adds a certificate and returns a handle for it, as CertStoreAddKey does for key pairs.
		/// </summary>
		[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreAddCertifi" +
			"cate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
		public uint CertStoreAddCertificate(CertificateType Certificate, out uint CertHandle) {
			// The CertificateType object is the only request entry.
			object[] results = this.Invoke("CertStoreAddCertificate", new object[] {
						Certificate});
			// Slot 1 is the new certificate's handle. It is a separate uint from the key pair
			// handles returned by CertStoreAddKey.
			CertHandle = ((uint)(results[1]));
			return ((uint)(results[0]));
		}
	}
	
	#pragma warning restore 1591
