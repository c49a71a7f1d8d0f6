/*
 * Wraps one UdpClient aimed at a fixed host and port: each _Send call sends the whole array as one
 * datagram, and Dispose releases the client.
 */
using System;
using System.Net.Sockets;

namespace WelsaLio._Udp {
    /// <summary>Sends datagrams to one host and port.</summary>
    public class CSend:IDisposable {
        readonly UdpClient _Client=new UdpClient();
        readonly string _Host;
        readonly int _Port;

        public CSend(string p_Host,int p_Port) {
            _Host=p_Host;
            _Port=p_Port;
        }

        public void _Send(byte[] p_Data) {
            _Client.Send(p_Data,p_Data.Length,_Host,_Port);
        }

        public void Dispose() {
            _Client.Dispose();
        }
    }
}
