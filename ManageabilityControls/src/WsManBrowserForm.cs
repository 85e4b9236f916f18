/*
 * Builds a browser for management classes reached over WS-Management. On load it reflects over the
 * stack assembly and lists the typed CIM_, AMT_ and IPS_ classes as a sorted tree. Selecting a
 * class enumerates its instances through a client taken from the AmtSystem or WsManCore the form
 * was built with, and lists them. Selecting an instance fills the value list with name and value
 * rows. The Edit menu and the value list's context menu share handlers that copy those rows to the
 * clipboard, while the File menu clears or fetches the cache on the same connection.
 */
using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityControls.Properties;

namespace ManageabilityControls
{
    public partial class WsManBrowserForm : Form
    {
        /// <summary>
        /// Root of the class tree; its Tag stays null, so selecting it makes AfterSelect do
        /// nothing.
        /// </summary>
        TreeNode root;
        private StatusStrip mainStatusStrip;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private SplitContainer splitContainer1;
        private TreeView mainTreeView;
        private SplitContainer splitContainer2;
        private ListView mainListView;
        private ColumnHeader columnHeader1;
        private ListView valueListView;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ImageList treeImageList;
        private ToolStripStatusLabel mainToolStripStatusLabel;
        /// <summary>
        /// Each constructor sets at most one of computer and WsMan; the other stays null.
        /// </summary>
        private AmtSystem computer = null;
        private WsManCore WsMan = null;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copySelectedValuesOnlyToolStripMenuItem;
        private ToolStripMenuItem copySelectedNamesValuesToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ContextMenuStrip valuesContextMenuStrip;
        private ToolStripMenuItem copySelectedValuesOnlyToolStripMenuItem2;
        private ToolStripMenuItem copySelectedNamesValuesToolStripMenuItem2;
        private ToolStripMenuItem selectAllToolStripMenuItem2;
        private ToolStripMenuItem clearCacheToolStripMenuItem;
        private ToolStripMenuItem fetchCacheToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;

        /// <summary>
        /// Leaves WsMan null, so enumeration and cache commands go through computer.WsMan, and the
        /// title gets the host name on load.
        /// </summary>
        public WsManBrowserForm(AmtSystem computer)
        {
            this.computer = computer;
            InitializeComponent();
        }

        /// <summary>
        /// Builds its own WsManCore from the connection arguments; computer stays null, so the
        /// window title is not given a host suffix.
        /// </summary>
        public WsManBrowserForm(string host, string user, string pass, bool tls, ushort port, WebProxy httpproxy)
        {
            this.WsMan = WsManCore.CreateWsManCore(null, host, port, user, pass, tls, null, httpproxy, null);
            InitializeComponent();
        }

        public WsManBrowserForm(WsManCore WsMan)
        {
            this.WsMan = WsMan;
            InitializeComponent();
        }

        private void WsManBrowserForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;

            if (computer != null) this.Text = this.Text + " - " + computer.HostName;
            mainToolStripStatusLabel.Text = "";

            // Setup root node
            root = new TreeNode(Resources.WsmanClasses, 4, 5);
            // Image indices 4 and 5 are the root's unselected and selected images; class nodes use
            // index 3 for both.
            mainTreeView.Nodes.Add(root);

            // Add all WSMan classes (the typed classes are in the stack assembly this library uses)
            System.Reflection.Assembly assem = typeof(Utils).Assembly;
            // Keeps public and non-public types whose full name begins with one of the three typed
            // prefixes, skipping _INPUT and _OUTPUT types and CimKeys; e.g. a type "CIM_Foo" is
            // listed, "CIM_Foo_INPUT" is not.
            foreach (Type t in assem.GetTypes())
            {
                if ((t.FullName.StartsWith("Intel.Manageability.Cim.Typed.CIM_") || t.FullName.StartsWith("Intel.Manageability.Cim.Typed.AMT_") || t.FullName.StartsWith("Intel.Manageability.Cim.Typed.IPS_")) && (!t.FullName.EndsWith("_INPUT") && !t.FullName.EndsWith("_OUTPUT") && !t.Name.Equals("CimKeys")))
                {
                    TreeNode n = new TreeNode(t.Name, 3, 3);
                    // AfterSelect casts this Tag back to a Type and hands it to Enumerate, which
                    // reads its XmlType attribute.
                    n.Tag = t;
                    Utils.AddTreeNodeSorted(root, n);
                }
            }

