/*
 * Runs a polled, one-step-per-call exchange with a device over TCP. Queued parameter writes go out
 * one at a time, and while the queue is empty a status request is sent every _Interval ms and its
 * reply is parsed into a name/value status array. Callers set the address and send spacing with
 * _Connect, queue writes with _Regist_SendParam, then call _Intermittent_Process repeatedly. Each
 * call moves the head write from param to sent to removed, or moves status polling from none to
 * request to wait_receive and back. Without keep-connection, the link opens on demand and closes
 * after idling.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using WelsaLio;
using AlriRia;
using _ReceiveEventHandler = AudioStatusCallback;
using EnumConnectionErrorHandler = AudioErrorCallback;
using _MessageEventHandler = AudioLogCallback;

namespace WelsaLio {
#pragma warning disable IDE0060
    /// <summary>
    /// Owns the timing, queueing and connection handling. Subclasses supply the wire format through
    /// the abstract hooks: name conversion, the status request bytes, filtering of received chunks,
    /// and parsing of the reply.
    /// </summary>
    internal abstract class _IntermittentSend:_Machine {
        /// <summary>
        /// _SendParam goes between the converted name and the value of a write. _Separater2 splits
        /// a reply into lines, and the first _Separater in a line splits key from value.
        /// </summary>
        protected readonly string _SendParam,_Separater,_Separater2;
        protected readonly Encoding _Encoding = Encoding.UTF8;

        //受信データのキュー
        Queue<byte[]> _ReceivedQueue;

        /// <summary>
        /// Set by _Evacuate and consumed by the next _Receive_Analyze. After any reported error,
        /// the next successful parse therefore counts as a change, and _evReceive fires even if no
        /// value differs.
        /// </summary>
        bool _Error_Flg;

        //常時接続するか
        bool _KeepConnection_Flg;

        //状態取得の間隔
        long _Interval_Msec;

        //TCP送信
        WelsaLio._TcpIp.CSend _TcpSend;

        /// <summary>
        /// Status-polling state, plus the timer that measures how long reply chunks have been
        /// collected since the request went out.
        /// </summary>
        struct _S_Internal {
            public _IntermittentSend.ENUM_SEND_STATUS _SendStatus;
            //状態受信待ちストップウォッチ
            public Stopwatch _Receive_Timer;
        }
        _S_Internal _Internal;

        /// <summary>
        /// _AfterAction is 0 normally, 1 after any TCP error event and 2 for one pass after the
        /// forced disconnect. _ConnectionStatus is -1 until the first event, 0 after a connect
        /// error and 1 after a connect; it suppresses repeated connect messages in non-keep mode.
        /// </summary>
        struct _S_Internal2 {
            public string _PreConnect_IpAddress;
            //送信間隔
            public long _Send_Timeout;
            //
            public List<_S_SendData> _SendData;
            //接続ストップオッチ
            public System.Diagnostics.Stopwatch _ConnectionTimer;
            //送信間隔ストップウォッチ
            public System.Diagnostics.Stopwatch _Send_Timer;
            //状態取得間隔ストップウォッチ
            public System.Diagnostics.Stopwatch _Status_Timer;
            //設定ステータス
            public AlriRia.AudioProcessor.S_Status[] _Status;
            //送信後の動作
            public int _AfterAction;
            //再接続試行用ストップウォッチ
            public System.Diagnostics.Stopwatch _PreConnectTimer;
            //接続状態
            public int _ConnectionStatus;
        }
        _S_Internal2 _Internal2;

        /// <summary>
        /// A queued write. After sending it stays at the head with type sent until the send spacing
        /// elapses, which holds back the next write for that long.
        /// </summary>
        struct _S_SendData {
            public _ENUM_SEND_TYPE _Type;
            public string _Param,_Value;
        }

        //送信するパラメータの種類
        protected enum _ENUM_SEND_TYPE:int {
            none,
            param,
            //送信済み
            sent
        }

        //送信中ステータス
        protected enum ENUM_SEND_STATUS {
            //初期値状態
            none,
            //状態取得要求を送信する状態
            request,
            //受信待機状態
            wait_receive
        }

        /// <summary>
        /// All timers start stopped, so checks that use !IsRunning treat the first write or status
        /// request as due at once. An empty status array lets FindIndex run before any reply. The
        /// -1 connection status makes the first connect or connect error raise its message.
        /// </summary>
        public _IntermittentSend(string p_SendParam,string p_Separater,string p_Separater2) {
            //ローカル変数を初期化していくゾーン 他の関数が呼ばれるかもしれんからsetter/getterは使うべからず
            _Internal2._ConnectionStatus=-1;
            _Internal._Receive_Timer=new Stopwatch();
            _Internal2._ConnectionTimer=new Stopwatch();
            _Internal2._PreConnectTimer=new Stopwatch();
            _Internal2._Send_Timer=new Stopwatch();
            _Internal2._Status_Timer=new Stopwatch();
            _Internal2._SendData=new List<_S_SendData>();
            _Internal2._Status=new AlriRia.AudioProcessor.S_Status[0];

            _SendParam=p_SendParam;
            _Separater=p_Separater;
            _Separater2=p_Separater2;
        }

        /// <summary>
        /// 状態受信通知デリゲート
        /// </summary>
        public event _ReceiveEventHandler _evReceive;

        /// <summary>
        /// 接続エラー通知デリゲート
        /// </summary>
        public event EnumConnectionErrorHandler _evConnectionError;

        /// <summary>
        /// 接続通知デリゲート
        /// </summary>
        public event _MessageEventHandler _evMessage;

        /// <summary>
        /// 常時接続するかどうか
        /// </summary>
        public bool _KeepConnection {
            get {
                return _KeepConnection_Flg;
            }
            set {
                _KeepConnection_Flg=value;
            }
        }

        /// <summary>
        /// 状態取得の間隔(ミリ秒)
        /// </summary>
        public long _Interval {
            get {
                return _Interval_Msec;
            }
            set {
                _Interval_Msec=value;
            }
        }

        /// <summary>
        /// 接続状態を取得する(常時接続でない場合は常にtrue)
        /// </summary>
        public bool _IsConnected() {
            // Without keep-connection the link is only opened when needed, so callers are told
            // true whatever the socket state.
            if(!_KeepConnection) {
                return true;
            }
            return _Private_IsConnected();
        }

        bool _Private_IsConnected() {
            bool g_Result=false;
            if(_TcpSend!=null) {
                try {
                    // Any exception while reading the sender's status is treated as not connected.
                    WelsaLio._TcpIp.CSend.EnumIpStatus g_Status=_TcpSend._Status;
                    if(g_Status==WelsaLio._TcpIp.CSend.EnumIpStatus.Connected||g_Status==WelsaLio._TcpIp.CSend.EnumIpStatus.Communicating) {
                        g_Result=true;
                    }
                } catch(Exception) {
                }
            }
            return g_Result;
        }

        /// <summary>
        /// p_Timeout becomes the minimum gap after any send before the next write or status
        /// request. A different address, compared ignoring case, closes the old link first. In
        /// non-keep mode nothing is opened here; _Intermittent_Process connects on demand.
        /// </summary>
        public bool _Connect(string p_IpAddress,int p_Port,long p_Timeout) {
            _Internal2._Send_Timeout=p_Timeout;
            if(String.Compare(_Internal2._PreConnect_IpAddress,p_IpAddress,true)!=0) {
                _Disconnect();
                _Internal2._PreConnect_IpAddress=p_IpAddress;
            }
            if(!_KeepConnection) {
                return true;
            }
            return _Private_Connect();
        }

        bool _Private_Connect() {
            // Already connected returns true at once; with no stored address there is nothing to
            // try.
            bool g_Result=_Private_IsConnected();
            if(g_Result) {
                return g_Result;
            }
            if(String.IsNullOrEmpty(_Internal2._PreConnect_IpAddress)) {
                return g_Result;
            }
            try {
                // The sender is created lazily and reused across reconnects. _Disconnect detaches
                // these handlers and drops the instance, so the next connect builds a fresh one.
                if(_TcpSend==null) {
                    _TcpSend=new WelsaLio._TcpIp.CSend(_Encoding);
                    _TcpSend._evConnect+=new WelsaLio._TcpIp.CSend._evConnectEventHandler(_TCP_evConnect);
                    _TcpSend._evDisconnect+=new WelsaLio._TcpIp.CSend._evDisconnectEventHandler(_TCP_evDisconnect);
                    _TcpSend._evError+=new WelsaLio._TcpIp.CSend._evErrorEventHandler(_TCP_evError);
                    _TcpSend._evReceive+=new WelsaLio._TcpIp.CSend._evReceiveEventHandler(_TCP_evReceive);
                    _TcpSend._BinaryMode=true;
                }
                if(!String.IsNullOrEmpty(_Internal2._PreConnect_IpAddress)) {
                    String[] g_AddressBuffer;
                    // The stored address is read as port, colon, host: the text before the first
                    // colon is parsed as the port and the text after it is the host.
                    g_AddressBuffer=_Internal2._PreConnect_IpAddress.Split(':');
                    _TcpSend._Connect(g_AddressBuffer[1],Convert.ToInt32(g_AddressBuffer[0]),2000,true);
                }
            } catch(Exception e) {
                // The sender is discarded so the next attempt creates a new one, and the exception
                // text goes out as an Open error. The status check below then returns false.
                _TcpSend=null;
                _Evacuate(
                     AudioProcessor.EnumError.Open,
                     e.Message
                     );
            }
            return _Private_IsConnected();
        }

        public void _Disconnect() {
            // Teardown happens only while connected. The connection timer is reset in every case,
            // so idle time for auto-disconnect counts afresh from the next send or reply.
            if(_Private_IsConnected()&&_TcpSend!=null) {
                try {
                    _TcpSend._Disconnect();
                } catch(Exception) {
                }
                try {
                    _TcpSend.Dispose();
                } catch(Exception) {
                }
                _TcpSend._evConnect-=new WelsaLio._TcpIp.CSend._evConnectEventHandler(_TCP_evConnect);
                _TcpSend._evDisconnect-=new WelsaLio._TcpIp.CSend._evDisconnectEventHandler(_TCP_evDisconnect);
                _TcpSend._evError-=new WelsaLio._TcpIp.CSend._evErrorEventHandler(_TCP_evError);
                _TcpSend._evReceive-=new WelsaLio._TcpIp.CSend._evReceiveEventHandler(_TCP_evReceive);
                _TcpSend=null;
            }
            _Internal2._ConnectionTimer.Reset();
        }

        /// <summary>
        /// 送信データ登録
        /// </summary>
        /// <param name="p_Param"></param>
        /// <param name="p_Value"></param>
        public void _Regist_SendParam(string p_Param,string p_Value) {
            // Null or empty names are ignored. Repeated names are queued as separate entries and
            // sent in order.
            if (!String.IsNullOrEmpty(p_Param)) {
                _S_SendData g_Data;

                g_Data._Type=_ENUM_SEND_TYPE.param;

                g_Data._Param=p_Param;
                g_Data._Value=p_Value;
                _Internal2._SendData.Add(g_Data);
            }
        }

        //送信処理
        public void _Intermittent_Process() {
            //例外は吐かない
            _S_SendData g_Msg=new _S_SendData();
            bool g_MessageLock_Flg=false;
            try {
                int g_SendOverForceCounterCancel; 
                //一定時間後に切断するためのタイムアウト
                g_SendOverForceCounterCancel=(int)(_Interval*0.9);
                //0以下だったら2秒
                if(g_SendOverForceCounterCancel<=0) {
                    // The idle limit before auto-disconnect in non-keep mode is 90% of _Interval,
                    // truncated. For example, 5000 ms gives 4500 ms, while zero or a negative
                    // interval gives 2000 ms.
                    g_SendOverForceCounterCancel=2000;
                }

                // The lock flag decides whether this pass does anything. With an empty queue it
                // acts only when periodic status is enabled. With a head item it acts when the
                // item is already sent and waiting out its spacing, or when the spacing since the
                // last send has passed.
                if(_Internal2._SendData.Count<1) {
                    //送信データなし
                    if(_Interval>0) {
                        g_Msg._Type=_ENUM_SEND_TYPE.none;
                        g_MessageLock_Flg=true;
                    }
                } else {
                    try {
                        g_Msg=_Internal2._SendData[0];
                    } catch(Exception) {
                    }
                    if(g_Msg._Type==_ENUM_SEND_TYPE.sent) {
                        g_MessageLock_Flg=true;
                    } else if(_Internal2._Send_Timeout==0||!_Internal2._Send_Timer.IsRunning||_Internal2._Send_Timer.ElapsedMilliseconds>=_Internal2._Send_Timeout) {
                        //前回の送信から一定時間経過している
                        _Internal2._Send_Timer.Reset();
                        g_MessageLock_Flg=true;
                    }
                }
                if(g_MessageLock_Flg) {
                    //エラー後の切断動作関連
                    switch(_Internal2._AfterAction) {
                        //切断
                        case 1:
                            //常時接続の場合
                            if(_KeepConnection) {
                                _Internal2._AfterAction=2;
                                try {
                                    if(_TcpSend!=null) {
                                        _TcpSend._Disconnect();
                                    }
                                    _Internal2._Send_Timer.Reset();
                                    // A head item already marked sent gets its spacing counted
                                    // from the disconnect, so it is not removed before a full gap
                                    // passes.
                                    if(g_Msg._Type==_ENUM_SEND_TYPE.sent) {
                                        _Internal2._Send_Timer.Restart();
                                    }
                                } catch(Exception) {
                                }
                            } else {
                                _Internal2._AfterAction=0;
                            }
                            break;
                        //切断直後
                        case 2:
                            _Internal2._AfterAction=0;
                            break;
                        //通常
                        case 0:
                            break;
                    }


                    switch(g_Msg._Type) {
                        //送信データなし
                        //状態取得と再接続の場合がある
                        case _ENUM_SEND_TYPE.none:
                            // In non-keep mode, a connection is opened only when a status request
                            // is due, and attempts are at least 3000 ms apart. A failed attempt
                            // skips status polling for this pass.
                            bool g_PreConnect_Flg=true;
                            if(!_KeepConnection&&_IsStatusRequest()) {
                                if(!_Internal2._PreConnectTimer.IsRunning||_Internal2._PreConnectTimer.ElapsedMilliseconds>=3000) {
                                    if(!_Private_IsConnected()) {
                                        if(!_Private_Connect()) {
                                            g_PreConnect_Flg=false;
                                            _Internal2._PreConnectTimer.Restart();
                                        } else {
                                            _Internal2._PreConnectTimer.Reset();
                                        }
                                    }
                                }
                            }

                            //接続中(切断されていない)
                            //or
                            //接続に成功したかもしれない
                            if(g_PreConnect_Flg) {
                                _None();
                                //状態取得中でなく,常時接続でもなく,送信キューが空で,一定時間経過した
                                if(_Internal._SendStatus==ENUM_SEND_STATUS.none&&!_KeepConnection&&_Internal2._SendData.Count<1&&_Internal2._ConnectionTimer.ElapsedMilliseconds>=g_SendOverForceCounterCancel) {             //自動切断処理
                                    _Disconnect();
                                }
                            }

                            break;
                        //パラメータを送信
                        case _ENUM_SEND_TYPE.param:
                            // In keep-connection mode the item is marked sent even when the socket
                            // was down, so it is dropped after the spacing instead of retried. In
                            // non-keep mode a failed send leaves it queued and retries the
                            // connection at most every 3000 ms.
                            if(_Send_Param(g_Msg)||_KeepConnection) {
                                if(!_KeepConnection) {
                                    _Internal2._ConnectionTimer.Restart();
                                }
                                g_Msg._Type=_ENUM_SEND_TYPE.sent;
                                try {
                                    // The list holds struct copies, so the modified copy must be
                                    // written back to the head.
                                    _Internal2._SendData[0]=g_Msg;
                                } catch(Exception) {
                                }
                            } else {
                                //送信失敗時は再接続を試行
                                if(!_Internal2._PreConnectTimer.IsRunning||_Internal2._PreConnectTimer.ElapsedMilliseconds>=3000) {
                                    if(!_Private_Connect()) {
                                        _Internal2._PreConnectTimer.Restart();
                                    } else {
                                        _Internal2._PreConnectTimer.Reset();
                                    }
                                }
                            }
                            break;
                        //送信済み
                        //送信間隔が経過したらキューから削除
                        case _ENUM_SEND_TYPE.sent:
                            bool g_Remove_Flg=false;
                            // The spacing counts from the last send; a stopped timer starts here.
                            // For example, with _Send_Timeout 500, a write sent at 0 ms is removed
                            // on the first pass at or after 500 ms. A zero timeout removes it on
                            // the first sent pass.
                            if(!_Internal2._Send_Timer.IsRunning) {
                                _Internal2._Send_Timer.Restart();
                            }
                            if(_Internal2._Send_Timer.ElapsedMilliseconds>=_Internal2._Send_Timeout) {
                                g_Remove_Flg=true;
                            }
                            if(g_Remove_Flg) {
                                _Internal2._SendData.RemoveAt(0);
                                // Clearing the status state and stopping the status timer makes a
                                // status request due on the next empty-queue pass. This abandons
                                // any reply wait still in progress.
                                _Internal._SendStatus=ENUM_SEND_STATUS.none;
                                _Internal2._Status_Timer.Reset();
                                if(!_KeepConnection&&_Internal2._SendData.Count<1&&_Internal2._ConnectionTimer.ElapsedMilliseconds>=g_SendOverForceCounterCancel) {
                                    _Disconnect();
                                }
                            }
                            break;
                    }
                }
            } catch(Exception) {
            }
        }

        //送信本処理
        bool _Send_Param(_S_SendData p_Msg) {
            // The result reflects only the connection check. A failed write is reported separately
            // as a Write error from _Private_Send.
            bool g_Result=false;
            if(_Private_IsConnected()) {
                g_Result=true;
                string g_SendString=__SendString(p_Msg._Param,p_Msg._Value);
                byte[] g_Bytes=_Encoding.GetBytes(g_SendString);
                _Private_Send(g_Bytes,true);
                _Internal2._PreConnectTimer.Reset();
            }
            return g_Result;
        }

        //状態取得を行うかどうか
        bool _IsStatusRequest() {
            // A request is due when idle with polling enabled and the interval passed or the
            // status timer stopped, or when a request is already pending. In both cases the send
            // spacing must also have passed. For example, _Interval 1000 and _Send_Timeout 300
            // need both 1000 ms since the last status and 300 ms since the last send.
            bool g_Result=false;
            switch(_Internal._SendStatus) {
                case ENUM_SEND_STATUS.none:
                    if(_Interval>0&&(!_Internal2._Status_Timer.IsRunning||_Internal2._Status_Timer.ElapsedMilliseconds>=_Interval)) {
                        g_Result=true;
                    }
                    break;
                case ENUM_SEND_STATUS.request:
                    g_Result=true;
                    break;
            }
            if(g_Result) {
                if(_Internal2._Send_Timeout==0||!_Internal2._Send_Timer.IsRunning||_Internal2._Send_Timer.ElapsedMilliseconds>=_Internal2._Send_Timeout) {
                    return true;
                }
            }
            return false;
        }

        //送信データがない場合の状態取得
        void _None() {
            // Advances status polling by one step per call. It moves none to request, sends the
            // request when spacing allows and then waits, and parses once the wait ends. Losing
            // the connection drops the state back to none.
            try {
                if(_Private_IsConnected()) {
                    if(_Internal._SendStatus==ENUM_SEND_STATUS.none) {
                        _Internal._SendStatus=ENUM_SEND_STATUS.request;
                    }
                    //状態取得要求の送信
                    if(_Internal._SendStatus==ENUM_SEND_STATUS.request) {
                        // A fresh queue before each send attempt means only chunks that arrive
                        // after the request are collected. Chunks arriving while no queue exists
                        // are discarded in _TCP_evReceive.
                        _ReceivedQueue=new Queue<byte[]>();
                        if(_Internal2._Send_Timeout==0||!_Internal2._Send_Timer.IsRunning||_Internal2._Send_Timer.ElapsedMilliseconds>=_Internal2._Send_Timeout) {
                            _Private_Send(__SendParamConv(),false);
                            _Internal._SendStatus=ENUM_SEND_STATUS.wait_receive;
                            _Internal._Receive_Timer.Restart();
                        }
                    }
                    //リクエスト送信後の受信待機
                    if(_Internal._SendStatus==ENUM_SEND_STATUS.wait_receive) {
                        _Receive_Complete();
                    }
                } else {
                    if(_Internal._SendStatus!=ENUM_SEND_STATUS.none) {
                        _Internal._SendStatus=ENUM_SEND_STATUS.none;
                    }
                }
            } catch(Exception) {
            }
        }

        void _Evacuate(AudioProcessor.EnumError p_Error,string p_Msg) {
            // Marks an error for the next status parse and forwards the code and message to
            // subscribers.
            _Error_Flg=true;
            _evConnectionError?.Invoke(p_Error,p_Msg);
        }

        //受信待機時間経過後に受信データを解析する
        void _Receive_Complete() {
            // Replies are collected for a full _Interval after the request, checked once per
            // processing pass, and only then combined and parsed.
            if(_Internal._Receive_Timer.ElapsedMilliseconds<_Interval) {
                return;
            }
            _Internal._Receive_Timer.Stop();
            _Internal._SendStatus=ENUM_SEND_STATUS.none;
            Queue<byte[]> g_Queue=_ReceivedQueue;
            _ReceivedQueue=null;
            if(g_Queue==null||g_Queue.Count==0) {
                // No chunks means StatusNotReceived. The status timer is not restarted on this
                // path, so the next request is due straight away, subject to send spacing.
                _Evacuate(AudioProcessor.EnumError.StatusNotReceived,string.Empty);
                return;
            }
            bool g_Result=false;
            // Capacity is the total chunk length; the chunks are written in arrival order, then
            // the stream is rewound for reading.
            using(MemoryStream g_Stream=new MemoryStream(g_Queue.Sum(x => x.Length))) {
                using(StreamReader g_Reader=new StreamReader(g_Stream,_Encoding)) {
                    while(g_Queue.Count>0) {
                        byte[] g_Bytes=g_Queue.Dequeue();
                        g_Stream.Write(g_Bytes,0,g_Bytes.Length);
                    }
                    g_Stream.Seek(0,SeekOrigin.Begin);
                    if(_Receive_Analyze(g_Reader)) {
                        g_Result=true;
                    }
                }
            }
            if(g_Result) {
                _evReceive?.Invoke(_Internal2._Status,false);
            }
            // The reply counts as activity, so non-keep idle time and the next status interval
            // both start from here.
            if(!_KeepConnection) {
                _Internal2._ConnectionTimer.Restart();
            }
            _Internal2._Status_Timer.Restart();
        }

        //受信データを分解してステータスを更新する
        bool _Receive_Analyze(StreamReader p_Reader) {
            // __Receive gets the first look at the reader and can reject the reply. The stream is
            // then rewound, so the whole text is reread regardless of how much __Receive consumed.
            if(!__Receive(p_Reader)) {
                return false;
            }
            p_Reader.BaseStream.Seek(0,SeekOrigin.Begin);
            string g_Text=p_Reader.ReadToEnd();
            bool g_Result=false;
            try {
                // For example, with _Separater2 "\r\n" and _Separater "=", the line "VOL = 10"
                // yields key "VOL" and value "10". __ReceiveWord may then rewrite both, and an
                // empty key skips the line.
                string[] g_Lines=g_Text.Split(_Separater2,StringSplitOptions.None);
                for(int i=0;i<=g_Lines.Length-1;i++) {
                    if(String.IsNullOrEmpty(g_Lines[i])) {
                        continue;
                    }
                    int g_Index=g_Lines[i].IndexOf(_Separater);
                    if(g_Index<0) {
                        continue;
                    }
                    string g_Value=g_Lines[i].Substring(g_Index+1).TrimStart();
                    string g_Param=__ReceiveWord(g_Lines[i].Substring(0,g_Index).TrimEnd(),ref g_Value);
                    if(String.IsNullOrEmpty(g_Param)) {
                        continue;
                    }
                    try {
                        // Keys match by case-sensitive comparison. A new key is appended and an
                        // existing one updated only when its value differs; either case makes the
                        // result true.
                        int g_StatusIndex=Array.FindIndex(_Internal2._Status,x => String.Compare(x.Param,g_Param)==0);
                        if(g_StatusIndex<0) {
                            Array.Resize(ref _Internal2._Status,_Internal2._Status.Length+1);
                            AlriRia.AudioProcessor.S_Status g_Status=_Internal2._Status[_Internal2._Status.Length-1];
                            g_Status.Param=g_Param;
                            g_Status.Value=g_Value;
                            _Internal2._Status[_Internal2._Status.Length-1]=g_Status;
                            g_Result=true;
                        } else if(String.Compare(_Internal2._Status[g_StatusIndex].Value,g_Value)!=0) {
                            _Internal2._Status[g_StatusIndex].Value=g_Value;
                            g_Result=true;
                        }
                    } catch(Exception) {
                    }
                }
            } catch(Exception) {
            }
            // A pending error flag forces a change report once, then is cleared.
            g_Result|=_Error_Flg;
            _Error_Flg=false;
            return g_Result;
        }

        bool _Private_Send(byte[] p_Bytes,bool p_Error) {
            bool g_Result;
            // The send timer restarts after every non-throwing call, including status requests, so
            // writes and requests both respect _Send_Timeout. Status requests pass false, so their
            // failures are not reported.
            try {
                if(_TcpSend!=null) {
                    _TcpSend._Send(p_Bytes);
                }
                _Internal2._Send_Timer.Restart();
                g_Result=true;
            } catch(Exception e) {
                if(p_Error) {
                    _Evacuate(AudioProcessor.EnumError.Write,e.Message);
                }
                g_Result=false;
            }
            return g_Result;
        }

        void _TCP_evConnect(string p_Addr) {
            // Only non-keep mode tracks this. The message is raised when moving from unknown or
            // error to connected, not on every reconnect.
            if(!_KeepConnection) {
                if(_Internal2._ConnectionStatus<1) {
                    _evMessage?.Invoke(_Messages.ErrorStats.Disconnect.GetMessage());
                }
                _Internal2._ConnectionStatus=1;
            }
        }

        void _TCP_evDisconnect(string p_Addr) {
            try {
                // In keep-connection mode every disconnect is reported through _evConnectionError
                // with code None.
                if(_KeepConnection) {
                    _Evacuate(AudioProcessor.EnumError.None,_Messages.ErrorStats.Connect_Error.GetMessage());
                }
            } catch(Exception) {
            }
        }

        //エラー受信処理
        void _TCP_evError(string p_Addr,WelsaLio._TcpIp.CSend.EnumSendError p_Error,string p_Msg) {
            try {
                switch(p_Error) {
                    //接続エラー
                    case WelsaLio._TcpIp.CSend.EnumSendError.Connect:
                        //常時接続でない場合は続けてエラーとしない
                        if(!_KeepConnection) {
                            // In non-keep mode, repeated connect errors are reported once until a
                            // connect event sets the status back to 1.
                            if(_Internal2._ConnectionStatus!=0) {
                                _Evacuate(AudioProcessor.EnumError.None,p_Msg);
                            }
                            _Internal2._ConnectionStatus=0;
                            break;
                        }
                        _Evacuate(AudioProcessor.EnumError.None,p_Msg);
                        break;
                    //送信エラー
                    case WelsaLio._TcpIp.CSend.EnumSendError.Write:
                        _Evacuate(AudioProcessor.EnumError.Write,p_Msg);
                        break;
                    //受信エラー
                    case WelsaLio._TcpIp.CSend.EnumSendError.Read:
                        _Evacuate(AudioProcessor.EnumError.Read,p_Msg);
                        break;
                }
            } catch(Exception) {
            }
            // Every TCP error schedules the forced-disconnect step for the next active processing
            // pass, whatever the error kind.
            _Internal2._AfterAction=1;
        }

        void _TCP_evReceive(string p_Addr,WelsaLio._TcpIp.CSend.S_ReceiveData p_Data) {
            // The subclass filters chunks, and accepted ones are queued only while a status
            // request is outstanding.
            if(__Receive_Check(p_Data.vArray)) {
                _ReceivedQueue?.Enqueue(p_Data.vArray);
            }
        }

        //パラメータ送信文字列の作成
        protected virtual string __SendString(string p_Param,string p_Value) {
            // For example, with _SendParam "=" and a conversion that leaves "VOL" unchanged,
            // ("VOL","10") becomes "VOL=10 " including the trailing space.
            string g_Result=__ValueConv(p_Param);
            g_Result+=_SendParam;
            g_Result+=p_Value;
            g_Result+=" ";
            return g_Result;
        }

        //パラメータ名変換
        protected abstract string __ValueConv(string p_Value);

        //受信キーの構成単語分解
        protected abstract string __ReceiveWord(string p_ReceiveWord,ref string p_ReceiveValue);

        //受信データを格納するかどうか
        protected abstract bool __Receive_Check(byte[] p_Telegram);

        //状態取得要求の送信文字(byte)を作って返す
        protected abstract byte[] __SendParamConv();

        //受信処理
        protected abstract bool __Receive(System.IO.StreamReader p_StreamReader);
    }
}
#pragma warning restore IDE0060
