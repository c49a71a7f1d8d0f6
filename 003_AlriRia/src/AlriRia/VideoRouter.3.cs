using WelsaLio._TcpIp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class Savis_204R
        {
            private void RequestStatus()
            {
                int index;

                byte[] data;

                int value;

                bool found = false;
                index = 0;
                data = new byte[0];
                int output;

                int[] values = new int[2];
                try
                {
                    if (__IsOpen())
                    {

                        // Polling happens only when the interval is positive, and at most once per
                        // interval measured from settings.LastStatus. That timestamp advances only
                        // after a successful reply, so a failing switcher is asked again on every
                        // pass once the interval has elapsed.
                        if (statusRequest.Step == PollStep.Idle && __LastStatusWriteTime_Get() > 0 && ElapsedMilliseconds(settings.LastStatus) >= __LastStatusWriteTime_Get())
                        {
                            statusRequest.Step = PollStep.Request;
                        }

                        if (statusRequest.Step == PollStep.Request)
                        {

                            // A status request is held back until WriteDelay ms have passed since
                            // the last write of any kind. A WriteDelay of 0 disables the hold.
                            if (settings.WriteDelay == 0 || ElapsedMilliseconds(settings.LastWrite) >= settings.WriteDelay)
                            {
                                // Stale serial data and both buffers are discarded before the
                                // request goes out, so the parser only sees bytes that arrived
                                // after this request.
                                ReadExisting();
                                settings.Received.Clear();
                                statusRequest.Buffer.Clear();
                                data = new byte[3]
                                {1, 66, 67};
                                // reportError is false, so a failed status write raises no Write
                                // error. The state still moves to Wait, and the timeout branch
                                // below reports StatusNotReceived instead.
                                Send(data, false);
                                statusRequest.Step = PollStep.Wait;
                                statusRequest.RequestTime = DateTime.UtcNow;
                            }
                        }
                        if (statusRequest.Step == PollStep.Wait)
                        {

                            data = settings.Received.ToArray();
                            if (data.Length != 0)
                            {
                                statusRequest.Buffer.AddRange(data);
                            }
                            found = false;
                            if (statusRequest.Buffer.Count >= 5)
                            {
                                index = 0;
                                // The scan stops at Count - 2, but the bounds test inside the
                                // condition keeps index + 4 within the buffer. The first matching
                                // frame wins, and later frames in the same buffer are ignored.
                                while (index <= statusRequest.Buffer.Count - 2)
                                {
                                    // A frame is accepted only when bytes 0 and 1 hold 3 and 66,
                                    // all five bytes are present, and the int sum of bytes 0 to 3
                                    // equals byte 4. The sum is not wrapped to a byte, so a frame
                                    // whose first four bytes add up to more than 255 can never
                                    // match.
                                    if (statusRequest.Buffer[index] == 3 && statusRequest.Buffer[index + 1] == 66 && index + 4 <= statusRequest.Buffer.Count - 1 && statusRequest.Buffer[index] + statusRequest.Buffer[index + 1] + statusRequest.Buffer[index + 2] + statusRequest.Buffer[index + 3] == statusRequest.Buffer[index + 4])
                                    {
                                        found = true;
                                        break;
                                    }
                                    index++;
                                }
                            }
                            if (found)
                            {
                                found = false;
                                values[0] = statusRequest.Buffer[index + 2];
                                values[1] = statusRequest.Buffer[index + 3];
                                output = 0;
                                index = 0;
                                // With two values this loop runs once (index 0) and fills only
                                // output 1. values[0] becomes the Video route and values[1]
                                // becomes the Audio route.
                                while (index <= values.Length - 2)
                                {
                                    output++;
                                    value = values[index];
                                    // Any value outside 1..__MaxInput_Get() is stored
                                    // as 0, so out-of-range replies still overwrite the route
                                    // instead of being skipped.
                                    if (value < 1 || value > __MaxInput_Get())
                                    {
                                        value = 0;
                                    }
                                    // found is reused here to mean "a route changed", so __StatusEvent fires
                                    // only on a real change. It is raised once, after the whole
                                    // loop.
                                    if (settings.Routes[output].Video != value)
                                    {
                                        settings.Routes[output].Video = value;
                                        found = true;
                                    }
                                    value = values[index + 1];
                                    if (value < 1 || value > __MaxInput_Get())
                                    {
                                        value = 0;
                                    }
                                    if (settings.Routes[output].Audio != value)
                                    {
                                        settings.Routes[output].Audio = value;
                                        found = true;
                                    }
                                    index += 2;
                                }

                                if (found)
                                {
                                    __StatusEvent?.Invoke(settings.Routes);
                                }
                                statusRequest.Step = PollStep.Idle;
                                settings.LastStatus = DateTime.UtcNow;
                            }
                            else if (ElapsedMilliseconds(statusRequest.RequestTime) >= __LastStatusWriteTime_Get())
                            {
                                statusRequest.Step = PollStep.Request;
                                __ErrorEvent?.Invoke(EnumError.StatusNotReceived, string.Empty);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                try
                {
                    // This handler runs on the serial port's event thread while RequestStatus
                    // reads settings.Received on the caller's thread. Exceptions are swallowed so a
                    // read failure never escapes the event.
                    settings.Received.AddRange(ReadBytes());
                }
                catch (Exception)
                {
                }
            }

            private bool Send(byte[] data, bool reportError)
            {

                bool result;
                try
                {

                    serialPort.Write(data, 0, data.Length);
                    settings.LastWrite = DateTime.UtcNow;

                    result = true;
                }
                catch (Exception ex)
                {
                    if (reportError)
                    {

                        __ErrorEvent?.Invoke(EnumError.Write, ex.Message);
                    }

                    result = false;
                }
                return result;
            }

            private string ReadExisting()
            {
                string text = string.Empty;
                if (__IsOpen())
                {
                    try
                    {
                        text = serialPort.ReadExisting();
                    }
                    catch (Exception)
                    {
                    }
                }
                return text;
            }

            private byte[] ReadExisting(ref string text)
            {

                text = ReadExisting();

                byte[] data = ToBytes(text);
                return data;
            }

            /// <summary>
            /// This returns an empty array when the port is not ready, no bytes are pending, or the
            /// read throws. Callers can therefore always take Length without a null check.
            /// </summary>
            private byte[] ReadBytes()
            {
                int count = default(int);
                byte[] data = new byte[0];
                if (__IsOpen())
                {
                    try
                    {
                        count = serialPort.BytesToRead;
                        if (count > 0)
                        {
                            data = new byte[count];

                            serialPort.Read(data, 0, count);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return data;
            }

            private byte[] ReadBytes(ref string text)
            {
                byte[] data = new byte[0];

                data = ReadBytes();
                text = ToText(data);
                return data;
            }

            /// <summary>
            /// Null or empty text gives an empty array without touching the port encoding.
            /// </summary>
            private byte[] ToBytes(string text)
            {
                byte[] data = new byte[0];
                if (!string.IsNullOrEmpty(text))
                {
                    data = serialPort.Encoding.GetBytes(text);
                }
                return data;
            }

            private string ToText(byte[] data)
            {
                string text = string.Empty;
                if (data.Length != 0)
                {
                    text = serialPort.Encoding.GetString(data);
                }
                return text;
            }

            private long ElapsedMilliseconds(DateTime since)
            {

                DateTime start = since;

                long elapsed = ElapsedMilliseconds(start, DateTime.UtcNow);
                return elapsed;
            }

            /// <summary>
            /// If the subtraction throws, the fallback is 31,536,000,000 ms (365 × 24 × 3600 ×
            /// 1000), large enough to pass any elapsed-time check.
            /// </summary>
            private long ElapsedMilliseconds(DateTime since, DateTime now)
            {

                long elapsed = 31536000000L;

                TimeSpan span = default(TimeSpan);
                try
                {
                    span = now.Subtract(since);
                    elapsed = (long)Math.Truncate(span.TotalMilliseconds);
                }
                catch (Exception)
                {
                }

                // Abs makes a clock that moved backwards count as elapsed time. For example, now 2
                // s before since yields 2000, not -2000.
                return Math.Abs(elapsed);
            }

            internal struct StatusRequest
            {
                public PollStep Step;

                public DateTime RequestTime;

                public List<byte> Buffer;
            }

            internal struct Settings
            {
                public int InputCount;

                public int OutputCount;

                public bool Active;

                public EnumType Type;

                public string PortName;

                public int BaudRate;

                public long WriteDelay;

                public List<byte> Received;

                public List<WriteCommand> Queue;

                public bool Pending;

                public DateTime LastWrite;

                public DateTime LastStatus;

                public S_OutputInput[] Routes;
            }
            internal struct WriteCommand
            {
                public CommandKind State;

                public EnumWriteType Type;

                public int Input;

                public int Output;
            }

        }
        private sealed partial class Protocol2000Switcher : IRouterDriver
        {
            private PollState receiveState;

            private DeviceState state;

            private SerialPort serialPort;

            private CSend tcpClient;

            private bool hasError;

            public event StatusCallback OutputsChanged;

            public event ErrorCallback ErrorOccurred;

            public event LogCallback DebugMessage;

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
            /// The finalizer closes the connection first and then drops the queue, the port and the
            /// buffers.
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

                        // Routes are indexed directly by output number, so the array has
                        // OutputCount + 1 slots and slot 0 is unused. For example, OutputCount 4
                        // gives indices 0..4.
                        state.Outputs = new S_OutputInput[state.OutputNumber + 1];
                        if (previous != null)
                        {

                            // Existing routes are kept when resizing. Min trims the copy when the
                            // output count shrinks, for example from 8 outputs (9 slots) to 4 (5
                            // slots).
                            Array.Copy(previous, state.Outputs, Math.Min(state.OutputNumber + 1, previous.Length));
                        }
                    }
                }
            }

            public int PresetCount { get; set; }

            public bool OptionB { get; set; }

            public bool IsConnected()
            {
                bool connected = false;
                if (tcpClient != null)
                {
                    try
                    {
                        CSend.EnumIpStatus status = tcpClient._Status;
                        // The unsigned cast turns the range test into one comparison: it is true
                        // only for status values 2 and 3.
                        if ((uint)((int)status - 2) <= 1u)
                        {
                            connected = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // When a serial port exists, its IsOpen result replaces the TCP result.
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

            private void RaiseError(EnumError error, string message)
            {

                // hasError is set before handlers run, so handlers already see it set.
                hasError = true;
                ErrorOccurred?.Invoke(error, message);
            }

            public bool Open(string port, int baudRate, long timeout)
            {

                state.SendInterval = timeout;
                // A change of baud rate or port, with the port compared case-insensitively, closes
                // the current connection first so it reopens with the new settings. The timeout is
                // updated either way.
                if (state.Port != baudRate || string.Compare(state.Address, port, ignoreCase: true) != 0)
                {

                    Close();
                    state.Port = baudRate;
                    state.Address = port;
                }
                bool result;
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
                            if (!string.IsNullOrEmpty(port))
                            {
                                // For TCP the port string is split on ':'. The part before the
                                // colon must parse as an int and is passed as the second _Connect
                                // argument, and the part after is the first. A string without a
                                // colon throws, and the catch reports it as an Open error.
                                parts = port.Split(':');
                                tcpClient._Connect(parts[1], Convert.ToInt32(parts[0]), 2000, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            // After any failure the reference is dropped so the next Open builds a
                            // new client.
                            tcpClient = null;
                            RaiseError(EnumError.Open, ex.Message);
                        }
                    }
                    else
                    {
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
                // The result is always re-read from the live connection state, so an unchanged,
                // already connected port returns true without reopening.
                result = IsConnected();
                return result;
            }

            public void Close()
            {

                // Nothing is released unless IsConnected() reports true, so a port that exists but
                // is not open is left in place.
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

            public void Write(EnumWriteType type, int input, int output)
            {

                bool valid = false;

                WriteCommand command = default(WriteCommand);
                // Presets validate only input against PresetCount, and output is left as given.
                // Preview commands are never queued. Any other invalid request is dropped
                // silently.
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

            public void ProcessQueue()
            {
                WriteCommand command = default(WriteCommand);

                bool ready = false;

                int index;

                bool changed = false;
                try
                {
                    // With an empty queue the pass turns into a status poll, but only when
                    // StatusInterval is positive.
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
                            case 1:
                                state.ErrorState = 2;
                                try
                                {
                                    if (tcpClient != null)
                                    {
                                        tcpClient._Disconnect();
                                    }
                                    state.SendTimer.Reset();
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
                            case CommandKind.Send:
                                SendWrite(command);
                                // The head entry is rewritten as Wait so the next pass looks for
                                // its reply instead of sending it again.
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
                                    if (state.ReceiveBuffer.Count >= 4)
                                    {
                                        index = 0;
                                        // Replies are checked in 4-byte steps aligned to the start
                                        // of the buffer. A match needs byte 1 = 128 + input, byte
                                        // 2 = 128 + output and byte 3 = 129; for input 3 and
                                        // output 2 that is 131, 130, 129. A leading 65 completes
                                        // the command, 80 completes it as failed, and any other
                                        // value is ignored.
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
                                if (!state.SendTimer.IsRunning)
                                {
                                    state.SendTimer.Restart();
                                }
                                // On timeout the command is completed as well. failed stays false,
                                // so the route is updated even though no confirming reply arrived.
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
                                    // The command leaves the queue before the route update, so an
                                    // exception in the update cannot make it repeat.
                                    state.WriteQueue.RemoveAt(0);
                                    if (!failed)
                                    {
                                        // The route is copied out, changed and written back
                                        // because S_OutputInput is a struct held in the array.
                                        S_OutputInput route = state.Outputs[command.Output];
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
                                            // Audio-follow-video sets both Video and Audio to the
                                            // same input.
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
                                    // The receive buffer is cleared after each completed command
                                    // so later replies are matched without leftover bytes.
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
        }
    }
}