            root.Expand();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Selecting the node under the pointer on any button press makes a right-click select too;
        /// a press over empty space sets SelectedNode to null.
        /// </summary>
        private void mainTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = this.mainTreeView.GetNodeAt(e.X, e.Y);
            mainTreeView.SelectedNode = node;
        }

        /// <summary>
        /// Returns null when the type has no XmlType attribute, when there is no client, or when
        /// the call throws; otherwise it returns one untyped CimObject per returned element,
        /// possibly none. The typed class only supplies the resource URI, taken from the
        /// attribute's Namespace.
        /// </summary>
        private Intel.Manageability.Cim.Untyped.CimObject[] Enumerate(Type t)
        {
            System.Xml.Serialization.XmlTypeAttribute[] attrs = (System.Xml.Serialization.XmlTypeAttribute[])t.GetCustomAttributes(typeof(System.Xml.Serialization.XmlTypeAttribute), false);
            if (attrs == null || attrs.Length == 0) return null;
            Uri ns = new Uri(attrs[0].Namespace);
            Intel.Manageability.WSManagement.IWSManClient client = null;
            if (computer != null) { client = computer.WsMan.Client; }
            // Checked after computer, so WsMan wins if both are set.
            if (WsMan != null) { client = WsMan.Client; }
            if (client == null) return null;

            System.Xml.XmlElement[] returns = null;

            try
            {
                // A failed enumeration returns null, so the caller reports it rather than a class
                // with no objects.
                returns = client.Enumerate(ns, null, null);
            } catch(Exception) { return null; }

            ArrayList cimObjects = new ArrayList();
            if (returns != null) 
            {
                for (int i = 0; i < returns.Length; i++)
                {
                    // The class name is derived from the namespace URI, and each element's outer
                    // XML is deserialized into its own object.
                    Intel.Manageability.Cim.Untyped.CimObject cimObject = new Intel.Manageability.Cim.Untyped.CimObject(Intel.Manageability.Cim.Untyped.CimData.GetClassNameFromNamespace(ns.ToString()), ns.ToString());
                    cimObject.Deserialize(returns[i].OuterXml);
                    cimObjects.Add(cimObject);
                }
            }

            return (Intel.Manageability.Cim.Untyped.CimObject[])cimObjects.ToArray(typeof(Intel.Manageability.Cim.Untyped.CimObject));
        }

