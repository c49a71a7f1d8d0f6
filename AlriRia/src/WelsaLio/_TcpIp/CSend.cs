using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Threading;

namespace WelsaLio._TcpIp {
    /// <summary>
    /// TCP client of every part: connects to one address, sends bytes or text, and hands on what
    /// arrives through _evReceive. Errors are raised as events, never thrown.
    /// </summary>
    public class CSend:IDisposable {
        /// <summary>
        /// Values 2 and 3 are the connected ones. The other names are those the parts use for the
        /// same states.
        /// </summary>
        public enum EnumIpStatus {
            Closed=0,
            //a connect is under way
            Connecting=1,
            //connected, idle
            Connected=2,
            //connected, a send is under way
            Communicating=3,
            Open=Connected,
            ReadyToSend=Connected,
            _SND_STS_OPEN_ED=Connected,
            ReadyToReceive=Communicating,
            Paused=Communicating,
            Linked=Communicating,
            _SND_STS_DATA_CMP=Communicating,
            //001 tries again shortly while a send is under way
            ReadyToConnect=Communicating
        }

        /// <summary>
        /// Open: the connect failed; Write: a send failed; Read: the link broke while receiving.
        /// The other names are those the parts use for the same errors. Block and Queue are named
        /// by the GPI driver apart from Write; this client has no send queue and raises neither.
        /// </summary>
        public enum EnumSendError {
            None=0,
            Open=1,
            Write=2,
            Read=3,
            Block=4,
            Queue=5,
            Connect=Open,
            OpenException=Open,
            WriteException=Write,
            CanNotSend=Write,
            Error=Write,
            ReceiveException=Read,
            Disonnect=Read
        }

        public struct S_ReceiveData {
            public byte[] vArray;
            //text mode only
            public string Value;
        }

        public delegate void _evConnectEventHandler(string p_Address);
        public delegate void _evDisconnectEventHandler(string p_Address);
        public delegate void _evErrorEventHandler(string p_Address,EnumSendError p_Error,string p_Message);
        public delegate void _evReceiveEventHandler(string p_Address,S_ReceiveData p_Data);

        public event _evConnectEventHandler _evConnect;
        /// <summary>Raised when the peer closes the link.</summary>
        public event _evDisconnectEventHandler _evDisconnect;
        public event _evErrorEventHandler _evError;
        public event _evReceiveEventHandler _evReceive;

        readonly Encoding _Encoding;
        readonly object _Lock=new object(), _SendLock=new object();
        TcpClient _Client;
        string _Address="";
        int _StatusValue;

        public CSend(Encoding p_Encoding) {
            _Encoding=p_Encoding;
        }

        public EnumIpStatus _Status => (EnumIpStatus)Volatile.Read(ref _StatusValue);

        /// <summary>
        /// In binary mode what arrives is handed on as bytes only; otherwise Value also holds it
        /// decoded with the encoding.
        /// </summary>
        public bool _BinaryMode { get; set; }

        /// <summary>
        /// Closes any link, then connects. With p_Wait the call returns once the connect has
        /// succeeded or failed; otherwise it runs in the background.
        /// </summary>
        public void _Connect(string p_Address,int p_Port,int p_TimeoutMsec,bool p_Wait) {
            _Disconnect();
            TcpClient g_Client=new TcpClient();
            lock(_Lock) {
                _Client=g_Client;
                _Address=p_Address;
                _StatusValue=(int)EnumIpStatus.Connecting;
            }
            if(p_Wait) {
                pConnect(g_Client,p_Address,p_Port,p_TimeoutMsec);
            } else {
                Task.Run(() => pConnect(g_Client,p_Address,p_Port,p_TimeoutMsec)).Forget();
            }
        }

        public void _Disconnect() {
            pClose(null);
        }

        public void _Send(string p_Text) {
            _Send(_Encoding.GetBytes(p_Text));
        }

        public void _Send(byte[] p_Data) {
            lock(_SendLock) {
                TcpClient g_Client=_Client;
                if(g_Client==null||Interlocked.CompareExchange(ref _StatusValue,(int)EnumIpStatus.Communicating,(int)EnumIpStatus.Connected)!=(int)EnumIpStatus.Connected) {
                    _evError?.Invoke(_Address,EnumSendError.Write,"Not connected");
                    return;
                }
                try {
                    g_Client.GetStream().Write(p_Data,0,p_Data.Length);
                } catch(Exception e) {
                    _evError?.Invoke(_Address,EnumSendError.Write,e.Message);
                } finally {
                    Interlocked.CompareExchange(ref _StatusValue,(int)EnumIpStatus.Connected,(int)EnumIpStatus.Communicating);
                }
            }
        }

        public void Dispose() {
            _Disconnect();
        }

        void pConnect(TcpClient p_Client,string p_Address,int p_Port,int p_TimeoutMsec) {
            try {
                p_Client.ConnectAsync(p_Address,p_Port).WaitAsync(TimeSpan.FromMilliseconds(p_TimeoutMsec)).GetAwaiter().GetResult();
            } catch(Exception e) {
                if(pClose(p_Client)) {
                    _evError?.Invoke(p_Address,EnumSendError.Open,e.Message);
                }
                return;
            }
            lock(_Lock) {
                //_Disconnect or a new _Connect came first
                if(_Client!=p_Client) {
                    return;
                }
                _StatusValue=(int)EnumIpStatus.Connected;
            }
            new Thread(() => pReceive(p_Client,p_Address)) { IsBackground=true }.Start();
            _evConnect?.Invoke(p_Address);
        }

        void pReceive(TcpClient p_Client,string p_Address) {
            byte[] g_Buffer=new byte[8192];
            try {
                NetworkStream g_Stream=p_Client.GetStream();
                int g_Count;
                while((g_Count=g_Stream.Read(g_Buffer,0,g_Buffer.Length))>0) {
                    S_ReceiveData g_Data;
                    g_Data.vArray=g_Buffer[..g_Count];
                    g_Data.Value=_BinaryMode ? null : _Encoding.GetString(g_Data.vArray);
                    _evReceive?.Invoke(p_Address,g_Data);
                }
                if(pClose(p_Client)) {
                    _evDisconnect?.Invoke(p_Address);
                }
            } catch(Exception e) {
                if(pClose(p_Client)) {
                    _evError?.Invoke(p_Address,EnumSendError.Read,e.Message);
                }
            }
        }

        //p_Client (null: the current one) is closed; true when it was still the current link,
        //false when _Disconnect or a new _Connect had already let it go.
        bool pClose(TcpClient p_Client) {
            bool g_Current;
            lock(_Lock) {
                p_Client??=_Client;
                g_Current=p_Client!=null&&p_Client==_Client;
                if(g_Current) {
                    _Client=null;
                    _StatusValue=(int)EnumIpStatus.Closed;
                }
            }
            p_Client?.Dispose();
            return g_Current;
        }
    }
}
