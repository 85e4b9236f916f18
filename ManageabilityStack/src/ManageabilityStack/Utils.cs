using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace ManageabilityStack
{
    /// <summary>
    /// Helpers shared by the stack and the tools: string filters, hex and clock conversions,
    /// serialization (binary, XML, clipboard), compression, message boxes and tree helpers.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Item for a drop-down list that keeps a display string, an integer handle and an
        /// arbitrary tag object together.
        /// </summary>
        public class DropDownItem
        {
            public string Text = null;
            public object Tag = null;
            public int Handle = 0;

            public DropDownItem(string Text, int Handle, object Tag)
            {
                this.Text = Text;
                this.Handle = Handle;
                this.Tag = Tag;
            }

            public DropDownItem(string Text, int Handle) : this(Text, Handle, null) { }

            public DropDownItem() { }

            public override string ToString()
            {
                return Text;
            }
        }

        public static bool is64Bit()
        {
            return IntPtr.Size == 8;
        }

        public static bool IsMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Cuts a device string at its first NUL and trims it; fixed-size fields come padded.
        /// </summary>
        public static string FilterStr(string str)
        {
            if (str == null) return null;
            int i = str.IndexOf('\0');
            if (i >= 0) str = str.Substring(0, i);
            return str.Trim();
        }

        /// <summary>
        /// FilterStr for display texts, also writing the (R) and (TM) marks as their symbols.
        /// </summary>
        public static string FilterStrEx(string str)
        {
            str = FilterStr(str);
            if (str == null) return null;
            return str.Replace("(R)", "\u00AE").Replace("(TM)", "\u2122");
        }

        public static string FilterNumber(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str) if (char.IsDigit(c)) sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// Keeps the characters allowed in names stored on the device: letters, digits, '-' and '_'.
        /// </summary>
        public static string FilterAmtName(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str) if ((c < 128 && char.IsLetterOrDigit(c)) || c == '-' || c == '_') sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// Leaves only digits, dots and colons in the box, keeping the caret where it was.
        /// </summary>
        public static void FilterIpAddress(TextBox box)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in box.Text) if (char.IsDigit(c) || c == '.' || c == ':' || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F')) sb.Append(c);
            if (sb.ToString() == box.Text) return;
            int start = box.SelectionStart;
            box.Text = sb.ToString();
            box.SelectionStart = Math.Min(start, box.Text.Length);
        }

        /// <summary>
        /// The device's strong password rule: 8 to 32 characters with a lower case letter, an
        /// upper case letter, a digit and a character that is none of these (not '"', ',' or ':').
        /// </summary>
        public static bool CheckPassPhrase(string pass)
        {
            if (pass == null || pass.Length < 8 || pass.Length > 32) return false;
            bool lower = false, upper = false, digit = false, other = false;
            foreach (char c in pass)
            {
                if (c == '"' || c == ',' || c == ':') return false;
                if (char.IsLower(c)) lower = true;
                else if (char.IsUpper(c)) upper = true;
                else if (char.IsDigit(c)) digit = true;
                else other = true;
            }
            return lower && upper && digit && other;
        }

        public static string BytesToHex(byte[] data)
        {
            if (data == null) return null;
            return BytesToHex(data, 0, data.Length);
        }

        /// <summary>
        /// The whole of data, in groups of len bytes.
        /// </summary>
        public static string BytesToHex(byte[] data, int len)
        {
            if (data == null) return null;
            StringBuilder sb = new StringBuilder();
            for (int off = 0; off < data.Length; off += len) sb.Append(off == 0 ? "" : " ").Append(BytesToHex(data, off, len));
            return sb.ToString();
        }

        public static string BytesToHex(byte[] data, int off, int len)
        {
            if (data == null) return null;
            StringBuilder sb = new StringBuilder(len * 2);
            for (int i = off; i < off + len && i < data.Length; i++) sb.Append(data[i].ToString("X2"));
            return sb.ToString();
        }

        public static byte[] HexToBytes(string hex)
        {
            if (hex == null) return null;
            byte[] r = new byte[hex.Length / 2];
            for (int i = 0; i < r.Length; i++) r[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return r;
        }

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The device clock counts seconds since 1970-01-01 UTC.
        /// </summary>
        public static DateTime ClockToDate(uint clock)
        {
            return Epoch.AddSeconds(clock);
        }

        public static uint DateToClock(DateTime date)
        {
            return (uint)(date.ToUniversalTime() - Epoch).TotalSeconds;
        }

        public static byte[] SerializeBinary(object obj)
        {
            using (MemoryStream ms = new MemoryStream()) { new BinaryFormatter().Serialize(ms, obj); return ms.ToArray(); }
        }

        /// <summary>
        /// Null in, or data that does not deserialize, gives null.
        /// </summary>
        public static object UnserializeBinary(byte[] data)
        {
            if (data == null) return null;
            try { using (MemoryStream ms = new MemoryStream(data)) { return new BinaryFormatter().Deserialize(ms); } }
            catch (Exception) { return null; }
        }

        public static string Serialize(object obj, Type type)
        {
            using (StringWriter w = new StringWriter()) { new XmlSerializer(type).Serialize(w, obj); return w.ToString(); }
        }

        public static object Unserialize(string str, Type type)
        {
            using (StringReader r = new StringReader(str)) { return new XmlSerializer(type).Deserialize(r); }
        }

        /// <summary>
        /// The clipboard format is the type's full name, so plain text on the clipboard is not
        /// taken for a copied object.
        /// </summary>
        public static void SerializeToClipboard(object obj, Type type)
        {
            Clipboard.SetData(type.FullName, Serialize(obj, type));
        }

        /// <summary>
        /// Null when the clipboard holds nothing of this type.
        /// </summary>
        public static object UnSerializeFromClipboard(Type type)
        {
            try
            {
                IDataObject data = Clipboard.GetDataObject();
                if (data == null || !data.GetDataPresent(type.FullName)) return null;
                string str = data.GetData(type.FullName) as string;
                if (str == null) return null;
                return Unserialize(str, type);
            }
            catch (Exception) { return null; }
        }

        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (DeflateStream z = new DeflateStream(ms, CompressionMode.Compress)) z.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Null when the data is not a deflate stream.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                using (DeflateStream z = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
                using (MemoryStream ms = new MemoryStream())
                {
                    z.CopyTo(ms);
                    return ms.ToArray();
                }
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// The program's key under HKCU\Software\company\product, the same for every version of
        /// the program (Application.UserAppDataRegistry adds the version).
        /// </summary>
        public static RegistryKey GetUserAppDataRegistry()
        {
            return Registry.CurrentUser.CreateSubKey("Software\\" + Application.CompanyName + "\\" + Application.ProductName);
        }

        /// <summary>
        /// Carries the stack's settings over from an earlier install.
        /// </summary>
        public static void UpdateProperties()
        {
            Properties.Settings.Default.Upgrade();
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Null when this computer's name does not resolve.
        /// </summary>
        public static string GetLocalFqdn()
        {
            try { return Dns.GetHostEntry(Dns.GetHostName()).HostName; }
            catch (Exception) { return null; }
        }

        public static void ErrorMessageBox(Control owner, string title, string msg)
        {
            if (owner == null) MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else MessageBox.Show(owner, msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ErrorMessageBox(Control owner, string title, AmtCallStatus status)
        {
            ErrorMessageBox(owner, title, string.Format(Properties.Resources.CallFailedStatus, status, (uint)status));
        }

        public static void FileErrorMessageBox(Form owner, Exception ex)
        {
            ErrorMessageBox(owner, Properties.Resources.FileError, ex.Message);
        }

        /// <summary>
        /// Inserts child among the parent's nodes in the order of their texts.
        /// </summary>
        public static void AddTreeNodeSorted(TreeNode parent, TreeNode child)
        {
            int i = 0;
            while (i < parent.Nodes.Count && string.Compare(parent.Nodes[i].Text, child.Text, true) <= 0) i++;
            parent.Nodes.Insert(i, child);
        }

        public static TreeNode GetNodeWithTagRec(TreeView tree, object tag)
        {
            foreach (TreeNode n in tree.Nodes) { TreeNode r = GetNodeWithTagRec(n, tag); if (r != null) return r; }
            return null;
        }

        public static TreeNode GetNodeWithTagRec(TreeNode node, object tag)
        {
            if (node.Tag == tag) return node;
            foreach (TreeNode n in node.Nodes) { TreeNode r = GetNodeWithTagRec(n, tag); if (r != null) return r; }
            return null;
        }

        public static ArrayList GetNodeTagsofTypeRec(TreeNode node, Type type)
        {
            ArrayList list = new ArrayList();
            if (node.Tag != null && node.Tag.GetType() == type) list.Add(node.Tag);
            foreach (TreeNode n in node.Nodes) list.AddRange(GetNodeTagsofTypeRec(n, type));
            return list;
        }
    }
}
