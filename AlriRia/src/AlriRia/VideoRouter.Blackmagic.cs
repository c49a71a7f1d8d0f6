/*
 * Drives a video router over TCP with a line-based text protocol. Open connects and switches the
 * session into greeting parsing, and the caller must then call Process repeatedly to move
 * everything forward. Process first parses the greeting block from the received text until its
 * closing empty line. After that it either sends the head of the write queue and waits for its
 * acknowledgement, or, when the queue is empty, runs the status poll in RequestStatus. Incoming
 * text is appended to one shared string by the receive handler, and the greeting, acknowledgement
 * and status checks all search that string. The routing table is updated both right after each
 * write and from each status reply, and ValuesChanged fires only when an entry actually changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using WelsaLio._TcpIp;

namespace AlriRia
{
    public partial class VideoRouter
    {
        /// <summary>
        /// TCP/IP通信を行う
        /// </summary>
        private sealed partial class TcpRouterSession : IRouterDriver
        {
            #region "メンバ"

            /// <summary>
            /// Step of the status poll, and the timer that measures how long the current status
            /// reply has been awaited.
            /// </summary>
            private PollState receive;

            /// <summary>
            /// Holds the connection address, parse progress, received text, write queue, timers and
            /// routing table. It is a struct field, so members are changed through this field and
            /// not through copies.
            /// </summary>
            private DriverState state;

            /// <summary>
            /// Created by Open when null, and set back to null by Close or when connecting throws;
            /// null means not connected.
            /// </summary>
            private WelsaLio._TcpIp.CSend tcp;

            private StatusCallback valuesChanged;

            private ErrorCallback errorRaised;

            private LogCallback statusChanged;

            /// <summary>
            /// Milliseconds. Serves both as the interval between status polls and as the limit for
            /// waiting on a status reply; 0 or less turns polling off.
            /// </summary>
            private long timeout;

            private bool enabled;

            /// <summary>
            /// Upper bound for preset numbers accepted by QueueWrite.
            /// </summary>
            private int presetCount;

            private bool keepAlive;

            #endregion

            #region "デストラクタ"

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~TcpRouterSession()
            {
                // Close disconnects only while the status reads as connected, so the block below
                // also covers a connection object that still exists after its status has changed.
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

                // Reset stops and zeroes each stopwatch before its reference is dropped.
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

                        // Routing is indexed directly by output number 1..OutputCount, so it needs
                        // OutputCount + 1 slots with slot 0 unused. Existing entries are kept:
                        // shrinking from 4 to 2 outputs copies min(3, 5) = 3 slots, keeping
                        // outputs 1 and 2, and growing leaves the new slots at their default
                        // value.
                        S_OutputInput[] previous = state.Routing;
                        state.Routing = new S_OutputInput[state.OutputCount + 1];

                        if (previous != null)
                        {
                            Array.Copy(previous, state.Routing, Math.Min(state.OutputCount + 1, previous.Length));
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

                // The same "\n" is used to split received text and to end every line sent.
                state.NewLine = "\n";
                state.WriteTimer = new Stopwatch();
                state.StatusTimer = new Stopwatch();
                state.HeaderTimer = new Stopwatch();
                state.Received = string.Empty;
                state.Enable = true;
                state.Type = deviceType;
                // Starting the timer here makes the first status poll due once Timeout ms have
                // passed since construction.
                state.StatusTimer.Restart();
                state.Queue = new List<Command>();

                tcp = null;

                // OutputCount is still 0 at this point, so this yields a single unused slot until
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
                    // The field is read once, and the swap is retried until no other thread has
                    // replaced the delegate in between, so concurrent subscriptions are not lost
                    // and no lock is needed.
                    StatusCallback current = valuesChanged;
                    StatusCallback comparand;

                    do
                    {
                        comparand = current;
                        StatusCallback combined = (StatusCallback)Delegate.Combine(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange(ref valuesChanged, combined, comparand);
                    } while (current != comparand);
                }
                remove
                {
                    // Same compare-and-swap retry as in add, using Delegate.Remove.
                    StatusCallback current = valuesChanged;
                    StatusCallback comparand;

                    do
                    {
                        comparand = current;
                        StatusCallback combined = (StatusCallback)Delegate.Remove(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange(ref valuesChanged, combined, comparand);
                    } while (current != comparand);
                }
            }

            /// <summary>
            /// エラー
            /// </summary>
            public event ErrorCallback ErrorRaised
            {
                add
                {
                    // Same lock-free retry loop as ValuesChanged, for the error delegate.
                    ErrorCallback current = errorRaised;
                    ErrorCallback comparand;

                    do
                    {
                        comparand = current;
                        ErrorCallback combined = (ErrorCallback)Delegate.Combine(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange(ref errorRaised, combined, comparand);
                    } while (current != comparand);
                }
                remove
                {
                    ErrorCallback current = errorRaised;
                    ErrorCallback comparand;

                    do
                    {
                        comparand = current;
                        ErrorCallback combined = (ErrorCallback)Delegate.Remove(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange(ref errorRaised, combined, comparand);
                    } while (current != comparand);
                }
            }

            /// <summary>
            /// 状態の変化
            /// </summary>
            public event LogCallback StatusChanged
            {
                add
                {
                    // Same lock-free retry loop as ValuesChanged, for the status delegate.
                    LogCallback current = statusChanged;
                    LogCallback comparand;

                    do
                    {
                        comparand = current;
                        LogCallback combined = (LogCallback)Delegate.Combine(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange(ref statusChanged, combined, comparand);
                    } while (current != comparand);
                }
                remove
                {
                    LogCallback current = statusChanged;
                    LogCallback comparand;

                    do
                    {
                        comparand = current;
                        LogCallback combined = (LogCallback)Delegate.Remove(comparand, value);
                        current = System.Threading.Interlocked.CompareExchange(ref statusChanged, combined, comparand);
                    } while (current != comparand);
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
                        // Only these two statuses count as connected; any other status, or an
                        // exception while reading it, yields false.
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
                string[] parts = new string[] { };
                bool result = false;

                /*ポーリング*/
                state.WaitAfterWrite = samplingSec;

                /*TCPの情報*/
                if (state.Port != baudrate || string.Compare(state.Address, serialPort, true) != 0)
                {
                    // A different port number, or an address that differs ignoring case, drops the
                    // current connection so the steps below reconnect with the new values.
                    Close();
                    state.Port = baudrate;
                    state.Address = serialPort;
                }

                // Connects only when not already connected. The parse state is cleared so the
                // greeting of the new connection is read from scratch.
                if (!IsConnected() && !string.IsNullOrEmpty(state.Address))
                {
                    state.Received = string.Empty;
                    state.DevicePresent = false;
                    state.CurrentBlock = string.Empty;

                    try
                    {
                        if (tcp == null)
                        {
                            // The receive handler is attached only when a new connection object is
                            // created, so it is not added twice to the same object.
                            tcp = new WelsaLio._TcpIp.CSend(System.Text.Encoding.Default);
                            tcp._evReceive += CTcp_Receive;
                        }

                        if (!string.IsNullOrEmpty(serialPort))
                        {
                            // parts[1] is passed as the first argument of _Connect and parts[0],
                            // converted to an integer, as the second. Text without a colon, or a
                            // non-numeric first part, throws; the catch below reports that as an
                            // Open error and drops the connection object.
                            parts = serialPort.Split(':');
                            tcp._Connect(parts[1], Convert.ToInt32(parts[0]), 2000, true);
                        }

                        // Starts the 30000 ms window in which Process must see the full greeting
                        // block.
                        state.HeaderTimer.Restart();
                    }
                    catch (Exception e)
                    {
                        tcp = null;
                        errorRaised?.Invoke(EnumError.Open, e.Message);
                    }
                }

                result = false;
                if (IsConnected())
                {
                    // Set only on success, so Process begins parsing the greeting; a failed
                    // attempt leaves the parse flag as it was.
                    state.ReadingHeader = true;
                    result = true;
                }
                else
                {
                    result = false;
                }

                return result;
            }

            /// <summary>
            /// 切断
            /// </summary>
            public void Close()
            {
                // Disconnect and Dispose failures are ignored so that Close still reaches the
                // state reset below.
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
                        tcp = null;
                    }
                }

                // After Reset the header timer reads 0 and is stopped, so the 30 s greeting
                // timeout in Process cannot fire until Open restarts it.
                state.DevicePresent = false;
                state.HeaderTimer.Reset();
            }

            /// <summary>
            /// 切り替え要求を登録する
            /// </summary>
            public void QueueWrite(EnumWriteType writeType, int input, int output)
            {
                bool valid = false;
                Command command;

                command = new Command();

                // A preset is checked against PresetCount only, and its output is not validated.
                // Preview requests are never queued. Every other type needs input in
                // 1..SourceCount and output in 1..OutputCount; for example, input 13 with
                // SourceCount 12 is dropped without any error.
                if (writeType == EnumWriteType.Preset)
                {
                    if (input >= 1 & input <= PresetCount)
                    {
                        valid = true;
                    }
                }
                else if (writeType != EnumWriteType.Preview)
                {
                    if (input >= 1 & input <= SourceCount & output >= 1 & output <= OutputCount)
                    {
                        valid = true;
                    }
                }

                if (valid)
                {
                    command.Stage = CommandStage.Write;
                    command.WriteType = writeType;
                    command.Input = input;
                    command.Output = output;
                    // Commands are processed one at a time, strictly from the head of the queue.
                    state.Queue.Add(command);
                }
            }

            #endregion

            #endregion

            /// <summary>
            /// Advances the session by one step per call and is meant to be called repeatedly. It
            /// parses the greeting while ReadingHeader is set, otherwise it sends or awaits the
            /// head command or polls status while the device is present, and otherwise it checks
            /// the greeting timeout. Exceptions inside each stage are swallowed, so one bad reply
            /// does not stop later calls.
            /// </summary>
            public void Process()
            {
                int index = 0;
                bool headerDone = false;
                string line;
                string[] lines = new string[0];
                bool ready = false;
                TcpRouterSession.Command command = default(TcpRouterSession.Command);
                string value = string.Empty;
                if (state.ReadingHeader)
                {
                    try
                    {
                        switch (state.Type)
                        {
                        case EnumType.BLACKMAGIC_VHM16:
                        case EnumType.BLACKMAGIC_VHM12:
                        case EnumType.BLACKMAGIC_VHM40:
                            if (state.ReadingHeader)
                            {
                                // The whole received text is split again on each call, so lines
                                // already seen are parsed again until the end of the greeting is
                                // reached.
                                lines = state.Received.Split(new string[1]
                                {
                                    state.NewLine
                                }, StringSplitOptions.None);
                                headerDone = false;
                                index = 0;
                                // The last element is the text after the last line break, an
                                // unfinished line, so it waits for the next call.
                                while (index < lines.Length - 1 && !headerDone)
                                {
                                    line = lines[index];
                                    // A line equal to this marker opens the block whose closing
                                    // empty line ends the greeting; CurrentBlock remembers that it
                                    // was seen.
                                    if (line == u.ib(-1556850459))
                                    {
                                        state.CurrentBlock = lines[index];
                                    }
                                    if (lines[index].ToLower().StartsWith(u.ib(-1556850546)))
                                    {
                                        state.ProtocolVersion = lines[index].Substring(9);
                                    }
                                    if (lines[index].ToLower().StartsWith(u.ib(-1556850529)))
                                    {
                                        value = lines[index].Substring(16);
                                        string trimmed = value.Trim();
                                        // Either of two values marks the device present. Any other
                                        // value clears the flag, and while it is clear Process
                                        // sends nothing.
                                        if (trimmed == u.ib(-1556850519) || trimmed == u.ib(-1556850498))
                                        {
                                            state.DevicePresent = true;
                                        }
                                        else
                                        {
                                            state.DevicePresent = false;
                                        }
                                    }
                                    // An empty line ends a block; only the end of the marked block
                                    // finishes the greeting and stops the line loop.
                                    if (string.IsNullOrEmpty(lines[index]))
                                    {
                                        string block = state.CurrentBlock;
                                        if (block == u.ib(-1556850459))
                                        {
                                            state.ReadingHeader = false;
                                            state.CurrentBlock = string.Empty;
                                            if (state.DevicePresent)
                                            {
                                                // The timer is reset only when the device is
                                                // present. If the greeting reported it absent, the
                                                // timer keeps running, and the final branch of
                                                // Process closes the connection once 30000 ms have
                                                // passed since Open.
                                                state.HeaderTimer.Reset();
                                            }
                                            headerDone = true;
                                        }
                                    }
                                    index++;
                                }
                            }
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // If the greeting is not complete within 30000 ms of Open, StatusNotReceived
                    // is reported and the connection is closed.
                    if (state.ReadingHeader && state.HeaderTimer.ElapsedMilliseconds >= 30000L)
                    {
                        state.HeaderTimer.Reset();
                        errorRaised?.Invoke(EnumError.StatusNotReceived, string.Empty);
                        Close();
                    }
                }
                else if (state.DevicePresent)
                {
                    try
                    {
                        // With an empty queue, a status poll is run only when Timeout is positive;
                        // otherwise the call does nothing.
                        if (state.Queue.Count < 1)
                        {
                            if (Timeout > 0L)
                            {
                                command.Stage = TcpRouterSession.CommandStage.Status;
                                ready = true;
                            }
                        }
                        else
                        {
                            try
                            {
                                // Queue[0] is a struct, so command is a copy, and any change to it
                                // must be stored back into the queue.
                                command = state.Queue[0];
                            }
                            catch (Exception)
                            {
                            }
                            TcpRouterSession.CommandStage stage = command.Stage;
                            // A command that is awaiting acknowledgement is checked on every call,
                            // without the write pacing applied to new writes.
                            if (stage == TcpRouterSession.CommandStage.WaitAck)
                            {
                                ready = true;
                            }
                            else if (state.WaitAfterWrite == 0L || !state.WriteTimer.IsRunning || state.WriteTimer.ElapsedMilliseconds >= state.WaitAfterWrite)
                            {
                                // A new write goes out only after WaitAfterWrite ms since the last
                                // send. A value of 0 or a stopped timer lets it go at once. The
                                // timer restarts here, so a write that is not sent still times out.
                                state.WriteTimer.Restart();
                                ready = true;
                            }
                        }
                        if (ready)
                        {
                            switch (command.Stage)
                            {
                            case TcpRouterSession.CommandStage.Status:
                                RequestStatus();
                                break;
                            case TcpRouterSession.CommandStage.Write:
                                WriteCommand(command);
                                command.Stage = TcpRouterSession.CommandStage.WaitAck;
                                try
                                {
                                    // Stores the changed copy back at the head of the queue.
                                    // Without this, the stage in the queue would stay Write and
                                    // the command would be sent again on the next call.
                                    state.Queue[0] = command;
                                }
                                catch (Exception)
                                {
                                }
                                break;
                            case TcpRouterSession.CommandStage.WaitAck:
                                {
                                    ready = false;
                                    // The command finishes when either of two reply lines, each
                                    // followed by NewLine, appears anywhere in the received text.
                                    // It also finishes when WaitAfterWrite ms have passed since
                                    // Send restarted WriteTimer; with WaitAfterWrite 0 that is on
                                    // the very next call. No error is raised on the timeout path.
                                    if (state.Received.IndexOf(u.ib(-1556850613) + state.NewLine) >= 0 || state.Received.IndexOf(u.ib(-1556850623) + state.NewLine) >= 0)
                                    {
                                        ready = true;
                                    }
                                    else if (state.WriteTimer.ElapsedMilliseconds >= state.WaitAfterWrite)
                                    {
                                        ready = true;
                                    }
                                    if (ready)
                                    {
                                        state.Queue.RemoveAt(0);
                                        // Returning the poll to Idle abandons any status request
                                        // in progress. Reset stops StatusTimer, which makes
                                        // RequestStatus treat a poll as due at once, so the new
                                        // routing is read back.
                                        receive.Step = TcpRouterSession.PollStep.Idle;
                                        state.StatusTimer.Reset();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (state.HeaderTimer.ElapsedMilliseconds >= 30000L)
                {
                    // This branch runs when the greeting reported the device absent while the
                    // header timer kept running. After 30000 ms since Open it reports
                    // StatusNotReceived and closes the connection.
                    state.HeaderTimer.Reset();
                    errorRaised?.Invoke(EnumError.StatusNotReceived, string.Empty);
                    Close();
                }
            }

            /// <summary>
            /// Sends one routing change and updates the local table straight away, without waiting
            /// for the device's acknowledgement; nothing happens while disconnected.
            /// </summary>
            private void WriteCommand(TcpRouterSession.Command command)
            {
                bool changed = false;
                if (IsConnected())
                {
                    string text = string.Empty;
                    if (string.IsNullOrEmpty(command.RawText))
                    {
                        // The message is a marker line, then a line holding the zero-based output
                        // and input, then a blank line that closes the block. For example, Output
                        // 3 and Input 5 send 2 and 4, joined by the separator from
                        // u.ib(-1556853249).
                        text = u.ib(-1556850601) + state.NewLine;
                        string[] parts = new string[5];
                        parts[0] = text;
                        parts[1] = (command.Output - 1).ToString();
                        parts[2] = u.ib(-1556853249);
                        parts[3] = (command.Input - 1).ToString();
                        parts[4] = state.NewLine;
                        text = string.Concat(parts);
                        text += state.NewLine;
                        Send(text, true);
                        // route is a copy and is stored back after the switch. Preset and Preview
                        // have no case here, so they leave the table unchanged.
                        S_OutputInput route = state.Routing[command.Output];
                        switch (command.WriteType)
                        {
                        case EnumWriteType.Audio:
                            if (route.Audio != command.Input)
                            {
                                route.Audio = command.Input;
                                changed = true;
                            }
                            break;
                        case EnumWriteType.Video:
                            if (route.Video != command.Input)
                            {
                                route.Video = command.Input;
                                changed = true;
                            }
                            break;
                        case EnumWriteType.AudioFollowVideo:
                            if (route.Video != command.Input)
                            {
                                route.Video = command.Input;
                                changed = true;
                            }
                            if (route.Audio != command.Input)
                            {
                                route.Audio = command.Input;
                                changed = true;
                            }
                            break;
                        }
                        state.Routing[command.Output] = route;
                        if (changed)
                        {
                            // Listeners receive the whole table, including the unused slot 0.
                            valuesChanged?.Invoke(state.Routing);
                        }
                    }
                    else
                    {
                        // Raw text is sent as it is and does not touch the routing table.
                        text = command.RawText;
                        Send(text, true);
                    }
                }
            }

            /// <summary>
            /// Runs the status poll as a state machine spread over calls. Idle becomes Send when
            /// the interval has passed, Send transmits the request once write pacing allows, and
            /// WaitReply parses the reply or gives up after Timeout ms.
            /// </summary>
            private void RequestStatus()
            {
                string text = null;
                bool found = false;
                int index, input;
                List<int> values = new List<int>();
                int output;
                string[] parts = new string[0];
                try
                {
                    if (IsConnected())
                    {
                        if (receive.Step == TcpRouterSession.PollStep.Idle && Timeout > 0L)
                        {
                            // A poll is due when StatusTimer is stopped, as after an acknowledged
                            // write, or when Timeout ms have passed since the last completed poll.
                            if (!state.StatusTimer.IsRunning || state.StatusTimer.ElapsedMilliseconds >= Timeout)
                            {
                                receive.Step = TcpRouterSession.PollStep.Send;
                            }
                        }
                        if (receive.Step == TcpRouterSession.PollStep.Send && (state.WaitAfterWrite == 0L || !state.WriteTimer.IsRunning || state.WriteTimer.ElapsedMilliseconds >= state.WaitAfterWrite))
                        {
                            // Received text is cleared before sending, so the reply search below
                            // only sees data that arrived after this request.
                            state.Received = string.Empty;
                            receive.Buffer.Clear();
                            text = u.ib(-1556850601) + state.NewLine;
                            text = text + state.NewLine;
                            // Send failures are not reported here; the reply timeout below closes
                            // the connection instead.
                            Send(text, false);
                            receive.Step = TcpRouterSession.PollStep.WaitReply;
                            receive.Timer.Restart();
                        }
                        if (receive.Step == TcpRouterSession.PollStep.WaitReply)
                        {
                            found = false;
                            text = state.Received;
                            if (!string.IsNullOrEmpty(text))
                            {
                                // A reply is accepted only once the acknowledgement line and the
                                // marker are both present. The text starting 21 characters after
                                // the marker's start is flattened onto one line and split on
                                // spaces.
                                index = text.IndexOf(u.ib(-1556850613) + state.NewLine);
                                if (index >= 0)
                                {
                                    index = text.IndexOf(u.ib(-1556850601));
                                    if (index >= 0)
                                    {
                                        text = text.Substring(index + 21).Replace(state.NewLine, u.ib(-1556853249)).Trim()
                                            .Replace('\n', ' ');
                                        parts = text.Split(' ', StringSplitOptions.None);
                                        // At least two numbers per output are required; with
                                        // fewer, the reply counts as incomplete and is waited for
                                        // on later calls.
                                        if (parts.Length >= OutputCount * 2)
                                        {
                                            found = true;
                                        }
                                    }
                                }
                            }
                            if (found)
                            {
                                bool changed = false;
                                values.Clear();
                                index = 0;
                                while (index <= OutputCount * 2 - 1)
                                {
                                    // Numbers are zero-based in the reply and one-based here, read
                                    // as (output, input) pairs. For example, OutputCount 2 with
                                    // reply numbers 0 3 1 0 gives values 1 4 2 1: output 1 from
                                    // input 4, and output 2 from input 1.
                                    values.Add(Convert.ToInt32(parts[index]) + 1);
                                    index++;
                                }
                                output = 0;
                                index = 0;
                                while (index <= values.Count - 1)
                                {
                                    try
                                    {
                                        // A pair whose output number lies past the end of Routing
                                        // throws inside this try, and only that pair is skipped.
                                        output = values[index];
                                        input = values[index + 1];
                                        // An input outside 1..SourceCount is stored as 0; with
                                        // SourceCount 3, the 4 in the example above becomes 0.
                                        if (input < 1 || input > SourceCount)
                                        {
                                            input = 0;
                                        }
                                        // The status reply sets audio to the same input as video.
                                        // An audio route set by a write is therefore overwritten
                                        // whenever the reported video input differs.
                                        if (state.Routing[output].Video != input)
                                        {
                                            state.Routing[output].Video = input;
                                            state.Routing[output].Audio = input;
                                            changed = true;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    index += 2;
                                }
                                if (changed)
                                {
                                    valuesChanged?.Invoke(state.Routing);
                                }
                                receive.Step = TcpRouterSession.PollStep.Idle;
                                // Restarting the timer begins the next interval, so the next poll
                                // is due Timeout ms after this reply.
                                state.StatusTimer.Restart();
                            }
                            else if (receive.Timer.ElapsedMilliseconds >= Timeout)
                            {
                                // No reply arrived within Timeout ms. The step is left at Send, so
                                // the request goes out again once the connection is reopened.
                                receive.Step = TcpRouterSession.PollStep.Send;
                                errorRaised?.Invoke(EnumError.StatusNotReceived, string.Empty);
                                receive.Timer.Stop();
                                Close();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                values.Clear();
            }

            private bool Send(string text, bool reportError)
            {
                bool result;
                try
                {
                    tcp._Send(text);
                    // The timer restarts only on a successful send, so write pacing and the
                    // acknowledgement wait both count from the last text that actually went out.
                    state.WriteTimer.Restart();
                    result = true;
                }
                catch (Exception ex)
                {
                    // Status polls pass false, so their send failures stay silent.
                    if (reportError)
                    {
                        errorRaised?.Invoke(EnumError.Write, ex.Message);
                    }
                    result = false;
                }
                return result;
            }

            private void CTcp_Receive(string key, WelsaLio._TcpIp.CSend.S_ReceiveData data)
            {
                try
                {
                    // Each chunk is appended as it arrives and stays until Open or RequestStatus
                    // clears the text. The greeting and acknowledgement checks therefore see all
                    // data received since then.
                    state.Received = state.Received + data.Value;
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Progress of the status poll across calls to RequestStatus.
            /// </summary>
            internal struct PollState
            {
                /// <summary>
                /// Idle, Send or WaitReply.
                /// </summary>
                public PollStep Step;

                /// <summary>
                /// Time since the status request was sent, compared with Timeout.
                /// </summary>
                public Stopwatch Timer;

                public List<byte> Buffer;
            }

            internal struct DriverState
            {
                /// <summary>
                /// Bound for input numbers in writes and in status replies.
                /// </summary>
                public int InputCount;

                public int OutputCount;

                public bool Enable;

                public EnumType Type;

                public string Address;

                public int Port;

                /// <summary>
                /// Milliseconds, taken from Open's samplingSec. It is the minimum gap after a send
                /// before the next write or poll, and the time an acknowledgement is awaited.
                /// </summary>
                public long WaitAfterWrite;

                /// <summary>
                /// Grows in the receive handler; cleared by Open and before each status request.
                /// </summary>
                public string Received;

                /// <summary>
                /// The head is the command currently being sent or acknowledged; it is removed only
                /// after an acknowledgement or a timeout.
                /// </summary>
                public List<Command> Queue;

                public bool Busy;

                /// <summary>
                /// Set from the greeting; while false, Process sends nothing.
                /// </summary>
                public bool DevicePresent;

                /// <summary>
                /// True from a successful Open until the greeting block ends.
                /// </summary>
                public bool ReadingHeader;

                /// <summary>
                /// Holds the greeting marker once its line has been seen, otherwise empty.
                /// </summary>
                public string CurrentBlock;

                /// <summary>
                /// Time since the last successful send.
                /// </summary>
                public Stopwatch WriteTimer;

                /// <summary>
                /// Time since the last completed status poll; stopped to force an immediate poll.
                /// </summary>
                public Stopwatch StatusTimer;

                /// <summary>
                /// Time since the connection attempt, used for the 30000 ms greeting limit.
                /// </summary>
                public Stopwatch HeaderTimer;

                /// <summary>
                /// Indexed by one-based output number; slot 0 is unused.
                /// </summary>
                public S_OutputInput[] Routing;

                public string ProtocolVersion;

                /// <summary>
                /// Splits received text and ends each line sent.
                /// </summary>
                public string NewLine;
            }

            internal struct Command
            {
                /// <summary>
                /// Write until the command is sent, then WaitAck until it is removed; Status
                /// appears only in the poll command built when the queue is empty.
                /// </summary>
                public CommandStage Stage;

                public EnumWriteType WriteType;

                /// <summary>
                /// One-based; sent to the device as the number minus 1.
                /// </summary>
                public int Input;

                public int Output;

                /// <summary>
                /// When not empty, this text is sent as it is instead of a routing message.
                /// </summary>
                public string RawText;
            }
        }
    }
}
