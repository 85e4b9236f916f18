using System;
using System.Xml;

namespace Intel.Manageability.Cim.Common
{
    /// <summary>
    /// A SOAP 1.2 fault: Code (with Subcode), Reason and Detail, read from the Fault element.
    /// </summary>
    public class SoapFault
    {
        public const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";

        public class FaultCode
        {
            public string Value = string.Empty;
            public FaultCode Subcode;
        }

        public class FaultText
        {
            public string Text = string.Empty;
        }

        public FaultCode Code = new FaultCode();
        public FaultText Reason = new FaultText();
        public FaultText Detail = new FaultText();

        public SoapFault(XmlElement fault)
        {
            Code = ReadCode(Child(fault, "Code"));
            XmlElement reason = Child(Child(fault, "Reason"), "Text");
            if (reason != null) Reason.Text = reason.InnerText;
            XmlElement detail = Child(fault, "Detail");
            if (detail != null) Detail.Text = detail.InnerText.Trim();
            // Callers read Code.Subcode.Value without a check.
            if (Code.Subcode == null) Code.Subcode = new FaultCode();
        }

        private static FaultCode ReadCode(XmlElement code)
        {
            FaultCode c = new FaultCode();
            if (code == null) return c;
            XmlElement value = Child(code, "Value");
            if (value != null) c.Value = value.InnerText.Trim();
            XmlElement sub = Child(code, "Subcode");
            if (sub != null) c.Subcode = ReadCode(sub);
            return c;
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            return parent == null ? null : parent[name, SoapNs];
        }
    }
}
