using System;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// A flicker-free ListView: it paints through a back buffer, so owner-drawn rows that are
    /// redrawn often (a timer, a scroll) do not flash.
    /// </summary>
    public class FFListView : ListView
    {
        public FFListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
