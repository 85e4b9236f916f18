using System.Windows.Forms;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// The list view of the serial agent's permissions; its users need only what ListView does.
    /// </summary>
    public class ComBoxListView : ListView
    {
    }
}
