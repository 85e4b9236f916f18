/*
 * Defines the members every panel implements: setup with its owning form and two objects,
 * refreshing, actions, and cleanup.
 */
namespace ManageabilityCommanderTool.Panels
{
    public interface PanelInterface
    {
        void Setup(MainForm parent, object obj1, object obj2);
        void Cleanup();
        void UpdatePanel();
        void ForceUpdatePanel();
        void PerformAction(string command, object[] args);
    }
}
