using System;
using System.IO;
using System.Threading.Tasks;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// Logs in to a device's redirection port on the browser's behalf (?prot=amtk&amp;user=&amp;pass=)
    /// before the relay starts. The redirection login is not in this build: Start reports
    /// failure, so such a relay is closed instead of being opened unauthenticated.
    /// </summary>
    public class ExtraProtocolAmtRedirect
    {
        private SwitchboxServer parent;

        public ExtraProtocolAmtRedirect(SwitchboxServer parent, WebSocketSession session, string user, string pass, Stream relayStream)
        {
            this.parent = parent;
        }

        public Task<bool> Start()
        {
            parent.Debug(SwitchboxServer.EventSeverity.Warning, "Redirection login on behalf of the browser is not available.");
            return Task.FromResult(false);
        }
    }
}
