// Base of the SOAP clients in this folder: every call is logged, and a call that fails with a
// WebException is tried again, up to three times in all.

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public abstract class AmtSoapClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    protected new object[] Invoke(string methodName, object[] parameters) {
        bool success = false;
        object[] invokeResult = null;
        ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, invokeResult);
        try {
            invokeResult = base.Invoke(methodName, parameters);
            success = true;
        }
        catch (System.Net.WebException) {
            ManageabilityStack.AmtDebugForm.LogEvent(this, ManageabilityStack.AmtDebugForm.EventType.CallWarning, methodName);
        }
        if (!success) {
            try {
                invokeResult = base.Invoke(methodName, parameters);
                success = true;
            }
            catch (System.Net.WebException e) {
                ManageabilityStack.AmtDebugForm.LogEvent(this, ManageabilityStack.AmtDebugForm.EventType.CallFailed, methodName);
                ManageabilityStack.AmtDebugForm.LogException(this, e);
            }
        }
        if (!success) invokeResult = base.Invoke(methodName, parameters);
        ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, invokeResult);
        return invokeResult;
    }
}
