using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace AlriRia
{
    public partial class VideoRouter
    {
        #region "コンポーネント"

        /// <summary>
        /// RS232C通信を行う
        /// </summary>
        private sealed partial class SerialPortConnection : IRouterDriver
        {
            private readonly object receiveLock = new object();

            #region "構造体"

            /// <summary>
            /// ポーリング
            /// </summary>
            internal struct PendingReadState
            {
                /// <summary>
                /// Poll cycle: Null is idle, Start sends when the send gap allows, and Read waits
                /// for the reply.
                /// </summary>
                public PollPhase Phase;

                /// <summary>
                /// The time the last poll request was sent; the reply timeout counts from here.
                /// </summary>
                public DateTime RequestedUtc;

                public int Attempts;

                public int MaxAttempts;
            }

            /// <summary>
            /// 共通
            /// </summary>
            internal struct ConnectionState
            {
                public int Slot1;

                public int Slot2;

                public bool Active;

                public EnumType RouterType;

                public string Label;

                public int Mode;

                /// <summary>
                /// Minimum gap in milliseconds between sends; 0 means no gap.
                /// </summary>
                public long TimeoutMs;

                public List<byte> ReceiveBuffer;

                public byte[] CommandHeader;

                public List<RoutePacket> WriteQueue;

                public bool Ready;

                public DateTime LastSentUtc;

                public Stopwatch PollTimer;

                /// <summary>
                /// Current routing per output, indexed from 1 with entry 0 unused. Video and Audio
                /// hold 1-based input numbers, or 0 for none.
                /// </summary>
                public S_OutputInput[] Outputs;
            }

            /// <summary>
            /// 送信要求
            /// </summary>
            internal struct RoutePacket
            {
                public QueueKind Kind;

                public EnumWriteType WriteType;

                /// <summary>
                /// 1-based input or preset number, converted to zero-based when sent.
                /// </summary>
                public int Value;

                public int OutputIndex;
            }

            #endregion

            #region "メソッド"

            #region "任意の制御メソッド"

            /// <summary>
            /// 切断
            /// </summary>
            public void Close()
            {
                // Close and Dispose each have their own try, so a failure in Close still lets
                // Dispose run. Nothing is done if the port is not open.
                if (IsPortOpen())
                {
                    try
                    {
                        port.Close();
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        port.Dispose();
                    }
                    catch (Exception e)
                    {
                    }
                }
            }

            /// <summary>
            /// 切り替え要求を登録する
            /// </summary>
            public void QueueWrite(EnumWriteType writeType, int input, int output)
            {
                bool bff = false;
                RoutePacket stk;

                stk = new RoutePacket();

                // Presets are checked against the preset count, preview inputs against the input
                // count, and routes need both input and output in range. Anything else is dropped
                // without an error.
                if (writeType == EnumWriteType.Preset)
                {
                    if (input >= 1 & input <= GetPresetCount())
                    {
                        bff = true;
                    }
                }
                else if (writeType == EnumWriteType.Preview)
                {
                    if (input >= 1 & input <= GetInputCount())
                    {
                        bff = true;

                        switch (routerState.RouterType)
                        {
                            case EnumType.GBXPOINT_MSX16:
                                {
                                    output = 32; /*MSR63によると、アウトプット1〜16にプレビューを割当る場合は32と。。*/
                                    break;
                                }
                            default:
                                {
                                    // For other models the preview destination is twice the output
                                    // count, for example 32 for 16 outputs. The caller's output is
                                    // ignored.
                                    output = GetOutputCount() * 2;
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    if (input >= 1 & input <= GetInputCount() & output >= 1 & output <= GetOutputCount())
                    {
                        bff = true;
                    }
                }

                if (bff)
                {
                    stk.Kind = QueueKind.Cmd_Start;
                    stk.WriteType = writeType;
                    stk.Value = input;
                    stk.OutputIndex = output;
                    routerState.WriteQueue.Add(stk);
                }
            }

            /// <summary>
            /// 送信要求を1件処理する
            /// </summary>
            public void ProcessNextWrite()
            {
                RoutePacket stk;
                stk = new RoutePacket();
                bool bff = false;

                try
                {
                    // Queued switches take priority over polling. The status poll runs only when
                    // the queue is empty.
                    if (routerState.WriteQueue.Count < 1)
                    {
                        if (GetTimestamp() > 0)
                        {
                            stk.Kind = QueueKind.Cmd_Status;
                            bff = true;
                        }
                    }
                    else if (routerState.TimeoutMs == 0 || ElapsedMsSince(routerState.LastSentUtc) >= routerState.TimeoutMs)
                    {
                        // The request is removed before it is sent, so it is not retried if
                        // sending fails or throws.
                        stk = routerState.WriteQueue[0];
                        routerState.WriteQueue.RemoveAt(0);
                        bff = true;
                    }

                    if (bff)
                    {
                        switch (stk.Kind)
                        {
                            case QueueKind.Cmd_Status:
                                PollStatus();
                                break;
                            case QueueKind.Cmd_Start:
                                SendWrite(stk);
                                // After a switch, the poll cycle is cancelled and the timer
                                // stopped, so the next idle call polls at once and reads back the
                                // new routing. Any reply to a poll cut short this way is discarded
                                // when the next poll clears the buffer.
                                pollState.Phase = PollPhase.Null;
                                routerState.PollTimer.Reset();
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

            #endregion

            #region "任意の補助メソッド"

            /// <summary>
            /// 切り替えコマンドを送信する
            /// </summary>
            private void SendWrite(RoutePacket stk)
            {
                int cmd = 0;
                byte[] senData;
                bool changeOutput = false;

                senData = new byte[0];
                if (IsPortOpen())
                {
                    S_OutputInput outputInput;
                    int i;
                    // Frame layout is header, command byte, zero-based input, zero-based output.
                    // With a 2-byte header a routing frame is 5 bytes, and routing input 1 to
                    // output 4 sends 0 and 3 after the command.
                    int length = routerState.CommandHeader.Length + 2;

                    switch (stk.WriteType)
                    {
                        case EnumWriteType.Video:
                            cmd = 1;
                            break;
                        case EnumWriteType.Audio:
                            cmd = 2;
                            break;
                        case EnumWriteType.AudioFollowVideo:
                            cmd = 3;
                            break;
                        case EnumWriteType.Preset:
                            // The preset command is the resource text followed by the zero-based
                            // preset number, parsed as a decimal integer. Only its low 8 bits are
                            // sent, and the frame is just the header plus this byte.
                            cmd = Convert.ToInt32(u.ib(-1556850286) + (stk.Value - 1).ToString());
                            length = routerState.CommandHeader.Length;
                            break;
                        case EnumWriteType.Preview:
                            cmd = 3;
                            break;
                    }

                    senData = new byte[length + 1];
                    for (i = 0; i <= routerState.CommandHeader.Length - 1; i++)
                    {
                        senData[i] = routerState.CommandHeader[i];
                    }

                    senData[routerState.CommandHeader.Length] = (byte)cmd;
                    if (stk.WriteType != EnumWriteType.Preset)
                    {
                        senData[routerState.CommandHeader.Length + 1] = (byte)(stk.Value - 1);
                        senData[routerState.CommandHeader.Length + 2] = (byte)(stk.OutputIndex - 1);
                    }

                    // Unread received data is discarded before the command goes out.
                    ReadText();
                    WriteBytes(senData, true);

                    // Only Video, Audio and AudioFollowVideo update the cached routing and report
                    // a change. Other kinds write the entry back unchanged.
                    outputInput = routerState.Outputs[stk.OutputIndex];
                    switch (stk.WriteType)
                    {
                        case EnumWriteType.Audio:
                            if (outputInput.Audio != stk.Value)
                            {
                                outputInput.Audio = stk.Value;
                                changeOutput = true;
                            }
                            break;
                        case EnumWriteType.Video:
                            if (outputInput.Video != stk.Value)
                            {
                                outputInput.Video = stk.Value;
                                changeOutput = true;
                            }
                            break;
                        case EnumWriteType.AudioFollowVideo:
                            if (outputInput.Video != stk.Value)
                            {
                                outputInput.Video = stk.Value;
                                changeOutput = true;
                            }

                            if (outputInput.Audio != stk.Value)
                            {
                                outputInput.Audio = stk.Value;
                                changeOutput = true;
                            }
                            break;
                    }

                    routerState.Outputs[stk.OutputIndex] = outputInput;

                    if (changeOutput)
                    {
                        //出力映像を報告
                        outputsChanged?.Invoke(routerState.Outputs);
                    }
                }
            }

            /// <summary>
            /// 共通コマンド：現在のVideoRouterの稼動情報を取得する
            /// </summary>
            private void PollStatus()
            {
                int i = 0;
                bool bff = false;
                byte[] bte = new byte[routerState.CommandHeader.Length + 1];
                try
                {
                    if (IsPortOpen())
                    {
                        // A new poll starts only when the previous one has finished (Null) and
                        // either the timer is stopped, as after a switch command, or the interval
                        // has passed since the last complete reply. An interval of 0 or less
                        // disables polling.
                        if (pollState.Phase == PollPhase.Null && GetTimestamp() > 0)
                        {
                            if (!routerState.PollTimer.IsRunning || routerState.PollTimer.ElapsedMilliseconds >= GetTimestamp())
                            {
                                pollState.Phase = PollPhase.Start;
                            }
                        }

                        if (pollState.Phase == PollPhase.Start)
                        {
                            if (routerState.TimeoutMs == 0 || ElapsedMsSince(routerState.LastSentUtc) >= routerState.TimeoutMs)
                            {
                                // Unread data is drained and the buffer emptied before asking, so
                                // the length check below sees only bytes of this reply.
                                lock (receiveLock)
                                {
                                    ReadText();
                                    routerState.ReceiveBuffer.Clear();
                                }

                                bte = new byte[routerState.CommandHeader.Length + 1];

                                for (i = 0; i <= routerState.CommandHeader.Length - 1; i++)
                                {
                                    bte[i] = routerState.CommandHeader[i];
                                }

                                bte[routerState.CommandHeader.Length] = Convert.ToByte(u.ib(-1556850264));
                                // Poll write failures are not reported here. A failed send shows
                                // up as StatusNotReceived once the reply times out.
                                WriteBytes(bte, false);
                                pollState.Phase = PollPhase.Read;
                                pollState.RequestedUtc = DateTime.UtcNow;
                            }
                        }

                        if (pollState.Phase == PollPhase.Read)
                        {
                            bff = false;
                            lock (receiveLock)
                            {
                                bte = routerState.ReceiveBuffer.ToArray();
                            }
                            // A valid status reply is exactly inputs + outputs + 3 bytes: three
                            // fixed leading bytes, the third echoing the poll command byte, then
                            // one video byte per output, followed by the audio bytes. For 16
                            // inputs and 16 outputs that is 35 bytes, with video in bytes 3 to 18
                            // and audio in bytes 19 to 34. A buffer that is shorter or longer is
                            // not parsed, and the phase stays Read until the reply timeout.
                            if (bte.Length == GetInputCount() + GetOutputCount() + 3)
                            {
                                if (bte[0] == Convert.ToInt32(u.ib(-1556850243)) && bte[1] == Convert.ToInt32(u.ib(-1556850254)) && bte[2] == Convert.ToInt32(u.ib(-1556850264)))
                                {
                                    bff = true;
                                }
                            }

                            if (bff)
                            {
                                int dbl;
                                bool changeOutput = false;
                                // Byte i holds the zero-based video source of output i - 2, so
                                // byte 3 updates Outputs[1]. Outputs is indexed from 1, and slot 0
                                // is never written here.
                                for (i = 3; i <= (3 + GetOutputCount() - 1); i++)
                                {
                                    // Any source byte that does not map into 1..inputs after
                                    // adding 1 is stored as 0, meaning no source.
                                    dbl = bte[i] + 1;
                                    if (dbl < 1 | dbl > GetInputCount())
                                    {
                                        dbl = 0;
                                    }

                                    if (routerState.Outputs[i - 2].Video != dbl)
                                    {
                                        routerState.Outputs[i - 2].Video = dbl;
                                        changeOutput = true;
                                    }

                                    // The audio byte for an output sits one output count further
                                    // on. When there are fewer inputs than outputs, the reply is
                                    // too short to hold it for the last outputs, and those outputs
                                    // get audio 0.
                                    if (i + GetOutputCount() < bte.Length)
                                    {
                                        dbl = bte[i + GetOutputCount()] + 1;
                                    }
                                    else
                                    {
                                        dbl = 0;
                                    }

                                    if (dbl < 1 | dbl > GetInputCount())
                                    {
                                        dbl = 0;
                                    }

                                    if (routerState.Outputs[i - 2].Audio != dbl)
                                    {
                                        routerState.Outputs[i - 2].Audio = dbl;
                                        changeOutput = true;
                                    }
                                }

                                if (changeOutput)
                                {
                                    //出力映像を報告
                                    outputsChanged?.Invoke(routerState.Outputs);
                                }

                                pollState.Phase = PollPhase.Null;
                                // Restart, not Reset, so the next poll waits a full interval.
                                routerState.PollTimer.Restart();
                            }
                            else if (ElapsedMsSince(pollState.RequestedUtc) >= GetTimestamp())
                            {
                                pollState.Phase = PollPhase.Start;
                                errorRaised?.Invoke(EnumError.StatusNotReceived, string.Empty);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

            /// <summary>
            /// 受信
            /// </summary>
            private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                try
                {
                    // Raised on the serial port's event thread. It appends every byte available,
                    // and PollStatus parses the accumulated buffer.
                    lock (receiveLock)
                    {
                        routerState.ReceiveBuffer.AddRange(ReadBytes());
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// 入出力
            /// </summary>
            private bool WriteBytes(byte[] dat, bool notifyError)
            {
                bool bff = default;
                Exception bfr = default;
                try
                {
                    // LastSentUtc moves only on a successful write, so a failed send does not
                    // delay the next one.
                    port.Write(dat, 0, dat.Length);
                    DateTime bfw = DateTime.UtcNow;
                    routerState.LastSentUtc = bfw;
                    bff = true;
                }
                catch (Exception e)
                {
                    bfr = e;
                    if (notifyError)
                    {
                        errorRaised?.Invoke(EnumError.Write, bfr.Message);
                    }

                    bff = false;
                }

                return bff;
            }

            /// <summary>
            /// 受信読取
            /// </summary>
            private string ReadText()
            {
                string c = string.Empty;
                if (IsPortOpen())
                {
                    try
                    {
                        string l = port.ReadExisting();
                        c = l;
                    }
                    catch (Exception e)
                    {
                    }
                }

                return c;
            }

            /// <summary>
            /// 受信読取(バイト列)
            /// </summary>
            private byte[] ReadTextAsBytes(ref string c)
            {
                c = ReadText();
                return EncodeText(c);
            }

            /// <summary>
            /// 受信読取(バイト列)
            /// </summary>
            private byte[] ReadBytes()
            {
                int bte = default;
                byte[] c = new byte[0];
                if (IsPortOpen())
                {
                    try
                    {
                        bte = port.BytesToRead;

                        if (bte > 0)
                        {
                            c = new byte[bte - 1 + 1];
                            port.Read(c, 0, bte);
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }

                return c;
            }

            /// <summary>
            /// 受信読取(文字列)
            /// </summary>
            private byte[] ReadBytesAsText(ref string c)
            {
                byte[] bff = new byte[0];

                bff = ReadBytes();
                c = DecodeText(bff);
                return bff;
            }

            /// <summary>
            /// 文字列をバイト列に変換
            /// </summary>
            private byte[] EncodeText(string c)
            {
                byte[] bff = new byte[0];
                if (!string.IsNullOrEmpty(c))
                {
                    bff = port.Encoding.GetBytes(c);
                }

                return bff;
            }

            /// <summary>
            /// バイト列を文字列に変換
            /// </summary>
            private string DecodeText(byte[] c)
            {
                string bff = string.Empty;
                if (c.Length != 0)
                {
                    bff = port.Encoding.GetString(c);
                }

                return bff;
            }

            /// <summary>
            /// 経過時間(ミリ秒)
            /// </summary>
            private long ElapsedMsSince(DateTime c)
            {
                long bff = ElapsedMs(c, DateTime.UtcNow);
                return bff;
            }

            /// <summary>
            /// 経過時間(ミリ秒)
            /// </summary>
            private long ElapsedMs(DateTime c, DateTime l)
            {
                // If the subtraction fails, the fallback is one year in milliseconds
                // (31,536,000,000), so any timeout check treats the time as long expired.
                long bff = ((365L * 24 * 60 * 60) * 1000);
                {
                    TimeSpan bte;
                    bte = default;

                    try
                    {
                        bte = l - c;
                        long ctd = (long)Math.Truncate(bte.TotalMilliseconds);
                        bff = ctd;
                    }
                    catch (Exception e)
                    {
                    }
                }

                // The result is never negative, so the order of the two times does not matter: 500
                // ms either way gives 500. A clock step backwards therefore also counts as elapsed
                // time.
                return Math.Abs(bff);
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// TCP/IP通信を行う
        /// </summary>
        private sealed partial class TcpRouterSession : IRouterDriver
        {
            #region "メンバ"

            private PollState receive;

            private DriverState state;

            private WelsaLio._TcpIp.CSend tcp;

            private StatusCallback valuesChanged;

            private ErrorCallback errorRaised;

            private LogCallback statusChanged;

            private long timeout;

            private bool enabled;

            private int presetCount;

            private bool keepAlive;

            #endregion

            #region "デストラクタ"

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~TcpRouterSession()
            {
                // Close releases the connection object only while connected. The block below also
                // disconnects and disposes one that never reached a connected state.
                Close();

                try
                {
                    if (state.Queue != null)
                    {
                        state.Queue.Clear();
                        state.Queue = null;
                    }

                    if (tcp != null)
                    {
                        /*切断処理*/
                        tcp._Disconnect();
                        /*ゴミ箱へ*/
                        tcp.Dispose();
                        tcp = null;
                    }
                }
                catch (Exception e)
                {
                    //無視
                }

                receive.Timer.Reset();
                receive.Timer = null;
                state.WriteTimer.Reset();
                state.WriteTimer = null;
                state.StatusTimer.Reset();
                state.StatusTimer = null;
                state.HeaderTimer.Reset();
                state.HeaderTimer = null;
                state.Received = null;
                state.Routing = null;
            }

            #endregion

            #region "プロパティ"

            /// <summary>
            /// ステータス要求インターバル
            /// </summary>
            public long Timeout
            {
                get { return timeout; }
                set { timeout = value; }
            }

            /// <summary>
            /// 有効
            /// </summary>
            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; }
            }

            /// <summary>
            /// 映像入力数
            /// </summary>
            public int SourceCount
            {
                get { return state.InputCount; }
                set
                {
                    if (state.InputCount != value)
                    {
                        state.InputCount = value;
                    }
                }
            }

            /// <summary>
            /// 映像出力数
            /// </summary>
            public int OutputCount
            {
                get { return state.OutputCount; }
                set
                {
                    if (state.OutputCount != value)
                    {
                        state.OutputCount = value;

                        S_OutputInput[] bff = state.Routing;
                        // Sized count + 1 so outputs are indexed from 1. Existing entries are kept
                        // up to the new size: going from 8 to 16 outputs copies 9 slots and leaves
                        // 8 new ones zeroed, and shrinking drops the higher outputs.
                        state.Routing = new S_OutputInput[state.OutputCount + 1];

                        if (bff != null)
                        {
                            Array.Copy(bff, state.Routing, Math.Min(state.OutputCount + 1, bff.Length));
                        }
                    }
                }
            }

            /// <summary>
            /// プリセット数
            /// </summary>
            public int PresetCount
            {
                get { return presetCount; }
                set { presetCount = value; }
            }

            /// <summary>
            /// 接続維持
            /// </summary>
            public bool KeepAlive
            {
                get { return keepAlive; }
                set { keepAlive = value; }
            }

            #endregion

            #region "メソッド"

            #region "コンストラクタ"

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TcpRouterSession(EnumType deviceType)
            {
                //メンバ初期化
                receive.Timer = new Stopwatch();
                receive.Buffer = new List<byte>();

                state.NewLine = "\n";
                state.WriteTimer = new Stopwatch();
                state.StatusTimer = new Stopwatch();
                state.HeaderTimer = new Stopwatch();
                state.Received = string.Empty;
                state.Enable = true;
                state.Type = deviceType;
                state.StatusTimer.Restart();
                state.Queue = new List<Command>();

                tcp = null;

                // OutputCount is still 0 here, so the array holds only the unused slot until
                // OutputCount is set.
                state.Routing = new S_OutputInput[OutputCount + 1];
            }

            #endregion

            #region "任意のEventHandler定義"

            /// <summary>
            /// 出力映像の変化
            /// </summary>
            public event StatusCallback ValuesChanged
            {
                add
                {
                    StatusCallback bff = valuesChanged;
                    StatusCallback cmp;

                    // Compare-and-swap loop: if another thread changed the handler list between
                    // the read and the swap, it retries with the new list so no subscription is
                    // lost.
                    do
                    {
                        cmp = bff;
                        StatusCallback bfrc = (StatusCallback)Delegate.Combine(cmp, value);
                        bff = System.Threading.Interlocked.CompareExchange(ref valuesChanged, bfrc, cmp);
                    } while (bff != cmp);
                }
                remove
                {
                    StatusCallback bff = valuesChanged;
                    StatusCallback cmp;

                    do
                    {
                        cmp = bff;
                        StatusCallback bfrc = (StatusCallback)Delegate.Remove(cmp, value);
                        bff = System.Threading.Interlocked.CompareExchange(ref valuesChanged, bfrc, cmp);
                    } while (bff != cmp);
                }
            }

            /// <summary>
            /// エラー
            /// </summary>
            public event ErrorCallback ErrorRaised
            {
                add
                {
                    ErrorCallback bff = errorRaised;
                    ErrorCallback cmp;

                    do
                    {
                        cmp = bff;
                        ErrorCallback bfrc = (ErrorCallback)Delegate.Combine(cmp, value);
                        bff = System.Threading.Interlocked.CompareExchange(ref errorRaised, bfrc, cmp);
                    } while (bff != cmp);
                }
                remove
                {
                    ErrorCallback bff = errorRaised;
                    ErrorCallback cmp;

                    do
                    {
                        cmp = bff;
                        ErrorCallback bfrc = (ErrorCallback)Delegate.Remove(cmp, value);
                        bff = System.Threading.Interlocked.CompareExchange(ref errorRaised, bfrc, cmp);
                    } while (bff != cmp);
                }
            }

            /// <summary>
            /// 状態の変化
            /// </summary>
            public event LogCallback StatusChanged
            {
                add
                {
                    LogCallback bff = statusChanged;
                    LogCallback cmp;

                    do
                    {
                        cmp = bff;
                        LogCallback bfrc = (LogCallback)Delegate.Combine(cmp, value);
                        bff = System.Threading.Interlocked.CompareExchange(ref statusChanged, bfrc, cmp);
                    } while (bff != cmp);
                }
                remove
                {
                    LogCallback bff = statusChanged;
                    LogCallback cmp;

                    do
                    {
                        cmp = bff;
                        LogCallback bfrc = (LogCallback)Delegate.Remove(cmp, value);
                        bff = System.Threading.Interlocked.CompareExchange(ref statusChanged, bfrc, cmp);
                    } while (bff != cmp);
                }
            }

            #endregion

            #region "任意の制御メソッド"

            /// <summary>
            /// 接続中か
            /// </summary>
            public bool IsConnected()
            {
                bool c = false;
                if (tcp != null)
                {
                    try
                    {
                        WelsaLio._TcpIp.CSend.EnumIpStatus l = tcp._Status;
                        // Only these two statuses count as connected. Any other status, or an
                        // exception, reads as not connected.
                        if (l == WelsaLio._TcpIp.CSend.EnumIpStatus._SND_STS_OPEN_ED || l == WelsaLio._TcpIp.CSend.EnumIpStatus._SND_STS_DATA_CMP)
                        {
                            c = true;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }

                return c;
            }

            /// <summary>
            /// 接続試行
            /// </summary>
            public bool Open(string serialPort, int baudrate, long samplingSec)
            {
                string[] bff = new string[] { };
                bool bte = false;

                /*ポーリング*/
                state.WaitAfterWrite = samplingSec;

                /*TCPの情報*/
                if (state.Port != baudrate || string.Compare(state.Address, serialPort, true) != 0)
                {
                    Close();
                    state.Port = baudrate;
                    state.Address = serialPort;
                }

                if (!IsConnected() && !string.IsNullOrEmpty(state.Address))
                {
                    state.Received = string.Empty;
                    state.DevicePresent = false;
                    state.CurrentBlock = string.Empty;

                    try
                    {
                        if (tcp == null)
                        {
                            tcp = new WelsaLio._TcpIp.CSend(System.Text.Encoding.Default);
                            tcp._evReceive += CTcp_Receive;
                        }

                        if (!string.IsNullOrEmpty(serialPort))
                        {
                            // The text must have the form "a:b" with an integer before the colon.
                            // That integer becomes the second argument to _Connect and the part
                            // after the colon the first. Without a colon the indexing throws, and
                            // this is reported as an Open error.
                            bff = serialPort.Split(':');
                            tcp._Connect(bff[1], Convert.ToInt32(bff[0]), 2000, true);
                        }

                        state.HeaderTimer.Restart();
                    }
                    catch (Exception e)
                    {
                        // On failure the connection object is dropped along with its receive
                        // handler, and a new one is created on the next attempt.
                        tcp = null;
                        errorRaised?.Invoke(EnumError.Open, e.Message);
                    }
                }

                bte = false;
                if (IsConnected())
                {
                    // Returns true only if connected after the attempt, and in that case flags a
                    // status request.
                    state.ReadingHeader = true;
                    bte = true;
                }
                else
                {
                    bte = false;
                }

                return bte;
            }

            /// <summary>
            /// 切断
            /// </summary>
            public void Close()
            {
                if (IsConnected())
                {
                    try
                    {
                        tcp._Disconnect();
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        tcp.Dispose();
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        // Cleared in finally, so a Dispose that throws still leaves no reference
                        // to the old object.
                        tcp = null;
                    }
                }

                // This runs even when not connected, and it stops polling until the next Open.
                state.DevicePresent = false;
                state.HeaderTimer.Reset();
            }

            /// <summary>
            /// 切り替え要求を登録する
            /// </summary>
            public void QueueWrite(EnumWriteType writeType, int input, int output)
            {
                bool bff = false;
                Command stk;

                stk = new Command();

                // This class never queues Preview requests. Only presets and in-range routes are
                // added, and others are dropped silently.
                if (writeType == EnumWriteType.Preset)
                {
                    if (input >= 1 & input <= PresetCount)
                    {
                        bff = true;
                    }
                }
                else if (writeType != EnumWriteType.Preview)
                {
                    if (input >= 1 & input <= SourceCount & output >= 1 & output <= OutputCount)
                    {
                        bff = true;
                    }
                }

                if (bff)
                {
                    stk.Stage = CommandStage.Write;
                    stk.WriteType = writeType;
                    stk.Input = input;
                    stk.Output = output;
                    state.Queue.Add(stk);
                }
            }

            #endregion

            #endregion
        }

        #endregion
    }
}
