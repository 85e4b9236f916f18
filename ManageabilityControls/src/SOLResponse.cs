using System;
using System.Text;
using System.IO;

namespace ManageabilityControls
{
    // An SOLResponse object represents a three-layer SOL response,
    // which contains:
    // 1. SimpleHigh-level message
    // 2. SimpleMiddle-level message structure
    // 3. TLS-level serial channel
    class SOLResponse
    {
        // Member variables
        ushort sequence;        // Matching query's unique identifier (to verify)
        byte id;                // Verify this is 82

        string type;
        uint hresult;
        ManagementData[] xmlData;
        string[] stringData;

        // Constructor
        public SOLResponse(byte[] message)
        {
            hresult = 0;
            xmlData = null;
            stringData = null;

            ParseMiddleMessage(message);
        }

        // Parse the Simple Middle-level response (SOL - 82)
        public void ParseMiddleMessage(byte[] middleMessage)
        {
            MemoryStream data = new MemoryStream(middleMessage);

            // ReadByte returns -1 on an empty array, which casts to 255 and fails this check.
            id = (byte)data.ReadByte();
            if(id != 82)
                throw new Exception("ParseMiddleMessage: invalid message type");

            // Read only to move past byte 1; its value is not checked.
            int direction = data.ReadByte();         // Byte 1

            byte[] sequence = new byte[2];
            data.Read(sequence, 0, 2);               // Bytes 2 & 3
            // Stored so a caller can match this reply to the query with the same Sequence.
            this.sequence = BEtoLEs(sequence);

            byte[] type = new byte[4];
            data.Read(type, 0, 4);
            this.type = System.Text.Encoding.UTF8.GetString(type);

            byte[] length = new byte[4];
            data.Read(length, 0, 4);

            // The header ends at byte 12; this check keeps the payload read inside the array, so a
            // truncated message throws instead of yielding a partly filled buffer.
            uint payloadLength = BEtoLEl(length);
            if (payloadLength > data.Length - data.Position)
                throw new Exception("ParseMiddleMessage: payload length exceeds message size");

            byte[] payload = new byte[payloadLength];

            data.Read(payload, 0, (int)payloadLength);

            string[] newline = new string[] {"\r\n"};

            // Parse according to message type
            switch(this.type)
            {
                // Text-based formats
                case "UTXT":
                    // RemoveEmptyEntries drops the blank terminating line and any empty argument
                    // lines, so line positions can shift.
                    this.stringData = System.Text.Encoding.UTF8.GetString(payload).Split(newline, StringSplitOptions.RemoveEmptyEntries);
                    break;
                case "UXML":
                    this.xmlData = ManagementData.GetFromXml(System.Text.Encoding.UTF8.GetString(payload));
                    break;

                case "GTXT":
                    // Unlike the request side, a GTXT reply payload goes to Decompress whole, with
                    // no separate length prefix stripped here.
                    byte[] data2 = ManageabilityStack.Utils.Decompress(payload);
                    string data3 = System.Text.Encoding.UTF8.GetString(data2);
                    this.stringData = data3.Split(newline, StringSplitOptions.RemoveEmptyEntries);
                    break;

                case "GXML":
                    this.xmlData = ManagementData.GetFromBinary(payload);
                    break;

                case "HRES":
                    // Only HRES replies set this; for other types it stays 0 from the constructor,
                    // as do the data fields not matching the type.
                    this.hresult = this.ConvertPayloadToHRESULT(payload);
                    break;

                default:
                    throw new Exception("ParseMiddleMessage: invalid type");
            }
        }

        // Convert a Big-Endian byte array to Little-Endian ushort
        private ushort BEtoLEs(byte[] be)
        {
            // Bytes {0x01, 0x02} give 0x0102.
            uint le = (uint)be[0] << 8;
            le += be[1];

            return (ushort)le;
        }

        // Convert a Big-Endian byte array to a Little-Endian uint
        private uint BEtoLEl(byte[] be)
        {
            // Bytes {0x00, 0x00, 0x01, 0x2C} give 300.
            uint le = (uint)be[0] << 24;
            le += (uint)be[1] << 16;
            le += (uint)be[2] << 8;
            le += be[3];

            return le;
        }

        // Convert an ASCII-Encoded payload into an HRESULT
        private uint ConvertPayloadToHRESULT(byte[] payload)
        {
            // HRESULT comes in as at most 8 ASCII digits
            if (payload.Length > 8)
                throw new Exception("ConvertPayloadToHRESULT: payload too long for an HRESULT");

            // Result to be returned
            uint res = 0;

            // Parse character by character
            foreach (byte b in payload)
            {
                // Shift in next digit
                res = (res << 4) + (uint)Uri.FromHex((char)b);
            }

            // Each byte adds a 4-bit digit, so ASCII "80004005" yields 0x80004005; eight digits
            // fill all 32 bits, and an empty payload yields 0.
            return res;
        }

        // Property methods
        public ushort Sequence
        {
            get { return sequence; }
        }

        public string[] StringData
        {
            get { return stringData; }
        }

        public ManagementData[] XmlData
        {
            get { return xmlData; }
        }

        public uint HRESULT
        {
            get { return this.hresult; }
        }
    }
}
