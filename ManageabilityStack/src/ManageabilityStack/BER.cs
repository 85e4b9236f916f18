/*
 * Decodes BER bytes into nested BerSEQUENCE lists holding ints, uints, IP addresses, BerOID and
 * BerOCTETS values, and renders them as compact or indented text. DecodeBER walks the
 * tag-length-value items one after another and recurses into constructed items. BerOID and
 * BerOCTETS hold the decoded values and format themselves.
 */
using System;
using System.Collections;
using System.Net;
using System.Runtime.CompilerServices;

namespace ManageabilityStack {

	public class BerSEQUENCE {
		public ArrayList sequence = null;
		public BerSEQUENCE(ArrayList sequence)
		{
			this.sequence = sequence;
		}
		/// <summary>
		/// Produces items separated by commas inside braces, e.g. {5, "AB"}.
		/// </summary>
		public override string ToString() {
			string ret = "{";
			foreach (object o in sequence) {
				if (ret.Length != 1) ret += ", ";
				ret += o.ToString();
			}
			ret += "}";
			return ret;
		}
		public string GetDebugString() {
			return GetDebugString("");
		}
		/// <summary>
		/// Each nesting level adds three spaces of indent, and items of types other than those
		/// DecodeBER produces are left out.
		/// </summary>
		public string GetDebugString(string ident) {
			string ret = ident + "SEQUENCE:\r\n";
			ret += ident + "{\r\n";
			foreach (object o in sequence) {
				if (o.GetType() == typeof(BerSEQUENCE)) {
					ret += ((BerSEQUENCE)o).GetDebugString(ident + "   ");
				}
				if (o.GetType() == typeof(BerOCTETS)) {
					BerOCTETS bo = (BerOCTETS)o;
					ret += ident + "   OCTETS:\r\n";
					ret += ident + "   {\r\n";
					ret += ident + "      " + bo.ToString() + "\r\n";
					ret += ident + "   }\r\n";
				}
				if (o.GetType() == typeof(BerOID)) {
					BerOID boid = (BerOID)o;
					ret += ident + "   OID: " + boid.ToString() + "\r\n";
				}
				if (o.GetType() == typeof(int)) {
					ret += ident + "   INTEGER: " + ((int)o).ToString() + "\r\n";
				}
				if (o.GetType() == typeof(uint)) {
					ret += ident + "   UINTEGER: " + ((uint)o).ToString() + "\r\n";
				}
				if (o.GetType() == typeof(IPAddress)) {
					ret += ident + "   IPADDRESS: " + ((IPAddress)o).ToString() + "\r\n";
				}
			}
			ret += ident + "}\r\n";
			return ret;
		}
		/// <summary>
		/// Reads items from off to off + len, clipped to the buffer end. An item whose header or
		/// value would run past the end stops decoding, and unknown tags are skipped by their
		/// length. For example, 02 01 05 04 02 41 42 gives {5, "AB"}.
		/// </summary>
		public static BerSEQUENCE DecodeBER(byte[] buffer, int off, int len) {
			int i = off;
			ArrayList seq = new ArrayList();
			int end = Math.Min(off + len, buffer.Length);
			while (i < end) {
				if (i + 1 >= end) break;
				byte b = buffer[i];
				int l = buffer[i + 1];
				// A length byte of 129 means one following length byte, and 130 means two
				// big-endian bytes; i skips the extra bytes so the value still starts at i + 2.
				// For example, 04 82 01 00 gives l = 256. Any other length byte, including 128 and
				// those above 130, is taken as the length itself.
				if (l == 129) { if (i + 2 >= end) break; l = buffer[i + 2]; i++; }			// Manual 2 byte length encoding
				else if (l == 130) { if (i + 3 >= end) break; l = (buffer[i + 2] << 8) + buffer[i + 3]; i += 2; }		// Auto 2 byte length encoding
				if (i + 2 + l > end) break;

				switch (b) {
					case 0x02:    // INTEGER
						int ii = 0;
						int int_val = 0;
						// Value bytes are read big-endian without sign extension, so 02 01 FF
						// gives 255.
						while (ii < l) { int_val <<= 8; int_val += buffer[i + 2 + ii]; ii++; }
						seq.Add(int_val);
						break;
					case 0x04:    // OCTETS
						byte[] block = new byte[l];
						Array.Copy(buffer, i + 2, block, 0, l);
						seq.Add(new BerOCTETS(block));
						break;
					case 0x40:    // IPADDRESS
						// Addresses of any other length are skipped.
						if (l != 4 && l != 16) break;
						byte[] block2 = new byte[l];
						Array.Copy(buffer, i + 2, block2, 0, l);
						seq.Add(new IPAddress(block2));
						break;
					case 0x43:    // Timeticks
						if (l != 0) {
							uint val = 0;
							for (int ti = 0; ti < l; ti++) { val <<= 8; val += buffer[i + 2 + ti]; }
							seq.Add(val);
						} else {
							seq.Add((uint)0);
						}
						break;
					case 0x06:    // OBJ_ID
						if (l == 0) break;
						ArrayList oid = new ArrayList();
						// The first byte packs two arcs as 40a + b, so 0x2B gives 1 and 3. A later
						// byte with its high bit set is combined with the next byte only: 81 01
						// gives 129.
						int temp = buffer[i + 2];
						oid.Add(temp / 40);
						oid.Add(temp % 40);
						for (int ii2 = 1; ii2 < l; ii2++) {
							temp = buffer[i + 2 + ii2];
							if ((temp & 0x80) != 0 && ii2 + 1 < l) {
								temp = ((temp & 0x7F) << 7) + buffer[i + 3 + ii2];
								oid.Add(temp); ii2++;
							} else {
								oid.Add(temp);
							}
						}
						seq.Add(new BerOID((int[])oid.ToArray(typeof(int))));
						break;
					case 0x30:    // SEQUENCE
					case 0xA4:    // SNMP Trap
						// Constructed types recurse on their own value bytes, so nesting depth
						// follows the input until stack space runs low; deeper items are skipped.
						if (!HasStackRoom()) break;
						seq.Add(DecodeBER(buffer, i + 2, l));
						break;
				}
				i += 2 + l;
			}
			return new BerSEQUENCE(seq);
		}
		/// <summary>
		/// Returns false instead of throwing when the stack is short.
		/// </summary>
		private static bool HasStackRoom() {
			try { RuntimeHelpers.EnsureSufficientExecutionStack(); return true; }
			catch (InsufficientExecutionStackException) { return false; }
		}
	}
	
