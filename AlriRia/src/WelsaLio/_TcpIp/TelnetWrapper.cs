using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace WelsaLio._TcpIp {
    /// <summary>
    /// A line-based text link over TCP (telnet port): lines are read through Reader and written
    /// with a CR LF ending.
    /// </summary>
    sealed class TelnetWrapper:IDisposable {
        readonly TimeSpan _ConnectTimeout;
        readonly TcpClient _Client=new TcpClient();
        StreamWriter _Writer;

        public TelnetWrapper(TimeSpan p_ConnectTimeout) {
            _ConnectTimeout=p_ConnectTimeout;
        }

        public StreamReader Reader { get; private set; }

        /// <summary>Throws when the connect fails or takes longer than the connect timeout.</summary>
        public void Connect(IPAddress p_Address,int p_Port) {
            _Client.ConnectAsync(p_Address,p_Port).WaitAsync(_ConnectTimeout).GetAwaiter().GetResult();
            NetworkStream g_Stream=_Client.GetStream();
            Reader=new StreamReader(g_Stream,Encoding.Latin1);
            _Writer=new StreamWriter(g_Stream,Encoding.Latin1) { NewLine="\r\n",AutoFlush=true };
        }

        public Task WriteLineAsync(string p_Line) {
            return _Writer.WriteLineAsync(p_Line);
        }

        public void Dispose() {
            _Client.Dispose();
        }
    }
}
