using System;

namespace ManageabilityStack
{
    /// <summary>
    /// Result of a call to the device. The values below 0x10000 are the status codes the device
    /// returns (the uint StatusCode of every SOAP and CIM method is cast to this type); the
    /// values from 0x10000 up are set by the stack itself and never come from the device.
    /// </summary>
    public enum AmtCallStatus : uint
    {
        SUCCESS = 0,
        INTERNAL_ERROR = 1,
        NOT_PERMITTED = 0x10,
        INVALID_HANDLE = 0x803,

        FAILED_WEB_CALL = 0x10000,  // transport or SOAP/WS-Man exception
        NO_WSMAN = 0x10001,         // the call needs WS-Management and the system has no WsMan
        UNSUPPORTED = 0x10002,      // not available on this firmware or protocol
        NOP = 0x10003,              // no result yet (worker thread still running)
        CALL_SKIPPED = 0x10004,     // heartbeat not sent
        NO_PROCESS = 0x10005        // watched process not running
    }
}