        /// <summary>
        /// Enumerate runs synchronously on the UI thread, so the "Loading" row is put in first and
        /// replaced once the call returns. The value list is cleared because its rows belonged to
        /// the previous class.
        /// </summary>
        private void mainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (mainTreeView.SelectedNode.Tag != null)
            {
                mainToolStripStatusLabel.Text = Resources.Enumerating;
                valueListView.Items.Clear();
                mainListView.Items.Clear();
                mainListView.Items.Add(new ListViewItem(Resources.Loading));

                Type t = (Type)mainTreeView.SelectedNode.Tag;
                object[] returns = Enumerate(t);

                mainListView.BeginUpdate();
                mainListView.Items.Clear();
                int i = 1;
                // Null means the class could not be enumerated; the list is left empty and only
                // the status text changes.
                if (returns == null)
                {
                    mainToolStripStatusLabel.Text = Resources.InvalidObject;
                }
                else
                {
                    if (returns.Length > 0)
                    {
                        foreach (object retcim in returns)
                        {
                            // Default label is the object's text plus a 1-based counter, e.g. "X
                            // #1", "X #2"; a public non-null InstanceID field, if the object's
                            // type has one, replaces it.
                            String name = retcim.ToString() + " #" + i;
                            System.Reflection.FieldInfo idField = retcim.GetType().GetField("InstanceID");
                            if (idField != null && idField.GetValue(retcim) != null) name = idField.GetValue(retcim).ToString();
                            ListViewItem item = new ListViewItem(name);
                            i++;
                            item.Tag = retcim;
                            mainListView.Items.Add(item);
                        }
                        mainToolStripStatusLabel.Text = string.Format(Resources.EnumObjects, returns.Length);
                        // Selecting the first row raises SelectedIndexChanged, which fills the
                        // value list without a further click.
                        mainListView.SelectedIndices.Add(0);
                    }
                    else
                    {
                        mainToolStripStatusLabel.Text = string.Format(Resources.EnumNoObjects);
                        // This placeholder has no Tag, so selecting it just clears the value list.
                        mainListView.Items.Add(new ListViewItem(Resources.NoObjects));
                    }
                }
                mainListView.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the value list for the selected instance: a CimObject contributes its
        /// Properties pairs, any other object its public fields by reflection. No selection, or a
        /// row without a Tag, clears the list.
        /// </summary>
        private void mainListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            valueListView.BeginUpdate();
            if (mainListView.SelectedItems.Count == 0 || mainListView.SelectedItems[0].Tag == null)
            {
                valueListView.Items.Clear();
            }
            else
            {
                Object selectedObject = mainListView.SelectedItems[0].Tag;
                ArrayList newValueItems = new ArrayList();

                // Matched by full type name, then cast for its Properties dictionary.
                if (selectedObject.GetType().FullName.Equals("Intel.Manageability.Cim.Untyped.CimObject"))
                {
                    Intel.Manageability.Cim.Untyped.CimObject cimo = (Intel.Manageability.Cim.Untyped.CimObject)selectedObject;
                    foreach (KeyValuePair<string, string> kvp in cimo.Properties)
                    {
                        ListViewItem item = new ListViewItem(new string[] { kvp.Key, Utils.FilterStrEx(kvp.Value) });
                        newValueItems.Add(item);
                    }
                }
                else
                {
                    System.Reflection.FieldInfo[] fileds = selectedObject.GetType().GetFields();
                    foreach (System.Reflection.FieldInfo field in fileds)
                    {
                        if (field.Name != null)
                        {
                            // Fields ending in "Specified" are not shown as rows of their own.
                            if (!field.Name.EndsWith("Specified"))
                            {
                                string data = Resources.Null;
                                if (field.GetValue(selectedObject) != null)
                                {
                                    data = field.GetValue(selectedObject).ToString();
                                }

                                foreach (System.Reflection.FieldInfo field2 in fileds)
                                {
                                    if (field2.Name != null && field2.Name.Equals((field.Name + "Specified")) && field.GetValue(selectedObject) != null && field.GetValue(selectedObject).ToString().Equals(bool.FalseString))
                                    {
                                        data = Resources.NotSpecified;
                                    }
                                }

                                // ToString on an array yields its type name, so that text is how
                                // arrays are detected here. A byte array is shown as its length
                                // and hex, e.g. {0x01, 0xAB} gives "2" and "01AB".
                                if (data.Equals("System.Byte[]"))
                                {
                                    byte[] byteData = (byte[])field.GetValue(selectedObject);
                                    data = string.Format(Resources.DisplaySizeAndHex, byteData.Length.ToString(), BytesToHex(byteData, 0, byteData.Length));
                                }
                                if (data.Equals("System.UInt16[]"))
                                {
                                    UInt16[] uInt16Data = (UInt16[])field.GetValue(selectedObject);
                                    data = "";
                                    // Each element is prefixed with ", " and the first two
                                    // characters are then cut, e.g. {3, 7} gives ", 3, 7" then "3,
                                    // 7"; an empty array leaves "".
                                    foreach (UInt16 a in uInt16Data) data += ", " + a;
                                    if (data.Length > 2) data = data.Substring(2);
                                }
                                if (data.Equals("System.UInt32[]"))
                                {
                                    UInt32[] uInt32Data = (UInt32[])field.GetValue(selectedObject);
                                    data = "";
                                    foreach (UInt32 a in uInt32Data) data += ", " + a;
                                    if (data.Length > 2) data = data.Substring(2);
                                }

                                ListViewItem item = new ListViewItem(new string[] { field.Name, data });
                                newValueItems.Add(item);
                            }
                        }
                    }
                }
                // Rows are built first and swapped in together inside the BeginUpdate/EndUpdate
                // pair.
                valueListView.Items.Clear();
                valueListView.Items.AddRange((ListViewItem[])newValueItems.ToArray(typeof(ListViewItem)));
            }
            valueListView.EndUpdate();
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte and a space before every fourth byte after the
        /// first, e.g. bytes 01 to 06 give "01020304 0506". A zero length gives "", and offset plus
        /// len must not pass the end of buf, or indexing throws.
        /// </summary>
        public static string BytesToHex(byte[] buf, int offset, int len)
        {
            string retStr = "";
            int blockNo = 0;
            for (int i = offset; i < offset + len; i++)
            {
                if (blockNo != 0 && blockNo % 4 == 0) retStr += " ";
                retStr += buf[i].ToString("X02");
                blockNo++;
            }
            return retStr;
        }

        /// <summary>
        /// The context menu holds separate item objects, so each pair is set together. The copy
        /// items need a selected row, and Select All needs any row.
        /// </summary>
        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            copySelectedValuesOnlyToolStripMenuItem2.Enabled = copySelectedValuesOnlyToolStripMenuItem.Enabled = (valueListView.SelectedItems.Count > 0);
            copySelectedNamesValuesToolStripMenuItem2.Enabled = copySelectedNamesValuesToolStripMenuItem.Enabled = (valueListView.SelectedItems.Count > 0);
            selectAllToolStripMenuItem2.Enabled = selectAllToolStripMenuItem.Enabled = (valueListView.Items.Count > 0);
        }

