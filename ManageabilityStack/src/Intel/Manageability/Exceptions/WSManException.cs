using System;
using Intel.Manageability.Cim.Common;

namespace Intel.Manageability.Exceptions
{
    /// <summary>
    /// A WS-Management SOAP fault returned by the device.
    /// </summary>
    public class WSManException : Exception
    {
        private SoapFault fault;

        public WSManException(SoapFault fault)
            : base(fault.Reason.Text)
        {
            this.fault = fault;
        }

        public SoapFault WSManFault
        {
            get { return fault; }
        }
    }

    /// <summary>
    /// A SOAP fault whose detail carries a CIM_Error: the CIM operation itself failed.
    /// </summary>
    public class CimException : Exception
    {
        private SoapFault fault;

        public CimException(SoapFault fault)
            : base(fault.Reason.Text)
        {
            this.fault = fault;
        }

        public SoapFault CimFault
        {
            get { return fault; }
        }
    }
}
