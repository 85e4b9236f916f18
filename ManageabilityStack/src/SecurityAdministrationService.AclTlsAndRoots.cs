/*
 * Exposes a set of remote security-administration operations as ordinary C# calls by handing each
 * one to the SoapHttpClientProtocol base, which serializes the arguments into a document/literal
 * SOAP request and maps the reply back to objects. Most operations come in three forms: a blocking
 * call, a Begin/End pair over IAsyncResult, and an event-based Async overload whose completion
 * goes through a private On...OperationCompleted handler that raises a matching Completed event.
 * In each reply array, slot 0 is the StatusCode and slot 1, where present, is the operation's
 * single output value. Besides the base class's connection settings, the only shared state is the
 * lazily created SendOrPostCallback fields and the Completed events.
 */
using System;
using System.Threading;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

public partial class SecurityAdministrationService : SoapHttpClientProtocol
{
	/// <summary>
	/// Completion handler for AddUserAclEntryEx started through InvokeAsync. The base class hands
	/// over its completion data as a plain object, which is why it is cast before use.
	/// </summary>
	private void OnAddUserAclEntryExOperationCompleted(object arg)
	{
		// With no subscriber, the result is simply dropped, including any error or cancellation.
		// Nothing is thrown back to whoever started the Async call.
		if ((this.AddUserAclEntryExCompleted != null))
		{
			// arg is the InvokeCompletedEventArgs that the base class builds from the finished
			// call. Any other type posted here would make this cast throw.
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			// Results, Error, Cancelled and UserState are passed through unchanged. The typed args
			// therefore carry the raw reply array together with the failure and cancellation
			// flags.
			this.AddUserAclEntryExCompleted(this, new AddUserAclEntryExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// The first string is the SOAPAction header value, and both namespaces qualify the request and
	/// reply elements. Wrapped style puts the Handle argument inside a GetUserAclEntryEx element.
	/// The return attribute names the reply element StatusCode, which becomes slot 0 of the result
	/// array.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetUserAclEntryEx", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint GetUserAclEntryEx(uint Handle, out UserAclEntryExType EntryEx)
	{
		// Blocks until the reply is parsed. The base class maps this array by position onto the
		// method's parameters, so its order must match the signature. SOAP faults and transport
		// errors come back as exceptions, not as a status code.
		object[] results = this.Invoke("GetUserAclEntryEx", new object[] { Handle });
		// Slot 1 holds the output entry. It is assigned whatever StatusCode comes back, so this
		// method does not itself decide whether EntryEx is usable.
		EntryEx = ((UserAclEntryExType)(results[1]));
		// The StatusCode is unboxed and returned as is; nothing in this method inspects it.
		return ((uint)(results[0]));
	}

	/// <summary>
	/// Starts the same request without blocking. The returned IAsyncResult must later be passed to
	/// EndGetUserAclEntryEx to obtain the status and the entry.
	/// </summary>
	public IAsyncResult BeginGetUserAclEntryEx(uint Handle, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("GetUserAclEntryEx", new object[] { Handle }, callback, asyncState);
	}

	public uint EndGetUserAclEntryEx(IAsyncResult asyncResult, out UserAclEntryExType EntryEx)
	{
		// EndInvoke waits if the call is still running and rethrows any failure from the request.
		// Errors from a Begin call therefore surface here, not in BeginGetUserAclEntryEx.
		object[] results = this.EndInvoke(asyncResult);
		// Same slot layout as the blocking form: 1 for the entry, 0 for the status.
		EntryEx = ((UserAclEntryExType)(results[1]));
		return ((uint)(results[0]));
	}

	/// <summary>
	/// Passes a null user state. Completion handling is the same as in the two-argument overload.
	/// </summary>
	public void GetUserAclEntryExAsync(uint Handle)
	{
		this.GetUserAclEntryExAsync(Handle, null);
	}

	public void GetUserAclEntryExAsync(uint Handle, object userState)
	{
		// The callback delegate is built on first use and cached in this field, so later Async
		// calls reuse the same instance.
		if ((this.GetUserAclEntryExOperationCompleted == null))
		{
			this.GetUserAclEntryExOperationCompleted = new SendOrPostCallback(this.OnGetUserAclEntryExOperationCompleted);
		}
		// Returns at once. When the call finishes, the completion is posted through the
		// SynchronizationContext captured at this call, such as a UI thread, to
		// OnGetUserAclEntryExOperationCompleted. The base class tracks pending calls by userState,
		// so reusing a state object while an earlier call is still outstanding raises an
		// exception.
		this.InvokeAsync("GetUserAclEntryEx", new object[] { Handle }, this.GetUserAclEntryExOperationCompleted, userState);
	}

	private void OnGetUserAclEntryExOperationCompleted(object arg)
	{
		if ((this.GetUserAclEntryExCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			// Subscribers get the reply array in the typed args and have to read the entry and
			// status from there. No out parameter exists on the event path.
			this.GetUserAclEntryExCompleted(this, new GetUserAclEntryExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Sends both the handle and a complete entry. Unlike the Get form, the reply holds only
	/// StatusCode, so the result array has a single meaningful slot.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/UpdateUserAclEntryEx", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint UpdateUserAclEntryEx(uint Handle, UserAclEntryExType EntryEx)
	{
		// Handle first and EntryEx second, matching the parameter order the base class reads from
		// the method signature.
		object[] results = this.Invoke("UpdateUserAclEntryEx", new object[] { Handle, EntryEx });
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginUpdateUserAclEntryEx(uint Handle, UserAclEntryExType EntryEx, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("UpdateUserAclEntryEx", new object[] { Handle, EntryEx }, callback, asyncState);
	}

	public uint EndUpdateUserAclEntryEx(IAsyncResult asyncResult)
	{
		// Only slot 0 is read, because this operation has no output value besides the status.
		object[] results = this.EndInvoke(asyncResult);
		return ((uint)(results[0]));
	}

	public void UpdateUserAclEntryExAsync(uint Handle, UserAclEntryExType EntryEx)
	{
		this.UpdateUserAclEntryExAsync(Handle, EntryEx, null);
	}

	public void UpdateUserAclEntryExAsync(uint Handle, UserAclEntryExType EntryEx, object userState)
	{
		// Same one-time creation of the cached callback as in the other Async overloads.
		if ((this.UpdateUserAclEntryExOperationCompleted == null))
		{
			this.UpdateUserAclEntryExOperationCompleted = new SendOrPostCallback(this.OnUpdateUserAclEntryExOperationCompleted);
		}
		this.InvokeAsync("UpdateUserAclEntryEx", new object[] { Handle, EntryEx }, this.UpdateUserAclEntryExOperationCompleted, userState);
	}

	private void OnUpdateUserAclEntryExOperationCompleted(object arg)
	{
		if ((this.UpdateUserAclEntryExCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			// Raised on the captured context. A handler that throws here does so on that context's
			// thread, not on the thread that started the call.
			this.UpdateUserAclEntryExCompleted(this, new UpdateUserAclEntryExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Takes no handle, only the entry itself, so the wrapped request holds a single EntryEx
	/// element.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetAdminAclEntryEx", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint SetAdminAclEntryEx(AdminAclEntryExType EntryEx)
	{
		// The entry is put in a one-item array so that it maps to the single declared parameter.
		object[] results = this.Invoke("SetAdminAclEntryEx", new object[] { EntryEx });
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginSetAdminAclEntryEx(AdminAclEntryExType EntryEx, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("SetAdminAclEntryEx", new object[] { EntryEx }, callback, asyncState);
	}

	public uint EndSetAdminAclEntryEx(IAsyncResult asyncResult)
	{
		object[] results = this.EndInvoke(asyncResult);
		return ((uint)(results[0]));
	}

	public void SetAdminAclEntryExAsync(AdminAclEntryExType EntryEx)
	{
		this.SetAdminAclEntryExAsync(EntryEx, null);
	}

	public void SetAdminAclEntryExAsync(AdminAclEntryExType EntryEx, object userState)
	{
		if ((this.SetAdminAclEntryExOperationCompleted == null))
		{
			// Cached per operation; each operation has its own field and handler, so completions
			// never cross between operations.
			this.SetAdminAclEntryExOperationCompleted = new SendOrPostCallback(this.OnSetAdminAclEntryExOperationCompleted);
		}
		this.InvokeAsync("SetAdminAclEntryEx", new object[] { EntryEx }, this.SetAdminAclEntryExOperationCompleted, userState);
	}

	private void OnSetAdminAclEntryExOperationCompleted(object arg)
	{
		if ((this.SetAdminAclEntryExCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.SetAdminAclEntryExCompleted(this, new SetAdminAclEntryExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Takes no input, so the request is an empty GetDigestRealm wrapper. The reply carries a
	/// string beside the status.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetDigestRealm", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint GetDigestRealm(out string DigestRealm)
	{
		// An empty array, not null, is passed because the operation declares no inputs.
		object[] results = this.Invoke("GetDigestRealm", new object[0]);
		// The realm is read from slot 1 regardless of the status returned in slot 0.
		DigestRealm = ((string)(results[1]));
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginGetDigestRealm(AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("GetDigestRealm", new object[0], callback, asyncState);
	}

	public uint EndGetDigestRealm(IAsyncResult asyncResult, out string DigestRealm)
	{
		// The string is read from the same slot as in the blocking form, after EndInvoke has
		// rethrown any failure.
		object[] results = this.EndInvoke(asyncResult);
		DigestRealm = ((string)(results[1]));
		return ((uint)(results[0]));
	}

	public void GetDigestRealmAsync()
	{
		this.GetDigestRealmAsync(null);
	}

	public void GetDigestRealmAsync(object userState)
	{
		if ((this.GetDigestRealmOperationCompleted == null))
		{
			this.GetDigestRealmOperationCompleted = new SendOrPostCallback(this.OnGetDigestRealmOperationCompleted);
		}
		// The argument array is empty here as well, so the asynchronous request has the same shape
		// as the blocking one.
		this.InvokeAsync("GetDigestRealm", new object[0], this.GetDigestRealmOperationCompleted, userState);
	}

	private void OnGetDigestRealmOperationCompleted(object arg)
	{
		if ((this.GetDigestRealmCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.GetDigestRealmCompleted(this, new GetDigestRealmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// The whole KerberosOptionsType object is serialized as one KerberosOptions element. Its
	/// contents are defined by that type, not by this method.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetKerberosOptions", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint SetKerberosOptions(KerberosOptionsType KerberosOptions)
	{
		// The reply carries only the status, so nothing beyond slot 0 is read.
		object[] results = this.Invoke("SetKerberosOptions", new object[] { KerberosOptions });
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginSetKerberosOptions(KerberosOptionsType KerberosOptions, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("SetKerberosOptions", new object[] { KerberosOptions }, callback, asyncState);
	}

	public uint EndSetKerberosOptions(IAsyncResult asyncResult)
	{
		object[] results = this.EndInvoke(asyncResult);
		return ((uint)(results[0]));
	}

	public void SetKerberosOptionsAsync(KerberosOptionsType KerberosOptions)
	{
		this.SetKerberosOptionsAsync(KerberosOptions, null);
	}

	public void SetKerberosOptionsAsync(KerberosOptionsType KerberosOptions, object userState)
	{
		if ((this.SetKerberosOptionsOperationCompleted == null))
		{
			this.SetKerberosOptionsOperationCompleted = new SendOrPostCallback(this.OnSetKerberosOptionsOperationCompleted);
		}
		this.InvokeAsync("SetKerberosOptions", new object[] { KerberosOptions }, this.SetKerberosOptionsOperationCompleted, userState);
	}

	private void OnSetKerberosOptionsOperationCompleted(object arg)
	{
		if ((this.SetKerberosOptionsCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.SetKerberosOptionsCompleted(this, new SetKerberosOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetKerberosOptions", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint GetKerberosOptions(out KerberosOptionsType KerberosOptions)
	{
		// Mirror of SetKerberosOptions: nothing goes out, and the options object comes back in
		// slot 1.
		object[] results = this.Invoke("GetKerberosOptions", new object[0]);
		KerberosOptions = ((KerberosOptionsType)(results[1]));
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginGetKerberosOptions(AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("GetKerberosOptions", new object[0], callback, asyncState);
	}

	public uint EndGetKerberosOptions(IAsyncResult asyncResult, out KerberosOptionsType KerberosOptions)
	{
		object[] results = this.EndInvoke(asyncResult);
		// Same slot use as the blocking GetKerberosOptions.
		KerberosOptions = ((KerberosOptionsType)(results[1]));
		return ((uint)(results[0]));
	}

	public void GetKerberosOptionsAsync()
	{
		this.GetKerberosOptionsAsync(null);
	}

	public void GetKerberosOptionsAsync(object userState)
	{
		if ((this.GetKerberosOptionsOperationCompleted == null))
		{
			this.GetKerberosOptionsOperationCompleted = new SendOrPostCallback(this.OnGetKerberosOptionsOperationCompleted);
		}
		// The event args for this call carry the options only inside their Results array.
		this.InvokeAsync("GetKerberosOptions", new object[0], this.GetKerberosOptionsOperationCompleted, userState);
	}

	private void OnGetKerberosOptionsOperationCompleted(object arg)
	{
		if ((this.GetKerberosOptionsCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.GetKerberosOptionsCompleted(this, new GetKerberosOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// XmlElement on the array parameter sends each item as a repeated EnabledInterfaces element
	/// directly inside the wrapper, with no enclosing array element. An empty array therefore sends
	/// no items at all.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetEnabledInterfaces", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint SetEnabledInterfaces([XmlElement("EnabledInterfaces")] EnabledInterfacesType[] EnabledInterfaces)
	{
		// The array is wrapped in a one-item object array, so it is passed as one parameter and
		// not spread out as several arguments.
		object[] results = this.Invoke("SetEnabledInterfaces", new object[] { EnabledInterfaces });
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginSetEnabledInterfaces(EnabledInterfacesType[] EnabledInterfaces, AsyncCallback callback, object asyncState)
	{
		// The Begin form applies the same wrapping of the array, for the same reason.
		return this.BeginInvoke("SetEnabledInterfaces", new object[] { EnabledInterfaces }, callback, asyncState);
	}

	public uint EndSetEnabledInterfaces(IAsyncResult asyncResult)
	{
		object[] results = this.EndInvoke(asyncResult);
		return ((uint)(results[0]));
	}

	public void SetEnabledInterfacesAsync(EnabledInterfacesType[] EnabledInterfaces)
	{
		this.SetEnabledInterfacesAsync(EnabledInterfaces, null);
	}

	public void SetEnabledInterfacesAsync(EnabledInterfacesType[] EnabledInterfaces, object userState)
	{
		if ((this.SetEnabledInterfacesOperationCompleted == null))
		{
			this.SetEnabledInterfacesOperationCompleted = new SendOrPostCallback(this.OnSetEnabledInterfacesOperationCompleted);
		}
		this.InvokeAsync("SetEnabledInterfaces", new object[] { EnabledInterfaces }, this.SetEnabledInterfacesOperationCompleted, userState);
	}

	private void OnSetEnabledInterfacesOperationCompleted(object arg)
	{
		if ((this.SetEnabledInterfacesCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.SetEnabledInterfacesCompleted(this, new SetEnabledInterfacesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// The repeated EnabledInterfaces elements in the reply are collected back into one array,
	/// delivered in slot 1.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetEnabledInterfaces", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint GetEnabledInterfaces([XmlElement("EnabledInterfaces")] out EnabledInterfacesType[] EnabledInterfaces)
	{
		object[] results = this.Invoke("GetEnabledInterfaces", new object[0]);
		// The cast is to the array type, so the order of items follows the order of elements in
		// the reply.
		EnabledInterfaces = ((EnabledInterfacesType[])(results[1]));
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginGetEnabledInterfaces(AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("GetEnabledInterfaces", new object[0], callback, asyncState);
	}

	public uint EndGetEnabledInterfaces(IAsyncResult asyncResult, out EnabledInterfacesType[] EnabledInterfaces)
	{
		object[] results = this.EndInvoke(asyncResult);
		EnabledInterfaces = ((EnabledInterfacesType[])(results[1]));
		return ((uint)(results[0]));
	}

	public void GetEnabledInterfacesAsync()
	{
		this.GetEnabledInterfacesAsync(null);
	}

	public void GetEnabledInterfacesAsync(object userState)
	{
		if ((this.GetEnabledInterfacesOperationCompleted == null))
		{
			this.GetEnabledInterfacesOperationCompleted = new SendOrPostCallback(this.OnGetEnabledInterfacesOperationCompleted);
		}
		this.InvokeAsync("GetEnabledInterfaces", new object[0], this.GetEnabledInterfacesOperationCompleted, userState);
	}

	private void OnGetEnabledInterfacesOperationCompleted(object arg)
	{
		if ((this.GetEnabledInterfacesCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.GetEnabledInterfacesCompleted(this, new GetEnabledInterfacesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Same repeated-element layout as SetEnabledInterfaces, with each item sent as a TlsOptions
	/// element.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetTlsOptions", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint SetTlsOptions([XmlElement("TlsOptions")] TlsOptionsType[] TlsOptions)
	{
		// One-item wrapping keeps the whole TlsOptions array as a single parameter.
		object[] results = this.Invoke("SetTlsOptions", new object[] { TlsOptions });
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginSetTlsOptions(TlsOptionsType[] TlsOptions, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("SetTlsOptions", new object[] { TlsOptions }, callback, asyncState);
	}

	public uint EndSetTlsOptions(IAsyncResult asyncResult)
	{
		object[] results = this.EndInvoke(asyncResult);
		return ((uint)(results[0]));
	}

	public void SetTlsOptionsAsync(TlsOptionsType[] TlsOptions)
	{
		this.SetTlsOptionsAsync(TlsOptions, null);
	}

	public void SetTlsOptionsAsync(TlsOptionsType[] TlsOptions, object userState)
	{
		if ((this.SetTlsOptionsOperationCompleted == null))
		{
			this.SetTlsOptionsOperationCompleted = new SendOrPostCallback(this.OnSetTlsOptionsOperationCompleted);
		}
		// Returns immediately. Only the status is reported through SetTlsOptionsCompleted once the
		// request finishes.
		this.InvokeAsync("SetTlsOptions", new object[] { TlsOptions }, this.SetTlsOptionsOperationCompleted, userState);
	}

	private void OnSetTlsOptionsOperationCompleted(object arg)
	{
		if ((this.SetTlsOptionsCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.SetTlsOptionsCompleted(this, new SetTlsOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Reads back the TlsOptions list as repeated elements, collected into an array in slot 1.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetTlsOptions", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint GetTlsOptions([XmlElement("TlsOptions")] out TlsOptionsType[] TlsOptions)
	{
		object[] results = this.Invoke("GetTlsOptions", new object[0]);
		TlsOptions = ((TlsOptionsType[])(results[1]));
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginGetTlsOptions(AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("GetTlsOptions", new object[0], callback, asyncState);
	}

	public uint EndGetTlsOptions(IAsyncResult asyncResult, out TlsOptionsType[] TlsOptions)
	{
		object[] results = this.EndInvoke(asyncResult);
		// Same slot layout as GetTlsOptions once EndInvoke has completed the call.
		TlsOptions = ((TlsOptionsType[])(results[1]));
		return ((uint)(results[0]));
	}

	public void GetTlsOptionsAsync()
	{
		this.GetTlsOptionsAsync(null);
	}

	public void GetTlsOptionsAsync(object userState)
	{
		if ((this.GetTlsOptionsOperationCompleted == null))
		{
			this.GetTlsOptionsOperationCompleted = new SendOrPostCallback(this.OnGetTlsOptionsOperationCompleted);
		}
		this.InvokeAsync("GetTlsOptions", new object[0], this.GetTlsOptionsOperationCompleted, userState);
	}

	private void OnGetTlsOptionsOperationCompleted(object arg)
	{
		if ((this.GetTlsOptionsCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.GetTlsOptionsCompleted(this, new GetTlsOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Sends one certificate and gets back a uint handle in slot 1. That handle is the kind of
	/// value that GetTrustedRootCertificate and DeleteTrustedRootCertificate take as input.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/AddTrustedRootCertificate", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint AddTrustedRootCertificate(CertificateType Certificate, out uint CertHandle)
	{
		object[] results = this.Invoke("AddTrustedRootCertificate", new object[] { Certificate });
		// The handle is read whatever the status, so a caller has to check the status before
		// relying on it.
		CertHandle = ((uint)(results[1]));
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginAddTrustedRootCertificate(CertificateType Certificate, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("AddTrustedRootCertificate", new object[] { Certificate }, callback, asyncState);
	}

	public uint EndAddTrustedRootCertificate(IAsyncResult asyncResult, out uint CertHandle)
	{
		object[] results = this.EndInvoke(asyncResult);
		// The asynchronous path yields the handle from the same slot, after EndInvoke has rethrown
		// any failure.
		CertHandle = ((uint)(results[1]));
		return ((uint)(results[0]));
	}

	public void AddTrustedRootCertificateAsync(CertificateType Certificate)
	{
		this.AddTrustedRootCertificateAsync(Certificate, null);
	}

	public void AddTrustedRootCertificateAsync(CertificateType Certificate, object userState)
	{
		if ((this.AddTrustedRootCertificateOperationCompleted == null))
		{
			this.AddTrustedRootCertificateOperationCompleted = new SendOrPostCallback(this.OnAddTrustedRootCertificateOperationCompleted);
		}
		this.InvokeAsync("AddTrustedRootCertificate", new object[] { Certificate }, this.AddTrustedRootCertificateOperationCompleted, userState);
	}

	private void OnAddTrustedRootCertificateOperationCompleted(object arg)
	{
		if ((this.AddTrustedRootCertificateCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			// Subscribers that need the new handle find it only in the Results array carried by
			// the typed args.
			this.AddTrustedRootCertificateCompleted(this, new AddTrustedRootCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Looks up one stored root by handle and returns its CertificateType in slot 1, next to the
	/// status.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetTrustedRootCertificate", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint GetTrustedRootCertificate(uint CertHandle, out CertificateType Certificate)
	{
		object[] results = this.Invoke("GetTrustedRootCertificate", new object[] { CertHandle });
		// The certificate is read from slot 1 even when the status reports a problem.
		Certificate = ((CertificateType)(results[1]));
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginGetTrustedRootCertificate(uint CertHandle, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("GetTrustedRootCertificate", new object[] { CertHandle }, callback, asyncState);
	}

	public uint EndGetTrustedRootCertificate(IAsyncResult asyncResult, out CertificateType Certificate)
	{
		object[] results = this.EndInvoke(asyncResult);
		Certificate = ((CertificateType)(results[1]));
		return ((uint)(results[0]));
	}

	public void GetTrustedRootCertificateAsync(uint CertHandle)
	{
		this.GetTrustedRootCertificateAsync(CertHandle, null);
	}

	public void GetTrustedRootCertificateAsync(uint CertHandle, object userState)
	{
		if ((this.GetTrustedRootCertificateOperationCompleted == null))
		{
			this.GetTrustedRootCertificateOperationCompleted = new SendOrPostCallback(this.OnGetTrustedRootCertificateOperationCompleted);
		}
		// The handle is the only request argument, in the same position as in the blocking call.
		this.InvokeAsync("GetTrustedRootCertificate", new object[] { CertHandle }, this.GetTrustedRootCertificateOperationCompleted, userState);
	}

	private void OnGetTrustedRootCertificateOperationCompleted(object arg)
	{
		if ((this.GetTrustedRootCertificateCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			this.GetTrustedRootCertificateCompleted(this, new GetTrustedRootCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Takes only a handle and returns only a status; no certificate data goes in either direction.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/DeleteTrustedRootCertificate", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint DeleteTrustedRootCertificate(uint CertHandle)
	{
		// One-item array carrying the handle. The reply's single slot is the status.
		object[] results = this.Invoke("DeleteTrustedRootCertificate", new object[] { CertHandle });
		return ((uint)(results[0]));
	}

	public IAsyncResult BeginDeleteTrustedRootCertificate(uint CertHandle, AsyncCallback callback, object asyncState)
	{
		return this.BeginInvoke("DeleteTrustedRootCertificate", new object[] { CertHandle }, callback, asyncState);
	}

	public uint EndDeleteTrustedRootCertificate(IAsyncResult asyncResult)
	{
		object[] results = this.EndInvoke(asyncResult);
		return ((uint)(results[0]));
	}

	public void DeleteTrustedRootCertificateAsync(uint CertHandle)
	{
		this.DeleteTrustedRootCertificateAsync(CertHandle, null);
	}

	public void DeleteTrustedRootCertificateAsync(uint CertHandle, object userState)
	{
		if ((this.DeleteTrustedRootCertificateOperationCompleted == null))
		{
			this.DeleteTrustedRootCertificateOperationCompleted = new SendOrPostCallback(this.OnDeleteTrustedRootCertificateOperationCompleted);
		}
		this.InvokeAsync("DeleteTrustedRootCertificate", new object[] { CertHandle }, this.DeleteTrustedRootCertificateOperationCompleted, userState);
	}

	private void OnDeleteTrustedRootCertificateOperationCompleted(object arg)
	{
		if ((this.DeleteTrustedRootCertificateCompleted != null))
		{
			InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
			// Raised with the status alone inside Results, since the delete reply has no other
			// value.
			this.DeleteTrustedRootCertificateCompleted(this, new DeleteTrustedRootCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
		}
	}

	/// <summary>
	/// Lists the handles of all stored roots as repeated CertHandle elements in the reply. Each
	/// handle can be passed to the Get or Delete calls.
	/// </summary>
	[SoapDocumentMethod("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/EnumerateTrustedRootCertificates", RequestNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	[return: XmlElement("StatusCode")]
	public uint EnumerateTrustedRootCertificates([XmlElement("CertHandle")] out uint[] CertHandle)
	{
		// Takes no arguments; the wrapper element is sent empty.
		object[] results = this.Invoke("EnumerateTrustedRootCertificates", new object[0]);
		// The repeated CertHandle elements arrive as one uint array in slot 1, assigned whatever
		// the status is.
		CertHandle = ((uint[])(results[1]));
		return ((uint)(results[0]));
	}
}