        private void copySelectedValuesOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (valueListView.SelectedItems.Count == 0) return;
            String str = "";
            // Values only, one per line, each ending in CRLF including the last.
            foreach (ListViewItem item in valueListView.SelectedItems) { str += item.SubItems[1].Text + "\r\n"; }
            Clipboard.SetDataObject(str);
        }

        private void copySelectedNamesValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (valueListView.SelectedItems.Count == 0) return;
            String str = "";
            // Name and value separated by a tab, one row per line.
            foreach (ListViewItem item in valueListView.SelectedItems) { str += item.Text + "\t" + item.SubItems[1].Text + "\r\n"; }
            Clipboard.SetDataObject(str);
        }

        /// <summary>
        /// Selects every row by giving the list focus and sending Home, then Shift+End, as
        /// keystrokes.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            valueListView.Focus();
            SendKeys.Send("{HOME}");
            SendKeys.Send("+{END}");
        }

        private void valuesContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Reuses the Edit menu's enabling logic; that handler reads neither argument, so null
            // event data is harmless.
            editToolStripMenuItem_DropDownOpening(this, null);
        }

        /// <summary>
        /// Uses the AmtSystem's connection when the form was built from one, otherwise the
        /// WsManCore.
        /// </summary>
        private void clearCacheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (computer != null)
            {
                computer.WsMan.ClearCache();
            }
            else
            {
                WsMan.ClearCache();
            }
        }

        private void fetchCacheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (computer != null)
            {
                computer.WsMan.FetchAllCache();
            }
            else
            {
                WsMan.FetchAllCache();
            }
        }
    }
}
