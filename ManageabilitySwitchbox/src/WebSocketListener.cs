using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ManageabilitySwitchbox
{
    // The MicroWebServer accept loop and client list, handing each connection to a WebSocketSession.
    public class WebSocketListener : MicroWebServer
    {
        private SwitchboxServer parent;

        public WebSocketListener(SwitchboxServer parent, int port, X509Certificate2 certificate) : base(port, certificate)
        {
            this.parent = parent;
        }

        internal override void CreateSession(TcpClient client, SslStream sslstream)
        {
            new WebSocketSession(parent, client, sslstream);
        }
    }
}
