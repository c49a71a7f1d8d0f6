using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WelsaLio._Udp {
    /// <summary>
    /// Listens on a local address and port and hands on each datagram's text (Encoding.Default)
    /// with its sender's address and port.
    /// </summary>
    public class CReceive:IDisposable {
        public delegate void _evReceiveEventHandler(string p_Data,string p_Address,int p_Port);
        public event _evReceiveEventHandler _evReceive;

        readonly UdpClient _Client;
        volatile bool _Closed;

        /// <summary>Binds at once (port 0: any free port) and starts listening.</summary>
        public CReceive(IPEndPoint p_Local) {
            _Client=new UdpClient(p_Local);
            new Thread(pReceive) { IsBackground=true }.Start();
        }

        /// <summary>The address and port it is bound to; bound to any address, this machine's first
        /// non-loopback IPv4 address (loopback when it has none) with that port.</summary>
        public IPEndPoint _Local {
            get {
                IPEndPoint g_Bound=(IPEndPoint)_Client.Client.LocalEndPoint;
                if(!g_Bound.Address.Equals(IPAddress.Any))
                    return g_Bound;
                foreach(NetworkInterface g_Interface in NetworkInterface.GetAllNetworkInterfaces())
                    foreach(UnicastIPAddressInformation g_Address in g_Interface.GetIPProperties().UnicastAddresses)
                        if(g_Address.Address.AddressFamily==AddressFamily.InterNetwork&&!IPAddress.IsLoopback(g_Address.Address))
                            return new IPEndPoint(g_Address.Address,g_Bound.Port);
                return new IPEndPoint(IPAddress.Loopback,g_Bound.Port);
            }
        }

        void pReceive() {
            IPEndPoint g_From=null;
            while(!_Closed) {
                try {
                    byte[] g_Data=_Client.Receive(ref g_From);
                    _evReceive?.Invoke(Encoding.Default.GetString(g_Data),g_From.Address.ToString(),g_From.Port);
                } catch(Exception) {
                }
            }
        }

        public void Dispose() {
            _Closed=true;
            _Client.Dispose();
        }
    }
}
