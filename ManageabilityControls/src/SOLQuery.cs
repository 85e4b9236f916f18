using System;
using System.Text;
using System.IO;

namespace ManageabilityControls
{
    // An SOLQuery object represents a three-layer SOL query,
    // which contains:
    // 1. SimpleHigh-level message
    // 2. SimpleMiddle-level message structure
    // 3. TLS-level serial channel
    class SOLQuery
    {
        // Member variables
        ushort sequence;                    // Unique identifier for the query
        /// <summary>
        /// Filled only by the constructor; Serialize reads them as stored and never changes them.
        /// </summary>
        string provider;                    // Top-level query components
        string query;
        string[] arguments;

        // Constructor
        public SOLQuery(string provider, string query, string[] arguments)
        {
            this.provider = provider;
            this.query = query;
            this.arguments = arguments;
        }

        // Serialize the Query into a Middle-level Message
        public byte[] Serialize()
        {
            // Requests are always framed as UTXT, so the GTXT/GXML/HRES branches below are reached
            // only if this type argument changes.
            return FormatMiddleMessage("UTXT", FormatHighMessage());
        }

        // Format the Simple High-level message
        private string FormatHighMessage()
        {
            // Built by repeated concatenation; each argument adds one CRLF-terminated line, and an
            // argument containing CRLF would read as two lines at the receiver.
            string message = "";

            // Append each field to the message, separated by newlines
            message += provider + "\r\n";
            message += query + "\r\n";
            // A null argument array is allowed and yields just provider and query lines.
            if (arguments != null)
            {
                foreach (string argument in arguments)
                {
                    message += argument + "\r\n";
                }
            }
            // The extra CRLF leaves an empty line that ends the message, e.g. "p\r\nq\r\n\r\n" for
            // no arguments.
            message += "\r\n";

            return message;
        }

        // Format the Simple Middle-level message
        private byte[] FormatMiddleMessage(string type, string highMessage)
        {
            MemoryStream middleMessage = new MemoryStream();
            byte[] highMessageBytes = null;

            // | PayloadType | Direction | Sequence | MessageType | Length | 
            // | 1 Byte      | 1 Byte    | 2 Bytes  | 4 Bytes     | 4 Bytes |
            // Direction is always 0, for a host request

            // Write the PayloadType (SOL - 0x51)
            middleMessage.WriteByte((byte)0x51);

            // Write Direction (always 0x00)
            middleMessage.WriteByte((byte)0x00);

            // Write Sequence Number (big-endian)
            middleMessage.Write(LEtoBEs(Sequence), 0, 2);

            // Write MessageType (multiple possibilities)
            middleMessage.Write(System.Text.Encoding.UTF8.GetBytes(type.ToCharArray()), 0, 4);

            // High-Level message payload
            switch (type)
            {
                // Text-based formats
                case "UTXT":
                case "UXML":
                    highMessageBytes = System.Text.Encoding.UTF8.GetBytes(highMessage.ToCharArray());
                    break;
                
                // Text-based formats prefixed with their length
                case "GTXT":
                case "GXML":
                    // Counted in UTF-8 bytes, not characters, so a non-ASCII query still gets a
                    // correct prefix.
                    int length = System.Text.Encoding.UTF8.GetByteCount(highMessage);

                    // Second-nested stream holding length and message
                    MemoryStream contents = new MemoryStream();

                    // High-Level message length
                    contents.Write(LEtoBEl((uint)length), 0, 4);

                    // High-level message string
                    contents.Write(System.Text.Encoding.UTF8.GetBytes(highMessage.ToCharArray()), 0, length);

                    // The outer Length field counts these 4 prefix bytes too, so it is the text
                    // length plus 4.
                    highMessageBytes = contents.ToArray();
                    break;
                
                // Host response format
                case "HRES":
                    highMessageBytes = System.Text.Encoding.UTF8.GetBytes(highMessage.ToCharArray());
                    break;

                default:
                    // Only the five four-character tags are accepted, which also keeps the 4-byte
                    // MessageType write from over-reading.
                    throw new Exception("FormatMiddleSOLQuery: unknown type");
            }

            // Write the Payload Length
            middleMessage.Write(LEtoBEl((uint)highMessageBytes.Length), 0, 4);

            // Write the Middle-Level message
            middleMessage.Write(highMessageBytes, 0, highMessageBytes.Length);

            // Return the Middle-Level message
            return middleMessage.ToArray();
        }

        // Little-Endian ushort to Big-Endian byte array (two bytes)
        private byte[] LEtoBEs(ushort le)
        {
            byte[] be = new byte[2];
            // Sequence 0x0102 becomes bytes {0x01, 0x02}, high byte first.
            be[0] = (byte)(le >> 8);
            be[1] = (byte)(le & 0xFF);
            return be;
        }

        // Little-Endian uint to Big-Endian byte array (four bytes)
        private byte[] LEtoBEl(uint le)
        {
            byte[] be = new byte[4];
            // 300 (0x0000012C) becomes {0x00, 0x00, 0x01, 0x2C}.
            be[0] = (byte)(le >> 24);
            be[1] = (byte)((le >> 16) & 0xFF);
            be[2] = (byte)((le >> 8) & 0xFF);
            be[3] = (byte)(le & 0xFF);
            return be;
        }

        // Property methods
        public ushort Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }
    }
}
