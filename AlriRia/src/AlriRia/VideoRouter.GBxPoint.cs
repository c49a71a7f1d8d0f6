/*
 * Drives a video router over a serial line: it opens the port, queues route-switch requests and
 * turns them into framed byte commands, and while the queue is empty it polls the router for its
 * current routing table. A caller opens the port with Open and then calls ProcessNextWrite again
 * and again. Each call either sends one queued switch command or moves the status-poll state
 * machine in PollStatus forward. Received bytes arrive on the port's DataReceived thread and are
 * appended to a shared buffer under receiveLock; PollStatus clears that buffer before each request
 * and copies it while parsing. The cached per-output video/audio table is updated both from sent
 * commands and from parsed poll replies, and subscribers hear of changes through outputsChanged.
 */
using WelsaLio;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;
using System.Linq;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class SerialPortConnection : IRouterDriver
        {
            /// <summary>
            /// State of the status-poll cycle (Null, then Start, then Read, then back to Null).
            /// PollStatus advances it on each call and ProcessNextWrite resets it after sending a
            /// switch.
            /// </summary>
            private PendingReadState pollState;

            /// <summary>
            /// Shared router state: counts, port settings, receive buffer, send queue, send timing
            /// and the cached output table.
            /// </summary>
            private ConnectionState routerState;

            /// <summary>
            /// Null until Open succeeds; set back to null if opening throws.
            /// </summary>
            private SerialPort port;

            private StatusCallback outputsChanged;

            private ErrorCallback errorRaised;

            private LogCallback statusChanged;

            /// <summary>
            /// Polling interval in milliseconds. PollStatus compares it with the poll timer and
            /// with the time since a request; zero or less turns polling off.
            /// </summary>
            private Int64 timestamp;

            private Boolean isReady;

            /// <summary>
            /// Upper bound for preset numbers accepted by QueueWrite.
            /// </summary>
            private Int32 presetCount;

            private Boolean isConnected;

            public SerialPortConnection(EnumType routerType)
            {
                // Puts the last send an hour in the past so the first command is not held back by
                // the TimeoutMs spacing check.
                routerState.LastSentUtc = DateTime.UtcNow.AddHours(-1.0);
                routerState.ReceiveBuffer = new List<Byte>();
                routerState.Active = true;
                routerState.RouterType = routerType;
                routerState.PollTimer = new System.Diagnostics.Stopwatch();
                routerState.WriteQueue = new List<RoutePacket>();
                // Two-byte prefix written at the start of every command frame.
                routerState.CommandHeader = new Byte[] { 170, 85 };
                port = null;
                // The output count is still 0 here, so the table has one slot until SetOutputCount
                // resizes it. Index 0 is unused, so output n lives at index n.
                routerState.Outputs = new S_OutputInput[this.GetOutputCount() + 1];
            }

            /// <summary>
            /// Adds a handler without a lock. It reads the current delegate, builds the combined
            /// one and stores it only if the field still holds what was read; otherwise it retries
            /// with the newer value, so concurrent adds and removes are not lost.
            /// </summary>
            public void AddOutputsChanged(StatusCallback handler)
            {
                StatusCallback current = this.outputsChanged;
                StatusCallback original;
                do
                {
                    original = current;
                    StatusCallback combined = (StatusCallback)Delegate.Combine(original, handler);
                    current = Interlocked.CompareExchange(ref this.outputsChanged, combined, original);
                }

                while (current != original);
            }

            /// <summary>
            /// Same compare-and-swap loop as the add methods, using Delegate.Remove; removing a
            /// handler that is not registered leaves the delegate unchanged.
            /// </summary>
            public void RemoveOutputsChanged(StatusCallback handler)
            {
                StatusCallback current = this.outputsChanged;
                StatusCallback original;
                do
                {
                    original = current;
                    StatusCallback combined = (StatusCallback)Delegate.Remove(original, handler);
                    current = Interlocked.CompareExchange(ref this.outputsChanged, combined, original);
                }

                while (current != original);
            }

            /// <summary>
            /// Same lock-free add loop, for the error callback.
            /// </summary>
            public void AddErrorRaised(ErrorCallback handler)
            {
                ErrorCallback current = this.errorRaised;
                ErrorCallback original;
                do
                {
                    original = current;
                    ErrorCallback combined = (ErrorCallback)Delegate.Combine(original, handler);
                    current = Interlocked.CompareExchange(ref this.errorRaised, combined, original);
                }

                while (current != original);
            }

            public void RemoveErrorRaised(ErrorCallback handler)
            {
                ErrorCallback current = this.errorRaised;
                ErrorCallback original;
                do
                {
                    original = current;
                    ErrorCallback combined = (ErrorCallback)Delegate.Remove(original, handler);
                    current = Interlocked.CompareExchange(ref this.errorRaised, combined, original);
                }

                while (current != original);
            }

            /// <summary>
            /// Same lock-free add loop, for the log callback.
            /// </summary>
            public void AddStatusChanged(LogCallback handler)
            {
                LogCallback current = this.statusChanged;
                LogCallback original;
                do
                {
                    original = current;
                    LogCallback combined = (LogCallback)Delegate.Combine(original, handler);
                    current = Interlocked.CompareExchange(ref this.statusChanged, combined, original);
                }

                while (current != original);
            }

            public void RemoveStatusChanged(LogCallback handler)
            {
                LogCallback current = this.statusChanged;
                LogCallback original;
                do
                {
                    original = current;
                    LogCallback combined = (LogCallback)Delegate.Remove(original, handler);
                    current = Interlocked.CompareExchange(ref this.statusChanged, combined, original);
                }

                while (current != original);
            }

            /// <summary>
            /// Closes the port, clears and drops the queue, and disposes the port; failures in the
            /// queue and port clean-up are ignored.
            /// </summary>
            ~SerialPortConnection()
            {
                this.Close();
                try
                {
                    if (this.routerState.WriteQueue != null)
                    {
                        this.routerState.WriteQueue.Clear();
                        this.routerState.WriteQueue = null;
                    }
                    if (this.port != null)
                    {
                        this.port.Dispose();
                        this.port = null;
                    }
                }
                catch (Exception)
                {
                }
                this.routerState.ReceiveBuffer.Clear();
                this.routerState.PollTimer.Reset();
            }

            public Int64 GetTimestamp()
            {
                return this.timestamp;
            }

            /// <summary>
            /// Sets the polling interval used by ProcessNextWrite and PollStatus.
            /// </summary>
            public void SetTimestamp(Int64 value)
            {
                this.timestamp = value;
            }

            public Boolean GetIsReady()
            {
                return this.isReady;
            }

            public void SetIsReady(Boolean value)
            {
                this.isReady = value;
            }

            public Int32 GetInputCount()
            {
                // Slot1 holds the input count.
                return this.routerState.Slot1;
            }

            public void SetInputCount(Int32 value)
            {
                if (this.routerState.Slot1 == value)
                {
                    return;
                }
                this.routerState.Slot1 = value;
            }

            public Int32 GetOutputCount()
            {
                // Slot2 holds the output count.
                return this.routerState.Slot2;
            }

            public void SetOutputCount(Int32 value)
            {
                if (this.routerState.Slot2 == value)
                {
                    return;
                }
                this.routerState.Slot2 = value;
                S_OutputInput[] array = this.routerState.Outputs;
                // Allocates count+1 slots so index 0 stays unused; existing entries are carried
                // over up to the smaller length. Example: shrinking from 16 to 8 outputs makes a
                // 9-slot array and copies Min(9, 17) = 9 entries; growing from 8 to 16 copies all
                // 9 old entries and leaves slots 10–16 at default.
                S_OutputInput[] array2 = new S_OutputInput[value + 1];
                this.routerState.Outputs = array2;
                if (array != null)
                {
                    Array.Copy(array, this.routerState.Outputs, Math.Min(this.routerState.Slot2 + 1, array.Length));
                }
            }

            public Int32 GetPresetCount()
            {
                return this.presetCount;
            }

            public void SetPresetCount(Int32 value)
            {
                this.presetCount = value;
            }

            public Boolean GetIsConnected()
            {
                return this.isConnected;
            }

            public void SetIsConnected(Boolean value)
            {
                this.isConnected = value;
            }

            public Boolean IsPortOpen()
            {
                // Returns false when there is no port or reading IsOpen throws.
                Boolean result = false;
                if (this.port != null)
                {
                    try
                    {
                        result = this.port.IsOpen;
                    }
                    catch (Exception)
                    {
                    }
                }
                return result;
            }

            public Boolean Open(String portName, Int32 baudRate, Int64 timeout)
            {
                // Stored on every call, even when the port is already open, so it applies to the
                // next send.
                this.routerState.TimeoutMs = timeout;
                // A change of baud rate or port name (compared case-insensitively) closes the
                // current port so it is reopened with the new settings; unchanged settings keep an
                // open port as it is.
                if (this.routerState.Mode != baudRate || String.Compare(this.routerState.Label, portName, true) != 0)
                {
                    this.Close();
                    this.routerState.Mode = baudRate;
                    this.routerState.Label = portName;
                }
                if (!this.IsPortOpen())
                {
                    // A null or empty port name skips opening, and the method returns false.
                    if (!String.IsNullOrEmpty(this.routerState.Label))
                    {
                        try
                        {
                            this.port = new SerialPort();
                            // Subscribed before Open so no incoming data is missed.
                            this.port.DataReceived += this.OnDataReceived;
                            this.port.PortName = this.routerState.Label;
                            this.port.BaudRate = this.routerState.Mode;
                            // Line settings are fixed at 8 data bits, no parity and one stop bit,
                            // with DTR and RTS asserted.
                            this.port.Parity = Parity.None;
                            this.port.DataBits = 8;
                            this.port.StopBits = StopBits.One;
                            this.port.DtrEnable = true;
                            this.port.RtsEnable = true;
                            this.port.Open();
                        }
                        catch (Exception ex)
                        {
                            // On failure the port is dropped and EnumError.Open is reported with
                            // the exception text; the method then returns false.
                            this.port = null;
                            this.errorRaised?.Invoke(VideoRouter.EnumError.Open, ex.Message);
                        }
                    }
                }
                Boolean result;
                // The result reflects the port state after the attempt, so it is true both when
                // newly opened and when already open.
                if (this.IsPortOpen())
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }

        #region "コンポーネント"

        /// <summary>
        /// RS232C通信を行う
        /// </summary>
            private readonly object receiveLock = new object();

            #region "構造体"

            /// <summary>
            /// ポーリング
            /// </summary>
            internal struct PendingReadState
            {
                /// <summary>
                /// Current step of the poll cycle.
                /// </summary>
                public PollPhase Phase;

                /// <summary>
                /// When the status request was sent; the read phase times out from here.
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
                /// <summary>
                /// Input count (GetInputCount).
                /// </summary>
                public int Slot1;

                /// <summary>
                /// Output count (GetOutputCount); also sizes Outputs as count+1.
                /// </summary>
                public int Slot2;

                public bool Active;

                public EnumType RouterType;

                /// <summary>
                /// Port name used by Open.
                /// </summary>
                public string Label;

                /// <summary>
                /// Baud rate used by Open.
                /// </summary>
                public int Mode;

                /// <summary>
                /// Minimum milliseconds between two sends, measured from LastSentUtc; 0 disables
                /// the wait.
                /// </summary>
                public long TimeoutMs;

                /// <summary>
                /// Bytes appended by OnDataReceived; guarded by receiveLock.
                /// </summary>
                public List<byte> ReceiveBuffer;

                public byte[] CommandHeader;

                /// <summary>
                /// FIFO of pending switch requests, filled by QueueWrite and drained one per
                /// ProcessNextWrite call.
                /// </summary>
                public List<RoutePacket> WriteQueue;

                public bool Ready;

                /// <summary>
                /// Time of the last successful write, set by WriteBytes.
                /// </summary>
                public DateTime LastSentUtc;

                /// <summary>
                /// Measures time since the last completed poll. When reset (stopped), the next poll
                /// may start at once.
                /// </summary>
                public Stopwatch PollTimer;

                /// <summary>
                /// Cached video and audio input per output, indexed from 1.
                /// </summary>
                public S_OutputInput[] Outputs;
            }

            /// <summary>
            /// 送信要求
            /// </summary>
            internal struct RoutePacket
            {
                /// <summary>
                /// Cmd_Start for a switch request; Cmd_Status is only built internally for polling.
                /// </summary>
                public QueueKind Kind;

                public EnumWriteType WriteType;

                /// <summary>
                /// One-based input number, or the preset number for presets.
                /// </summary>
                public int Value;

                /// <summary>
                /// One-based output number; for previews, the router-specific value chosen in
                /// QueueWrite.
                /// </summary>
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
                // Does nothing when the port is absent or closed, and ignores close and dispose
                // failures. The port reference is kept, so later calls rely on IsPortOpen.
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
                // Requests that fail the range checks are dropped silently; only valid ones are
                // queued.
                bool valid = false;
                RoutePacket packet;

                packet = new RoutePacket();

                // Preset: input is a preset number from 1 to the preset count; output is not
                // checked.
                if (writeType == EnumWriteType.Preset)
                {
                    if (input >= 1 & input <= GetPresetCount())
                    {
                        valid = true;
                    }
                }
                else if (writeType == EnumWriteType.Preview)
                {
                    // Preview: input must be a valid input, and the given output is replaced by a
                    // fixed router target.
                    if (input >= 1 & input <= GetInputCount())
                    {
                        valid = true;

                        switch (routerState.RouterType)
                        {
                            case EnumType.GBXPOINT_MSX16:
                                {
                                    // For this model the preview target is 32 whatever the output
                                    // count.
                                    output = 32; /*MSR63によると、アウトプット1〜16にプレビューを割当る場合は32と。。*/
                                    break;
                                }
                            default:
                                {
                                    // Other models use twice the output count, e.g. 8 outputs give
                                    // 16.
                                    output = GetOutputCount() * 2;
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // Video, audio and audio-follow-video need both input and output within their
                    // 1-to-count ranges. The single & evaluates every check before combining them.
                    if (input >= 1 & input <= GetInputCount() & output >= 1 & output <= GetOutputCount())
                    {
                        valid = true;
                    }
                }

                if (valid)
                {
                    // Queued requests are sent in order by ProcessNextWrite.
                    packet.Kind = QueueKind.Cmd_Start;
                    packet.WriteType = writeType;
                    packet.Value = input;
                    packet.OutputIndex = output;
                    routerState.WriteQueue.Add(packet);
                }
            }

            /// <summary>
            /// 送信要求を1件処理する
            /// </summary>
            public void ProcessNextWrite()
            {
                RoutePacket packet;
                packet = new RoutePacket();
                bool ready = false;

                // Exceptions are swallowed so the caller's loop keeps running.
                try
                {
                    // Polling only runs while no switch request is waiting, so queued switches
                    // take priority over status reads.
                    if (routerState.WriteQueue.Count < 1)
                    {
                        // With a positive poll interval, an empty queue advances the poll; with
                        // zero, the call does nothing.
                        if (GetTimestamp() > 0)
                        {
                            packet.Kind = QueueKind.Cmd_Status;
                            ready = true;
                        }
                    }
                    else if (routerState.TimeoutMs == 0 || ElapsedMsSince(routerState.LastSentUtc) >= routerState.TimeoutMs)
                    {
                        // The front request is removed only once TimeoutMs has passed since the
                        // last send, or when TimeoutMs is 0. Otherwise nothing happens, and the
                        // request waits for a later call.
                        packet = routerState.WriteQueue[0];
                        routerState.WriteQueue.RemoveAt(0);
                        ready = true;
                    }

                    if (ready)
                    {
                        switch (packet.Kind)
                        {
                            case QueueKind.Cmd_Status:
                                PollStatus();
                                break;
                            case QueueKind.Cmd_Start:
                                SendWrite(packet);
                                // A switch abandons any poll in progress and stops the poll timer.
                                // Because the timer is no longer running, the next PollStatus call
                                // starts a fresh poll at once and reads back the new routing.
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
            private void SendWrite(RoutePacket packet)
            {
                int cmd = 0;
                byte[] senData;
                bool changeOutput = false;

                senData = new byte[0];
                if (IsPortOpen())
                {
                    S_OutputInput outputInput;
                    int i;
                    // The default frame is header + command + input + output; the array is
                    // length+1 bytes, so 5 bytes with the 2-byte header.
                    int length = routerState.CommandHeader.Length + 2;

                    switch (packet.WriteType)
                    {
                        case EnumWriteType.Video:
                            // Command codes: 1 for video only, 2 for audio only, 3 for both;
                            // preview also uses 3 with its special output target.
                            cmd = 1;
                            break;
                        case EnumWriteType.Audio:
                            cmd = 2;
                            break;
                        case EnumWriteType.AudioFollowVideo:
                            cmd = 3;
                            break;
                        case EnumWriteType.Preset:
                            // Preset: the command byte comes from parsing the text returned by
                            // u.ib followed by the zero-based preset number. The frame shrinks to
                            // header + command, 3 bytes.
                            cmd = Convert.ToInt32(u.ib(-1556850286) + (packet.Value - 1).ToString());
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
                    if (packet.WriteType != EnumWriteType.Preset)
                    {
                        // Input and output are sent zero-based. Example: video input 3 to output 5
                        // gives 170, 85, 1, 2, 4.
                        senData[routerState.CommandHeader.Length + 1] = (byte)(packet.Value - 1);
                        senData[routerState.CommandHeader.Length + 2] = (byte)(packet.OutputIndex - 1);
                    }

                    // Pending received bytes are read and discarded before sending.
                    ReadText();
                    // Write failures are reported through errorRaised.
                    WriteBytes(senData, true);

                    // The cached table is updated from the command itself, without waiting for a
                    // reply; the next successful poll overwrites it with the router's own report.
                    outputInput = routerState.Outputs[packet.OutputIndex];
                    // Preset and preview requests leave the cache unchanged.
                    switch (packet.WriteType)
                    {
                        case EnumWriteType.Audio:
                            if (outputInput.Audio != packet.Value)
                            {
                                outputInput.Audio = packet.Value;
                                changeOutput = true;
                            }
                            break;
                        case EnumWriteType.Video:
                            if (outputInput.Video != packet.Value)
                            {
                                outputInput.Video = packet.Value;
                                changeOutput = true;
                            }
                            break;
                        case EnumWriteType.AudioFollowVideo:
                            if (outputInput.Video != packet.Value)
                            {
                                outputInput.Video = packet.Value;
                                changeOutput = true;
                            }

                            if (outputInput.Audio != packet.Value)
                            {
                                outputInput.Audio = packet.Value;
                                changeOutput = true;
                            }
                            break;
                    }

                    // Writes the updated entry back into the table.
                    routerState.Outputs[packet.OutputIndex] = outputInput;

                    // Subscribers are told only when a value actually changed, and they receive
                    // the whole table.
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
                bool found = false;
                byte[] data = new byte[routerState.CommandHeader.Length + 1];
                // Exceptions are swallowed, leaving the phase where it was.
                try
                {
                    if (IsPortOpen())
                    {
                        // A new poll begins (Null to Start) when the interval is positive and
                        // either the timer is stopped (first poll, or after a switch) or the
                        // interval has passed since the last completed poll.
                        if (pollState.Phase == PollPhase.Null && GetTimestamp() > 0)
                        {
                            if (!routerState.PollTimer.IsRunning || routerState.PollTimer.ElapsedMilliseconds >= GetTimestamp())
                            {
                                pollState.Phase = PollPhase.Start;
                            }
                        }

                        if (pollState.Phase == PollPhase.Start)
                        {
                            // The request keeps the same send spacing as switch commands; if the
                            // spacing has not passed, the phase stays Start for the next call.
                            if (routerState.TimeoutMs == 0 || ElapsedMsSince(routerState.LastSentUtc) >= routerState.TimeoutMs)
                            {
                                // Under the lock shared with OnDataReceived, stale port data and
                                // buffered bytes are dropped so the buffer will hold only this
                                // reply.
                                lock (receiveLock)
                                {
                                    ReadText();
                                    routerState.ReceiveBuffer.Clear();
                                }

                                data = new byte[routerState.CommandHeader.Length + 1];

                                for (i = 0; i <= routerState.CommandHeader.Length - 1; i++)
                                {
                                    data[i] = routerState.CommandHeader[i];
                                }

                                // The status request is the header followed by one command byte.
                                // Write errors are not reported here; a missing reply later raises
                                // StatusNotReceived instead.
                                data[routerState.CommandHeader.Length] = Convert.ToByte(u.ib(-1556850264));
                                WriteBytes(data, false);
                                // The read phase starts; its timeout is measured from this moment.
                                pollState.Phase = PollPhase.Read;
                                pollState.RequestedUtc = DateTime.UtcNow;
                            }
                        }

                        if (pollState.Phase == PollPhase.Read)
                        {
                            found = false;
                            lock (receiveLock)
                            {
                                // The copy is taken under the lock so parsing is not disturbed by
                                // bytes arriving meanwhile.
                                data = routerState.ReceiveBuffer.ToArray();
                            }
                            // A reply counts only when its length is exactly inputs + outputs + 3
                            // and its first three bytes match fixed values; the third value is the
                            // same u.ib result sent as the request's command byte. Partial replies
                            // wait for more data, and longer ones are never accepted.
                            if (data.Length == GetInputCount() + GetOutputCount() + 3)
                            {
                                if (data[0] == Convert.ToInt32(u.ib(-1556850243)) && data[1] == Convert.ToInt32(u.ib(-1556850254)) && data[2] == Convert.ToInt32(u.ib(-1556850264)))
                                {
                                    found = true;
                                }
                            }

                            if (found)
                            {
                                int input;
                                bool changeOutput = false;
                                // After the 3-byte prefix, byte 3+k-1 is the video input of output
                                // k, and the byte one output count later is its audio input.
                                // Example with 16 inputs and 16 outputs: 35 bytes, byte 3 is
                                // output 1 video and byte 19 is output 1 audio.
                                for (i = 3; i <= (3 + GetOutputCount() - 1); i++)
                                {
                                    // Values arrive zero-based; anything outside 1 to the input
                                    // count after adding 1 is stored as 0.
                                    input = data[i] + 1;
                                    if (input < 1 | input > GetInputCount())
                                    {
                                        input = 0;
                                    }

                                    // i - 2 maps byte index 3 to output slot 1.
                                    if (routerState.Outputs[i - 2].Video != input)
                                    {
                                        routerState.Outputs[i - 2].Video = input;
                                        changeOutput = true;
                                    }

                                    // With fewer inputs than outputs, the audio bytes of the last
                                    // outputs fall past the end and are taken as 0.
                                    if (i + GetOutputCount() < data.Length)
                                    {
                                        input = data[i + GetOutputCount()] + 1;
                                    }
                                    else
                                    {
                                        input = 0;
                                    }

                                    if (input < 1 | input > GetInputCount())
                                    {
                                        input = 0;
                                    }

                                    if (routerState.Outputs[i - 2].Audio != input)
                                    {
                                        routerState.Outputs[i - 2].Audio = input;
                                        changeOutput = true;
                                    }
                                }

                                if (changeOutput)
                                {
                                    //出力映像を報告
                                    outputsChanged?.Invoke(routerState.Outputs);
                                }

                                // The cycle is complete, and the timer restarts so the next poll
                                // begins one interval from now.
                                pollState.Phase = PollPhase.Null;
                                routerState.PollTimer.Restart();
                            }
                            else if (ElapsedMsSince(pollState.RequestedUtc) >= GetTimestamp())
                            {
                                // With no valid reply within one interval, StatusNotReceived is
                                // raised and the request is sent again on a later call; this
                                // repeats until a reply arrives.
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
                // Runs on the port's event thread. Appending under receiveLock keeps it from
                // interleaving with PollStatus clearing or copying the buffer; read errors are
                // ignored.
                try
                {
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
                bool result = default;
                Exception error = default;
                try
                {
                    port.Write(dat, 0, dat.Length);
                    DateTime now = DateTime.UtcNow;
                    // Recorded only on success; ProcessNextWrite and PollStatus measure the
                    // TimeoutMs spacing from it.
                    routerState.LastSentUtc = now;
                    result = true;
                }
                catch (Exception e)
                {
                    error = e;
                    // Failures are reported only when the caller asks, and the method returns
                    // false either way.
                    if (notifyError)
                    {
                        errorRaised?.Invoke(EnumError.Write, error.Message);
                    }

                    result = false;
                }

                return result;
            }

            /// <summary>
            /// 受信読取
            /// </summary>
            private string ReadText()
            {
                // Returns everything buffered as text, which also removes it from the port; the
                // result is empty when the port is closed or on error. SendWrite and PollStatus
                // call it only to discard data.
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
                // Reads pending text through ReadText and returns it encoded with the port's
                // encoding; the text itself is handed back through c.
                c = ReadText();
                return EncodeText(c);
            }

            /// <summary>
            /// 受信読取(バイト列)
            /// </summary>
            private byte[] ReadBytes()
            {
                int count = default;
                byte[] c = new byte[0];
                if (IsPortOpen())
                {
                    try
                    {
                        // Reads exactly the bytes reported available at this moment; none gives an
                        // empty array.
                        count = port.BytesToRead;

                        if (count > 0)
                        {
                            // count - 1 + 1 equals count.
                            c = new byte[count - 1 + 1];
                            port.Read(c, 0, count);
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
                byte[] result = new byte[0];

                // Returns the raw bytes and hands their text form back through c.
                result = ReadBytes();
                c = DecodeText(result);
                return result;
            }

            /// <summary>
            /// 文字列をバイト列に変換
            /// </summary>
            private byte[] EncodeText(string c)
            {
                byte[] result = new byte[0];
                if (!string.IsNullOrEmpty(c))
                {
                    // Uses the port's own encoding, so it needs a port instance; null or empty
                    // text gives an empty array.
                    result = port.Encoding.GetBytes(c);
                }

                return result;
            }

            /// <summary>
            /// バイト列を文字列に変換
            /// </summary>
            private string DecodeText(byte[] c)
            {
                string result = string.Empty;
                if (c.Length != 0)
                {
                    // An empty array returns an empty string without touching the encoding.
                    result = port.Encoding.GetString(c);
                }

                return result;
            }

            /// <summary>
            /// 経過時間(ミリ秒)
            /// </summary>
            private long ElapsedMsSince(DateTime c)
            {
                // Elapsed time from c to the current UTC time.
                long result = ElapsedMs(c, DateTime.UtcNow);
                return result;
            }

            /// <summary>
            /// 経過時間(ミリ秒)
            /// </summary>
            private long ElapsedMs(DateTime c, DateTime l)
            {
                // A fallback of one year in milliseconds (31,536,000,000) is returned if the
                // subtraction throws, which passes any shorter timeout check.
                long result = ((365L * 24 * 60 * 60) * 1000);
                {
                    TimeSpan span;
                    span = default;

                    try
                    {
                        span = l - c;
                        // Fractional milliseconds are cut toward zero.
                        long elapsed = (long)Math.Truncate(span.TotalMilliseconds);
                        result = elapsed;
                    }
                    catch (Exception e)
                    {
                    }
                }

                // The absolute value means a start time in the future still yields a positive
                // distance, e.g. c 250.7 ms after l gives -250, then 250.
                return Math.Abs(result);
            }

            #endregion

            #endregion
        #endregion
        }
    }
}
