/*
 * Receives trap datagrams on UDP port 162 through one shared, reference-counted socket and turns
 * them into events. The first Start binds the socket and the last Stop closes it, so calls to
 * Start and Stop must be paired. ReceiveSink is the asynchronous receive callback. It ends the
 * pending receive, decodes the bytes both as an AmtAlert and as a BER sequence, and builds a
 * readable debug text. It then raises the debug event before the alert event and re-arms the next
 * receive. DebugInject raises the same two events from an alert supplied in code, without any
 * network traffic.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;

namespace ManageabilityStack
{
    public class AmtTrapListener
    {
        public delegate void AmtNetworkEventHandler(IPEndPoint endpoint, AmtAlert alert);
        public event AmtNetworkEventHandler AmtNetworkEvent;

        public delegate void AmtNetworkEventDebugHandler(AmtAlert alert, String debug1, String debug2);
        public event AmtNetworkEventDebugHandler AmtNetworkDebugEvent;

        /// <summary>
        /// Shared instance; callers that go through it share one port 162 socket through the
        /// reference count.
        /// </summary>
        public static AmtTrapListener TrapListener = new AmtTrapListener();

        private UdpClient udpClient;
        /// <summary>
        /// Counts Start calls not yet matched by Stop; the socket is open only while this is above
        /// zero.
        /// </summary>
        private int refcount = 0;

        public AmtTrapListener()
        {
        }

        public Boolean Start()
        {
            // Only the first caller opens the socket. For example, Start, Start, Stop leaves the
            // count at 1 and the socket still open.
            if (++refcount == 1)
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Address reuse and non-exclusive use are set before Bind so that the bind can
                // share port 162 with other sockets where the platform allows it.
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ExclusiveAddressUse, false);
                try
                {
                    s.Bind(new IPEndPoint(IPAddress.Any, 162));
                }
                catch (SocketException)
                {
                    // Resetting the count to zero on a failed bind lets the next Start try to bind
                    // again.
                    refcount = 0;
                    udpClient = null;
                    return false;
                }
                udpClient = new UdpClient();
                udpClient.Client = s;
                // Starts the receive chain; each ReceiveSink call arms exactly one further
                // receive.
                udpClient.BeginReceive(new AsyncCallback(ReceiveSink), null);
            }
            return true;
        }

        public void Stop()
        {
            // Only the Stop that matches the first Start closes the socket. The pending receive
            // then ends, and ReceiveSink returns without re-arming.
            if (--refcount == 0)
            {
                udpClient.Close();
                udpClient = null;
            }
        }

        private void ReceiveSink(IAsyncResult result)
        {
            // Works on a local copy because Stop can null the field while this callback runs.
            UdpClient client = udpClient;
            if (client == null) return;
            System.Net.IPEndPoint remoteEP = null;
            byte[] data;
            // A failed EndReceive, for example after Close, ends the receive loop without
            // re-arming it.
            try { data = client.EndReceive(result, ref remoteEP); }
            catch (Exception) { return; }

            AmtAlert alert = null;
            BerSEQUENCE berPacket = null;
            // Both decoders read the same bytes. If either one throws, the exception is logged, no
            // event is raised, and listening resumes.
            try { alert = AmtAlert.DecodeAlert(data, 0, data.Length); berPacket = BerSEQUENCE.DecodeBER(data, 0, data.Length); }
            catch (Exception ex)
            {
                AmtDebugForm.LogException(this, ex);
                // ObjectDisposedException is ignored because Stop may have closed the socket in
                // the meantime.
                try { client.BeginReceive(new AsyncCallback(ReceiveSink), null); }
                catch (ObjectDisposedException) { }
                return;
            }
            // A null alert means DecodeAlert found nothing usable, so the raw bytes are only
            // logged as hex.
            if (alert != null)
            {
                string debug2 = "";
                debug2 += "-- ALERT --\r\n";
                debug2 += "Received Time: " + alert.ReceivedTime.ToString() + "\r\n";
                if (alert.Community != null) debug2 += "Trap Community: " + alert.Community + "\r\n";
                debug2 += "Platform GUID: " + alert.PlatformGuid.ToString() + "\r\n";
                debug2 += "Sequence Number: " + alert.SequenceNumber.ToString() + "\r\n";
                if (alert.TrapSource != null) debug2 += "Trap Source: " + alert.TrapSource.ToString() + "\r\n";
                debug2 += "Trap Version: " + alert.TrapVersion.ToString() + "\r\n";
                debug2 += "Time Stamp 1: " + alert.TimeStamp.ToString() + "\r\n";
                debug2 += "Time Stamp 2: " + alert.TimeStamp2.ToString() + "\r\n";
                debug2 += "UTC Offset: " + alert.UtcOffset.ToString() + "\r\n";

                if (alert.amtEvent != null)
                {
                    debug2 += "\r\n-- EVENT INFORMATION --\r\n";
                    debug2 += "Device Address: " + alert.amtEvent.DeviceAddress.ToString() + "\r\n";
                    debug2 += "Entity Type: " + alert.amtEvent.EntityTypeStr + "\r\n";
                    debug2 += "Event Offset: " + alert.amtEvent.EventOffsetStr + "\r\n";
                    debug2 += "Event Sensor Type: " + alert.amtEvent.EventSensorTypeStr + "\r\n";
                    debug2 += "Event Severity: " + alert.amtEvent.EventSeverityStr + "\r\n";
                    debug2 += "Event Source: " + alert.amtEvent.EventSourceStr + "\r\n";
                    debug2 += "Event Type: " + alert.amtEvent.EventTypesStr + "\r\n";
                    debug2 += "Event Data: " + alert.amtEvent.EventDataStr.ToString() + "\r\n";
                }

                debug2 += "\r\n-- BER DECODER --\r\n\r\n" + berPacket.GetDebugString();
                // Handler exceptions are caught here so that a failing subscriber cannot skip the
                // re-arm below.
                try
                {
                    // The debug subscribers receive the one-line BER text and the full report
                    // built above, before the normal alert event fires.
                    if (AmtNetworkDebugEvent != null) AmtNetworkDebugEvent(alert, berPacket.ToString(), debug2);
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Event, "Received Event Trap from " + remoteEP.ToString() + ". Trap is " + data.Length.ToString() + " bytes long: " + berPacket.ToString());
                    if (alert != null && AmtNetworkEvent != null) AmtNetworkEvent(remoteEP, alert);
                }
                catch (Exception ex)
                {
                    AmtDebugForm.LogException(this, ex);
                }
            }
            else
            {
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Event, "Unparsable alert from: " + remoteEP.ToString() + ", HEX: " + Utils.BytesToHex(data));
            }

            // Re-arms after every datagram, whether or not it was parsed.
            try { client.BeginReceive(new AsyncCallback(ReceiveSink), null); }
            catch (ObjectDisposedException) { }
        }


        /// <summary>
        /// The endpoint passed to AmtNetworkEvent is built from the alert's TrapSource with port 0,
        /// since no datagram was received.
        /// </summary>
        public void DebugInject(AmtAlert alert, String s1, String s2)
        {
            if (AmtNetworkDebugEvent != null) AmtNetworkDebugEvent(alert, s1, s2);
            if (alert != null && AmtNetworkEvent != null) AmtNetworkEvent(new IPEndPoint(alert.TrapSource, 0), alert);
        }
    }
}
