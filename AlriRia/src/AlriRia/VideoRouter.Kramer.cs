/*
 * Drives a video matrix switcher over a serial port or, for one device type, a TCP client, turning
 * route requests into byte commands and tracking which input feeds each output. Write only checks
 * and queues a request. The caller must call ProcessQueue repeatedly: it sends the head command,
 * turns it into a Wait entry, and on later calls scans the shared receive buffer for the device's
 * reply or gives up after the send interval. When the queue is empty and StatusInterval is
 * positive, ProcessQueue instead advances PollStatus, which queries one output per cycle and
 * updates the stored routing. Both paths write into state.Outputs and raise OutputsChanged with
 * that live array, and failures from opening, sending, polling and the TCP client all go through
 * RaiseError, which also sets hasError.
 */
using WelsaLio._TcpIp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using WelsaLio.Extensions;
using Microsoft.VisualStudio.Threading;
using System.Collections.Concurrent;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class Protocol2000Switcher : IRouterDriver
        {
            /// <summary>
            /// Progress of the status poll: the current step, a reply timer, the copied reply bytes
            /// and the output number last queried. Output starts at 0, so the first query asks
            /// about output 1.
            /// </summary>
            private PollState receiveState;

            /// <summary>
            /// Connection settings, the send queue, the receive buffer and the stored routing
            /// table, held in one mutable struct field so every member updates it in place.
            /// </summary>
            private DeviceState state;

            private SerialPort serialPort;

            /// <summary>
            /// Only created for the KRAMER_VS81H_PROTOCOL2000 type; when both this and serialPort
            /// are set, IsConnected reports the serial port's state.
            /// </summary>
            private CSend tcpClient;

            /// <summary>
            /// Set by every RaiseError call, including the OpenSucceed notices, and cleared only
            /// after a status reply is handled, so the first good poll after any error reports the
            /// routing even when it did not change.
            /// </summary>
            private bool hasError;

            /// <summary>
            /// Handlers receive state.Outputs itself, so they see the array the driver keeps
            /// updating rather than a snapshot.
            /// </summary>
            public event StatusCallback OutputsChanged;

            public event ErrorCallback ErrorOccurred;

            public event LogCallback DebugMessage;

            /// <summary>
            /// Starts with five routing entries, covering outputs 1 to 4 since index 0 is unused,
            /// until OutputCount resizes the table; the type chosen here decides in Open whether
            /// TCP or serial is used.
            /// </summary>
            public Protocol2000Switcher(EnumType type)
            {
                receiveState.Reply = new List<byte>();
                receiveState.Timer = new Stopwatch();
                state.SendTimer = new Stopwatch();
                state.ReceiveBuffer = new List<byte>();
                state.Connected = true;
                state.Type = type;
                state.StatusTimer = new Stopwatch();
                state.WriteQueue = new List<WriteCommand>();
                serialPort = null;
                state.Outputs = new S_OutputInput[5];
            }

            /// <summary>
            /// Releases the connection through Close, then drops the queue, serial port, buffers
            /// and timers; the queue and serial port cleanup is guarded so a dispose failure does
            /// not stop the rest.
            /// </summary>
            ~Protocol2000Switcher()
            {
                Close();
                try
                {
                    if (state.WriteQueue != null)
                    {
                        state.WriteQueue.Clear();
                        state.WriteQueue = null;
                    }
                    if (serialPort != null)
                    {
                        serialPort.Dispose();
                        serialPort = null;
                    }
                }
                catch (Exception)
                {
                }
                state.ReceiveBuffer.Clear();
                state.ReceiveBuffer = null;
                state.Outputs = null;
                state.StatusTimer.Reset();
                state.StatusTimer = null;
                receiveState.Timer.Reset();
            }

            /// <summary>
            /// Milliseconds between status polls, also used as the reply timeout in PollStatus;
            /// zero or less turns status polling off.
            /// </summary>
            public long StatusInterval { get; set; }

            public bool OptionA { get; set; }

            public int InputCount
            {
                get
                {
                    return state.InputNumber;
                }
                set
                {
                    if (state.InputNumber != value)
                    {
                        state.InputNumber = value;
                    }
                }
            }

            /// <summary>
            /// Setting a new count rebuilds the routing table with OutputCount + 1 entries so
            /// outputs can be indexed from 1, keeping as many old entries as fit. For example,
            /// raising it from 4 to 8 on the initial five-entry table creates nine entries and
            /// copies the first five.
            /// </summary>
            public int OutputCount
            {
                get
                {
                    return state.OutputNumber;
                }
                set
                {
                    if (state.OutputNumber != value)
                    {
                        state.OutputNumber = value;
                        S_OutputInput[] previous = state.Outputs;

                        state.Outputs = new S_OutputInput[state.OutputNumber + 1];
                        if (previous != null)
                        {

                            Array.Copy(previous, state.Outputs, Math.Min(state.OutputNumber + 1, previous.Length));
                        }
                    }
                }
            }

            /// <summary>
            /// Upper bound for the preset numbers Write accepts.
            /// </summary>
            public int PresetCount { get; set; }

            public bool OptionB { get; set; }

            /// <summary>
            /// Treats the TCP client as connected only when its status value is 2 or 3: subtracting
            /// 2 and casting to unsigned turns 1 into a huge number and 4 into 2, both failing the
            /// &lt;= 1 test. A present serial port then replaces that answer with its IsOpen value,
            /// and an exception in either check leaves the earlier result.
            /// </summary>
            public bool IsConnected()
            {
                bool connected = false;
                if (tcpClient != null)
                {
                    try
                    {
                        CSend.EnumIpStatus status = tcpClient._Status;
                        if ((uint)((int)status - 2) <= 1u)
                        {
                            connected = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (serialPort != null)
                {
                    try
                    {
                        connected = serialPort.IsOpen;
                    }
                    catch (Exception)
                    {
                    }
                }
                return connected;
            }

            /// <summary>
            /// Used for both failures and success notices; the flag is set before handlers run, so
            /// they already see it.
            /// </summary>
            private void RaiseError(EnumError error, string message)
            {

                hasError = true;
                ErrorOccurred?.Invoke(error, message);
            }

            /// <summary>
            /// The port argument is a serial port name or, for the TCP type, a string split on ':'
            /// whose first part must parse as the integer passed second to _Connect and whose
            /// second part is passed first. The baud rate is stored in state.Port. Returns the
            /// connection state after the attempt, so a call while already connected with the same
            /// settings just reports true.
            /// </summary>
            public bool Open(string port, int baudRate, long timeout)
            {

                state.SendInterval = timeout;
                // A change of baud rate or address, compared without case, closes the old
                // connection first so the new settings take effect; identical settings keep the
                // open connection.
                if (state.Port != baudRate || string.Compare(state.Address, port, ignoreCase: true) != 0)
                {

                    Close();
                    state.Port = baudRate;
                    state.Address = port;
                }
                bool result;
                // Nothing is attempted when already connected or when no address has been set.
                if (!IsConnected() && !string.IsNullOrEmpty(state.Address))
                {
                    EnumType type = state.Type;
                    if (type == EnumType.KRAMER_VS81H_PROTOCOL2000)
                    {
                        string[] parts = new string[2];
                        state.ReceiveBuffer.Clear();
                        try
                        {
                            if (tcpClient == null)
                            {
                                // The client and its handlers are created once and reused across
                                // reconnects. Received bytes go into state.ReceiveBuffer for ProcessQueue to
                                // match.
                                tcpClient = new CSend(Encoding.Default);
                                tcpClient._evConnect += OnConnected;
                                tcpClient._evError += OnSendError;
                                tcpClient._evReceive += delegate (string _, CSend.S_ReceiveData received)
                                {
                                    try
                                    {
                                        state.ReceiveBuffer.AddRange(received.vArray);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                };

                                tcpClient._BinaryMode = true;
                            }
                            // A port without ':' leaves parts with one element, so parts[1] throws
                            // and the catch drops the client and raises an Open error; a first
                            // part that does not parse fails the same way.
                            if (!string.IsNullOrEmpty(port))
                            {
                                parts = port.Split(':');
                                tcpClient._Connect(parts[1], Convert.ToInt32(parts[0]), 2000, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            tcpClient = null;
                            RaiseError(EnumError.Open, ex.Message);
                        }
                    }
                    else
                    {
                        // Every type other than the TCP one uses a serial port with 8 data bits,
                        // no parity, one stop bit and DTR and RTS off; incoming bytes are appended
                        // to the receive buffer by OnSerialDataReceived.
                        try
                        {
                            serialPort = new SerialPort();
                            serialPort.DataReceived += OnSerialDataReceived;
                            serialPort.PortName = state.Address;
                            serialPort.BaudRate = state.Port;
                            serialPort.Parity = Parity.None;
                            serialPort.DataBits = 8;
                            serialPort.StopBits = StopBits.One;
                            serialPort.DtrEnable = false;
                            serialPort.RtsEnable = false;
                            serialPort.Open();
                        }
                        catch (Exception ex)
                        {
                            serialPort = null;
                            RaiseError(EnumError.Open, ex.Message);
                        }
                    }
                }
                result = IsConnected();
                return result;
            }

            /// <summary>
            /// Does nothing when IsConnected is false, so a TCP client that exists but is not
            /// connected is kept for Open to reuse. Each disconnect, close and dispose call is
            /// guarded separately so one failure does not skip the next.
            /// </summary>
            public void Close()
            {

                if (IsConnected())
                {
                    if (tcpClient != null)
                    {
                        try
                        {
                            tcpClient._Disconnect();
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            tcpClient.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                        tcpClient = null;
                    }
                    if (serialPort != null)
                    {
                        try
                        {
                            serialPort.Close();
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            serialPort.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                        serialPort = null;
                    }
                }
            }

            /// <summary>
            /// Checks and queues a request; anything out of range, and every Preview request, is
            /// dropped without an error. Presets are checked only against PresetCount, while routes
            /// need input within 1 to InputCount and output within 1 to OutputCount.
            /// </summary>
            public void Write(EnumWriteType type, int input, int output)
            {

                bool valid = false;

                WriteCommand command = default(WriteCommand);
                if (type == EnumWriteType.Preset)
                {
                    if (input >= 1 && input <= PresetCount)
                    {
                        valid = true;
                    }
                }
                else if (type != EnumWriteType.Preview)
                {
                    if (input >= 1 && input <= InputCount && output >= 1 && output <= OutputCount)
                    {

                        valid = true;
                    }
                }
                if (valid)
                {
                    command.Kind = CommandKind.Send;
                    command.WriteType = type;
                    command.Input = input;
                    command.Output = output;
                    state.WriteQueue.Add(command);
                }
            }

            /// <summary>
            /// Does at most one step per call: a status poll step, sending the head command, or
            /// checking the head command's reply. Exceptions anywhere are swallowed so the caller's
            /// loop keeps running.
            /// </summary>
            public void ProcessQueue()
            {
                WriteCommand command = default(WriteCommand);

                bool ready = false;

                int index;

                bool changed = false;
                try
                {
                    // With nothing queued, a status step runs only when polling is on; otherwise
                    // the call does nothing.
                    if (state.WriteQueue.Count < 1)
                    {
                        if (StatusInterval > 0L)
                        {
                            command.Kind = CommandKind.Status;
                            ready = true;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Only the head command is handled, and it stays in the queue until
                            // its reply is resolved.
                            command = state.WriteQueue[0];
                        }
                        catch (Exception)
                        {
                        }
                        // A command already sent is always processed so its reply can be checked.
                        // A new send waits until state.SendInterval ms have passed on state.SendTimer, unless it is 0
                        // or the timer is stopped.
                        if (command.Kind == CommandKind.Wait)
                        {
                            ready = true;
                        }
                        else if (state.SendInterval == 0L || !state.SendTimer.IsRunning || state.SendTimer.ElapsedMilliseconds >= state.SendInterval)
                        {
                            state.SendTimer.Reset();
                            ready = true;
                        }
                    }
                    if (ready)
                    {
                        // state.ErrorState steps from 1 to 2, which disconnects the TCP client and resets the
                        // timer, and then to 0 on the next ready pass.
                        switch (state.ErrorState)
                        {
                            // ErrorState 1 is set by OnSendError after any TCP client error.
                            case 1:
                                state.ErrorState = 2;
                                try
                                {
                                    if (tcpClient != null)
                                    {
                                        tcpClient._Disconnect();
                                    }
                                    state.SendTimer.Reset();
                                    // For a pending reply the timer starts over, so the wait for
                                    // that reply is measured again from this point.
                                    if (command.Kind == CommandKind.Wait)
                                    {
                                        state.SendTimer.Restart();
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                break;
                            case 2:
                                state.ErrorState = 0;
                                break;
                        }

                        switch (command.Kind)
                        {
                            case CommandKind.Status:
                                PollStatus();
                                break;
                            // The entry is replaced in place with a Wait copy because WriteCommand
                            // is a struct; changing only the local would leave the queued entry
                            // unchanged.
                            case CommandKind.Send:
                                SendWrite(command);
                                command.Kind = CommandKind.Wait;
                                try
                                {
                                    state.WriteQueue[0] = command;
                                }
                                catch (Exception)
                                {
                                }
                                break;
                            case CommandKind.Wait:
                                ready = false;
                                bool failed = false;
                                try
                                {
                                    // Scans the buffer in 4-byte records from offset 0. A record
                                    // matches when its last byte is 129 and its middle bytes are
                                    // 128 plus the command's input and output; for input 3 and
                                    // output 2 that is [x, 131, 130, 129]. A first byte of 65
                                    // accepts the command, 80 marks it failed, and any other value
                                    // is ignored while scanning goes on.
                                    if (state.ReceiveBuffer.Count >= 4)
                                    {
                                        index = 0;
                                        while (index <= state.ReceiveBuffer.Count - 4)
                                        {
                                            if (state.ReceiveBuffer[index + 3] == 129 && state.ReceiveBuffer[index + 1] == 128 + command.Input && state.ReceiveBuffer[index + 2] == 128 + command.Output)
                                            {
                                                switch (state.ReceiveBuffer[index])
                                                {
                                                    case 65:
                                                        ready = true;
                                                        break;
                                                    case 80:
                                                        ready = true;
                                                        failed = true;
                                                        break;
                                                }
                                            }
                                            index += 4;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // If no record matched, the command still finishes once
                                // SendInterval ms have passed on the send timer, which is started
                                // here if it was stopped; with no failure record, such a timeout
                                // is written to the routing table like an accepted command.
                                if (!state.SendTimer.IsRunning)
                                {
                                    state.SendTimer.Restart();
                                }
                                if (state.SendTimer.ElapsedMilliseconds >= state.SendInterval)
                                {
                                    ready = true;
                                }
                                if (ready)
                                {
                                    try
                                    {
                                        DebugMessage?.Invoke("OK(" + string.Join(", ", state.ReceiveBuffer) + ") >" + state.SendTimer.ElapsedMilliseconds + "ms");
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // Finishing removes the command, records the route unless a
                                    // failure record was seen, and resets the poll step, status
                                    // timer and receive buffer so a status poll can start at once.
                                    state.WriteQueue.RemoveAt(0);
                                    if (!failed)
                                    {
                                        S_OutputInput route = state.Outputs[command.Output];
                                        // Preset commands match none of these cases, so the
                                        // routing entry is written back unchanged and no event is
                                        // raised.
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
                                        state.Outputs[command.Output] = route;
                                        if (changed)
                                        {
                                            OutputsChanged?.Invoke(state.Outputs);
                                        }
                                    }
                                    receiveState.Step = PollStep.Idle;
                                    state.StatusTimer.Reset();
                                    state.ReceiveBuffer.Clear();
                                }
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Guards the receive buffer shared by the serial event handler and PollStatus.
            /// </summary>
            private readonly object receiveLock = new object();

            internal struct PollState
            {
                public PollStep Step;

                public Stopwatch Timer;

                public List<byte> Reply;

                public int Output;
            }

            internal struct DeviceState
            {
                public int InputNumber;

                public int OutputNumber;

                public bool Connected;

                public VideoRouter.EnumType Type;

                /// <summary>
                /// Serial port name, or the address string used for the TCP connection, as passed
                /// to Open.
                /// </summary>
                public string Address;

                /// <summary>
                /// Holds the baud rate passed to Open.
                /// </summary>
                public int Port;

                /// <summary>
                /// Milliseconds between sends, and the reply timeout for queued commands; zero
                /// removes the spacing.
                /// </summary>
                public long SendInterval;

                public List<byte> ReceiveBuffer;

                public List<WriteCommand> WriteQueue;

                public bool Writing;

                public Stopwatch SendTimer;

                public Stopwatch StatusTimer;

                public VideoRouter.S_OutputInput[] Outputs;

                /// <summary>
                /// 0 normally, 1 after a TCP client error, and 2 for one ready pass after the
                /// disconnect.
                /// </summary>
                public int ErrorState;
            }

            internal struct WriteCommand
            {
                /// <summary>
                /// Send for a command not yet sent, Wait once it has been sent and awaits its
                /// reply, and Status for a poll step that ProcessQueue builds locally without
                /// queuing it.
                /// </summary>
                public CommandKind Kind;

                public VideoRouter.EnumWriteType WriteType;

                public int Input;

                public int Output;
            }

            /// <summary>
            /// Builds the command for the current device type and sends it with errors reported.
            /// Text types put the output and input numbers between fixed pieces and cast each
            /// character to a byte. Protocol2000 types send the four bytes 1, 128 + input, 128 +
            /// output and 129, so input 3 to output 2 becomes [1, 131, 130, 129]. For any other
            /// type the array stays empty. The receive buffer is cleared first so ProcessQueue only
            /// matches replies to this command.
            /// </summary>
            private void SendWrite(WriteCommand command)
            {
                string text = string.Empty;
                byte[] data = new byte[0];
                if (IsConnected()) {
                    state.ReceiveBuffer.Clear();
                    switch (state.Type)
                    {
                        case VideoRouter.EnumType.KRAMER_VS1616A:
                        case VideoRouter.EnumType.KRAMER_VS88A:
                        case VideoRouter.EnumType.KRAMER_VS81A:
                            text = u.ib(-1556849989) + command.Output.ToString() + u.ib(-1556855691) + command.Input.ToString() + u.ib(-1556849999);
                            data = new byte[text.Length - 1 + 1];
                            for (int i = 0; i <= text.Length - 1; i++) {
                                data[i] = (byte)text.Substring(i, 1)[0];
                            }

                            break;
                        case VideoRouter.EnumType.KRAMER_VS1616A_PROTOCOL2000:
                        case VideoRouter.EnumType.KRAMER_VS88A_PROTOCOL2000:
                        case VideoRouter.EnumType.KRAMER_VS81A_PROTOCOL2000:
                        case VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000_SERIAL:
                        case VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000:
                            data = new byte[4];
                            data[0] = 1;
                            data[1] = (byte)(128 + command.Input);
                            data[2] = (byte)(128 + command.Output);
                            data[3] = 129;
                            break;
                    }

                    // Text still waiting on the serial port is read and thrown away before the
                    // send; the returned text is not used.
                    ReadExisting();
                    Send(data, true);
                }
            }

            /// <summary>
            /// Advances the status poll by one step per call, and only for the two KRAMER_VS81H
            /// types. Idle moves to SendRequest once StatusInterval has passed since the last
            /// reply. SendRequest waits for the same send spacing as queued commands, then asks
            /// about the next output and moves to WaitReply. WaitReply either handles a matching
            /// reply and returns to Idle, or after StatusInterval ms returns to SendRequest and
            /// raises StatusNotReceived.
            /// </summary>
            private void PollStatus()
            {
                byte[] data;
                int input;
                int length;
                int output;
                bool changed;
                VideoRouter.EnumType type = state.Type;
                if (type == VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000_SERIAL || type == VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000) {
                    try {
                        if (IsConnected()) {
                            if (receiveState.Step == PollStep.Idle && StatusInterval > 0L) {
                                if (!state.StatusTimer.IsRunning || state.StatusTimer.ElapsedMilliseconds >= StatusInterval) {
                                    receiveState.Step = PollStep.SendRequest;
                                }
                            }

                            if (receiveState.Step == PollStep.SendRequest) {
                                if (state.SendInterval == 0L || !state.SendTimer.IsRunning || state.SendTimer.ElapsedMilliseconds >= state.SendInterval) {
                                    lock (receiveLock) {
                                        ReadExisting();
                                        state.ReceiveBuffer.Clear();
                                    }
                                    receiveState.Reply.Clear();
                                    // The queried output advances by one with each request and is
                                    // reset to 1 once it reaches OutputCount.
                                    receiveState.Output++;
                                    if (receiveState.Output >= OutputCount) {
                                        receiveState.Output = 1;
                                    }

                                    // Query bytes are 5, 128, 128 + output and 129; send errors
                                    // are not reported here, because a missing reply raises
                                    // StatusNotReceived later.
                                    data = new byte[4];
                                    data[0] = 5;
                                    data[1] = 128;
                                    data[2] = (byte)(128 + receiveState.Output);
                                    data[3] = 129;
                                    Send(data, false);
                                    receiveState.Step = PollStep.WaitReply;
                                    receiveState.Timer.Restart();
                                }
                            }

                            if (receiveState.Step == PollStep.WaitReply) {
                                lock (receiveLock) {
                                    data = state.ReceiveBuffer.ToArray();
                                }
                                length = -1;
                                // Only a buffer that starts with 69 and 128 and whose fourth byte
                                // is 128 plus the queried output counts as a reply; its first four
                                // bytes are kept and anything after them is dropped.
                                if (data.Length >= 4 && data[0] == 69 && data[1] == 128 && data[3] == 128 + receiveState.Output) {
                                    length = 4;
                                }

                                if (length >= 0) {
                                    try {
                                        receiveState.Reply.Clear();
                                        receiveState.Reply.AddRange(data);
                                        if (receiveState.Reply.Count > length) {
                                            receiveState.Reply.RemoveRange(length, receiveState.Reply.Count - length);
                                        }
                                    }
                                    catch (Exception) {
                                    }

                                    data = receiveState.Reply.ToArray();
                                    // Starts from the error flag so the routing is reported again
                                    // after an error even when this reply matches the stored
                                    // routing.
                                    changed = hasError;
                                    output = receiveState.Output;
                                    try {
                                        // The reply's third byte minus 128 is the input feeding
                                        // this output, and any value outside 1 to InputCount is
                                        // stored as 0; byte 131, for example, gives input 3. The
                                        // same input is written to both video and audio.
                                        input = data[2] - 128;
                                        if (input < 1 || input > InputCount) {
                                            input = 0;
                                        }

                                        if (state.Outputs[output].Video != input) {
                                            state.Outputs[output].Video = input;
                                            changed = true;
                                        }

                                        if (state.Outputs[output].Audio != input) {
                                            state.Outputs[output].Audio = input;
                                            changed = true;
                                        }
                                    }
                                    catch (Exception) {
                                    }

                                    if (changed) {
                                        OutputsChanged?.Invoke(state.Outputs);
                                    }

                                    hasError = false;
                                    receiveState.Step = PollStep.Idle;
                                    state.StatusTimer.Restart();
                                }
                                else if (receiveState.Timer.ElapsedMilliseconds >= StatusInterval) {
                                    receiveState.Timer.Stop();
                                    receiveState.Step = PollStep.SendRequest;
                                    RaiseError(VideoRouter.EnumError.StatusNotReceived, string.Empty);
                                }
                            }
                        }
                    }
                    catch (Exception) {
                    }
                }
            }

            private void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                try {
                    // Runs on the serial port's event thread while PollStatus reads the same list,
                    // so the buffer is shared across threads under a lock.
                    lock (receiveLock) {
                        state.ReceiveBuffer.AddRange(ReadBytes());
                    }
                    return;
                }
                catch (Exception) {
                    return;
                }
            }

            /// <summary>
            /// Sends through the TCP client when one exists, otherwise through the serial port.
            /// With neither, nothing is written but the call still returns true. The send timer
            /// restarts after each successful write, and ProcessQueue and PollStatus use it both to
            /// space sends and to time replies.
            /// </summary>
            private bool Send(byte[] data, bool reportError)
            {
                bool result = default(bool);
                Exception error = default(Exception);
                try {
                    if (tcpClient != null) {
                        tcpClient._Send(data);
                    }
                    else if (serialPort != null) {
                        serialPort.Write(data, 0, data.Length);
                    }

                    state.SendTimer.Restart();
                    result = true;
                }
                catch (Exception ex) {
                    error = ex;
                    if (reportError) {
                        RaiseError(VideoRouter.EnumError.DeviceCommunicateError, error.Message);
                    }

                    result = false;
                }

                return result;
            }

            /// <summary>
            /// Returns text waiting on the serial port, or an empty string when there is no serial
            /// port, it is not connected, or the read fails.
            /// </summary>
            private string ReadExisting()
            {
                string text = string.Empty;
                if (serialPort != null) {
                    if (IsConnected()) {
                        try {
                            text = serialPort.ReadExisting();
                        }
                        catch (Exception) {
                        }
                    }
                }

                return text;
            }

            private byte[] ReadExisting(ref string text)
            {
                text = ReadExisting();
                return ToBytes(text);
            }

            /// <summary>
            /// Reads every byte the serial port reports as waiting; any failure, including having
            /// no serial port while the TCP client is connected, yields an empty array.
            /// </summary>
            private byte[] ReadBytes()
            {
                int count;
                byte[] array = new byte[0];
                if (IsConnected()) {
                    try {
                        count = serialPort.BytesToRead;
                        if (count > 0) {
                            array = new byte[count - 1 + 1];
                            serialPort.Read(array, 0, count);
                        }
                    }
                    catch (Exception) {
                    }
                }

                return array;
            }

            private byte[] ReadBytes(ref string text)
            {
                byte[] array = new byte[0];
                array = ReadBytes();
                text = ToText(array);
                return array;
            }

            /// <summary>
            /// Converts with the serial port's encoding, so any non-empty text needs a serial port
            /// to exist.
            /// </summary>
            private byte[] ToBytes(string text)
            {
                byte[] array = new byte[0];
                if (!string.IsNullOrEmpty(text)) {
                    array = serialPort.Encoding.GetBytes(text);
                }

                return array;
            }

            private string ToText(byte[] data)
            {
                string text = string.Empty;
                if (data.Length != 0) {
                    text = serialPort.Encoding.GetString(data);
                }

                return text;
            }

            /// <summary>
            /// Reports a successful TCP connection through the error event with the OpenSucceed
            /// code, which also sets hasError.
            /// </summary>
            private void OnConnected(string sender)
            {
                try {
                    RaiseError(VideoRouter.EnumError.OpenSucceed, u.ib(-1556853242));
                    return;
                }
                catch (Exception) {
                    return;
                }
            }

            /// <summary>
            /// Maps TCP client errors to router error codes, then always sets ErrorState to 1, so
            /// the next ready pass of ProcessQueue disconnects the client and resets the send
            /// timer; codes not listed raise nothing but still set that state.
            /// </summary>
            private void OnSendError(string sender, CSend.EnumSendError error, string message)
            {
                try {
                    switch (error) {
                        case CSend.EnumSendError.None:
                            RaiseError(VideoRouter.EnumError.OpenSucceed, message);
                            break;
                        case CSend.EnumSendError.Disonnect:
                            RaiseError(VideoRouter.EnumError.DevicePluggedOut, message);
                            break;
                        case CSend.EnumSendError.CanNotSend:
                            RaiseError(VideoRouter.EnumError.DeviceCommunicateError, message);
                            break;
                    }
                }
                catch (Exception) {
                }

                state.ErrorState = 1;
            }
        }
    }
}
