using ManageabilityStack;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// The remote desktop viewer is not part of this tree, so a viewer can never be run and the
    /// command stays hidden.
    /// </summary>
    public static class RemoteDesktopViewerForm
    {
        public static bool RunViewerPossible(AmtSystem computer)
        {
            return false;
        }
    }
}