	public class BerOID {
		public int[] oid = null;
		public BerOID(int[] oid)
		{
			this.oid = oid;
		}
		/// <summary>
		/// Prints the arcs joined by dots inside quotes, e.g. "1.3.6".
		/// </summary>
		public override string ToString() {
			string ret = "\"";
			for (int i = 0; i < oid.Length; i++) {
				if (ret.Length != 1) ret += ".";
				ret += oid[i].ToString();
			}
			ret += "\"";
			return ret;
	    }
	}
	public class BerOCTETS {
		public byte[] octets = null;
		public bool text = false;
		public BerOCTETS(byte[] octets)
		{
			this.octets = octets;
			text = true;
			// Octets count as text when none of them is zero, so an empty array is text too.
			foreach (byte b in octets) { if (b == 0) { text = false; break; } };
		}
		public BerOCTETS(byte[] octets, bool text)
		{
			this.octets = octets;
			this.text = text;
		}
		public string GetString() {
			return System.Text.Encoding.UTF8.GetString(octets, 0, octets.Length);
		}
		/// <summary>
		/// Text prints as quoted UTF-8; other data prints as comma-separated two-digit hex, e.g.
		/// "00,1F".
		/// </summary>
		public override string ToString() {
			if (text) {
				return "\"" + System.Text.Encoding.UTF8.GetString(octets, 0, octets.Length) + "\"";
			} else {
				string ret = "\"";
				for (int i = 0; i < octets.Length; i++) {
					if (ret.Length != 1) ret += ",";
					ret += octets[i].ToString("X2");
				}
				ret += "\"";
				return ret;
			}
		}
	}
}
