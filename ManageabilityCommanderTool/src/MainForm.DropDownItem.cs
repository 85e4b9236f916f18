/*
 * Wraps a display string with an integer handle and an arbitrary tag object, so one selectable
 * entry carries both its caption and its associated data.
 */
using System.Web;
using System.Windows.Forms;

using ManageabilityStack;
using ManageabilityControls;

namespace ManageabilityCommanderTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private class DropDownItem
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

            public DropDownItem() { }

            /// <summary>
            /// WinForms list controls show an added object through ToString, so the caption comes
            /// from Text.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
