using System;
using System.Net;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace MeshInterface
{
    public class LinkTrak
    {
        // Node power states; the service sends them one lower (0 = off).
        public enum PowerState { Unknown = 0, Off = 1, On = 2, Sleep = 3, Hibernate = 4 }
    }

    public struct LocalInterfaceStruct
    {
        public byte[] mac;
        public IPAddress Address;
        public IPAddress Address6;
    }

    public class PolicyInfoBlock
    {
        public string Name;
        public string PolicyIdHex;

        public PolicyInfoBlock(byte[] policyid, string name)
        {
            PolicyIdHex = MeshUtils.BytesToHex(policyid);
            Name = name;
        }
    }

    public enum TcpRelayOperation : short { CONNECT = 1, TRYING = 2, DATA = 3, DISCONNECT = 4, ERROR = 5, CONNECTIP = 8 }

    public class MeshMessage
    {
        public ushort Type;
        public byte[] Data;   // The whole message, header included
        public MeshMessage(ushort type, byte[] data) { Type = type; Data = data; }
    }

    /// <summary>
    /// A node as told by its push block. The block is a run of records in the service framing,
    /// [type u16][length u16, header included][body], all numbers in network order:
    /// 1 node id (32 bytes); 2 computer: agent version u32, agent type u32, name (UTF-8);
    /// 3 local interface: MAC (6), IPv4 (4), IPv6 (16), zero addresses meaning none;
    /// 4 management engine: provisioning state u8, provisioning mode u8, TLS u8, address (4),
    ///   port u16, version (UTF-8); 5 trusted mesh id (32 bytes).
    /// </summary>
    public class NodeTrak
    {
        public class ComputerInfoBlock { public string Name; public int AgentVersion; public int AgentType; }
        public class MeInfoBlock { public string Version; public bool TlsEnabled; public int provisioningstate; public int provisioningmode; public IPAddress Address; public int Port; }
        public class NodeInfoBlock
        {
            public ComputerInfoBlock ComputerInfo = new ComputerInfoBlock();
            public LocalInterfaceStruct[] LocalInterfaces;
            public MeInfoBlock MeInfo;
            public string TrustedPolicyHex;
        }

        public object Tag;
        public LinkTrak.PowerState power = LinkTrak.PowerState.Unknown;
        public string NodeIdHex;
        public NodeInfoBlock NodeInfo = new NodeInfoBlock();

        public NodeTrak(byte[] pushblock)
        {
            List<LocalInterfaceStruct> ints = new List<LocalInterfaceStruct>();
            int ptr = 0;
            while (ptr + 4 <= pushblock.Length)
            {
                int type = GetShort(pushblock, ptr), len = GetShort(pushblock, ptr + 2), b = ptr + 4;
                if (len < 4 || ptr + len > pushblock.Length) break;
                switch (type)
                {
                    case 1: NodeIdHex = MeshUtils.BytesToHex(Sub(pushblock, b, 32)); break;
                    case 2:
                        NodeInfo.ComputerInfo.AgentVersion = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(pushblock, b));
                        NodeInfo.ComputerInfo.AgentType = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(pushblock, b + 4));
                        NodeInfo.ComputerInfo.Name = Encoding.UTF8.GetString(pushblock, b + 8, len - 12);
                        break;
                    case 3:
                        LocalInterfaceStruct li = new LocalInterfaceStruct();
                        li.mac = Sub(pushblock, b, 6);
                        li.Address = GetAddress(Sub(pushblock, b + 6, 4));
                        li.Address6 = GetAddress(Sub(pushblock, b + 10, 16));
                        ints.Add(li);
                        break;
                    case 4:
                        MeInfoBlock me = new MeInfoBlock();
                        me.provisioningstate = pushblock[b];
                        me.provisioningmode = pushblock[b + 1];
                        me.TlsEnabled = pushblock[b + 2] != 0;
                        me.Address = GetAddress(Sub(pushblock, b + 3, 4));
                        me.Port = GetShort(pushblock, b + 7);
                        me.Version = Encoding.UTF8.GetString(pushblock, b + 9, len - 13);
                        NodeInfo.MeInfo = me;
                        break;
                    case 5: NodeInfo.TrustedPolicyHex = MeshUtils.BytesToHex(Sub(pushblock, b, 32)); break;
                }
                ptr += len;
            }
            NodeInfo.LocalInterfaces = ints.ToArray();
        }

        // The management engine's address, else the first interface address, else null.
        public IPAddress GetIntelAmtAddress()
        {
            if (NodeInfo.MeInfo != null && NodeInfo.MeInfo.Address != null) return NodeInfo.MeInfo.Address;
            foreach (LocalInterfaceStruct li in NodeInfo.LocalInterfaces) { if (li.Address != null) return li.Address; }
            return null;
        }

        static int GetShort(byte[] buf, int off) { return (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buf, off)); }
        static byte[] Sub(byte[] buf, int off, int len) { byte[] r = new byte[len]; Array.Copy(buf, off, r, 0, len); return r; }
        static IPAddress GetAddress(byte[] a) { foreach (byte x in a) { if (x != 0) return new IPAddress(a); } return null; }
    }

    public class MeshStore
    {
        public static MeshStore globalstore = null;
        public Hashtable Nodes = new Hashtable();      // Node id hex -> NodeTrak
        public Hashtable Policies = new Hashtable();   // Mesh id hex -> PolicyInfoBlock

        public NodeTrak GetNodeTrak(string nodeid)
        {
            lock (Nodes) { return (NodeTrak)Nodes[nodeid.ToUpper()]; }
        }
    }

    /// <summary>
    /// The local mesh engine: keeps the store of nodes and meshes heard on this computer's own
    /// network and tells of changes. This build has no local discovery, so the store only holds
    /// what callers put in it; the constructor's arguments are not used.
    /// </summary>
    public class MeshControl : IDisposable
    {
        public enum ActionCode { Added, Changed, Removed }
        public delegate void NodeUpdateHandler(MeshControl sender, ActionCode action, NodeTrak node);
        public delegate void PolicyUpdateHandler(MeshControl sender, ActionCode action, PolicyInfoBlock policy);
        public event NodeUpdateHandler OnNodeStateUpdated;
        public event PolicyUpdateHandler OnPolicyUpdated;
        public MeshStore store = new MeshStore();

        public MeshControl(object certificate, object settings, object tag, bool start)
        {
            if (MeshStore.globalstore == null) MeshStore.globalstore = store;
        }

        public void Dispose()
        {
            if (MeshStore.globalstore == store) MeshStore.globalstore = null;
        }
    }
}
