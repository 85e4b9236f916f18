using System;
using System.IO;
using System.Collections;
using System.Threading.Tasks;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// Logs in to a device's redirection port on the browser's behalf (?prot=amtk&amp;user=&amp;pass=)
    /// before the relay starts; on failure the relay is closed instead of being opened
    /// unauthenticated.
    /// </summary>
    public class ExtraProtocolAmtRedirect
    {
        private SwitchboxServer parent;
        private WebSocketInterceptorREDIR login;
        private Stream relayStream;

        public ExtraProtocolAmtRedirect(SwitchboxServer parent, WebSocketSession session, string user, string pass, Stream relayStream)
        {
            this.parent = parent;
            this.login = new WebSocketInterceptorREDIR(null, 0, new Hashtable(), user, pass);
            this.relayStream = relayStream;
        }

        public Task<bool> Start()
        {
            bool result = login.Start(relayStream);
            if (!result) parent.Debug(SwitchboxServer.EventSeverity.Warning, "Redirection login on behalf of the browser failed.");
            return Task.FromResult(result);
        }
    }
}
