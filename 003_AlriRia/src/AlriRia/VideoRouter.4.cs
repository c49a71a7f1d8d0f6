using WelsaLio._TcpIp;
using WelsaLio.Extensions;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class Protocol2000Switcher
        {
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

                public string Address;

                public int Port;

                public long SendInterval;

                public List<byte> ReceiveBuffer;

                public List<WriteCommand> WriteQueue;

                public bool Writing;

                public Stopwatch SendTimer;

                public Stopwatch StatusTimer;

                public VideoRouter.S_OutputInput[] Outputs;

                public int ErrorState;
            }

            internal struct WriteCommand
            {
                public CommandKind Kind;

                public VideoRouter.EnumWriteType WriteType;

                public int Input;

                public int Output;
            }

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
                            // One byte per character, taking the low 8 bits of each UTF-16 code
                            // unit.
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
                            // Protocol 2000 encodes numbers with the high bit set: input 3 is sent
                            // as 131, output 2 as 130.
                            data[1] = (byte)(128 + command.Input);
                            data[2] = (byte)(128 + command.Output);
                            data[3] = 129;
                            break;
                    }

                    // Pending input is discarded before the command so later reads start after
                    // this write.
                    ReadExisting();
                    // Write failures are reported, unlike poll requests, which are sent with error
                    // reporting off.
                    Send(data, true);
                }
            }

            private void PollStatus()
            {
                byte[] data;
                int input;
                int length;
                int output;
                bool changed;
                VideoRouter.EnumType type = state.Type;
                // Only these two types are polled; for the others this method does nothing.
                if (type == VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000_SERIAL || type == VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000) {
                    try {
                        if (IsConnected()) {
                            // Polling starts only from Idle and only while StatusInterval is
                            // positive, so setting it to 0 stops new polls without cancelling one
                            // in progress.
                            if (receiveState.Step == PollStep.Idle && StatusInterval > 0L) {
                                if (!state.StatusTimer.IsRunning || state.StatusTimer.ElapsedMilliseconds >= StatusInterval) {
                                    receiveState.Step = PollStep.SendRequest;
                                }
                            }

                            if (receiveState.Step == PollStep.SendRequest) {
                                // Keeps at least SendInterval milliseconds between any two sends;
                                // zero disables the gap.
                                if (state.SendInterval == 0L || !state.SendTimer.IsRunning || state.SendTimer.ElapsedMilliseconds >= state.SendInterval) {
                                    // Stale bytes are drained and the buffers cleared before the
                                    // request so the reply check only sees bytes from this poll.
                                    lock (receiveLock) {
                                        ReadExisting();
                                        state.ReceiveBuffer.Clear();
                                    }
                                    receiveState.Reply.Clear();
                                    // Outputs are polled one per cycle, advancing before each
                                    // request; once the counter reaches OutputCount it wraps to 1,
                                    // so with OutputCount 3 the sequence is 1, 2, 1, 2.
                                    receiveState.Output++;
                                    if (receiveState.Output >= OutputCount) {
                                        receiveState.Output = 1;
                                    }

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
                                // A reply counts only when it is at least 4 bytes, starts 69,128
                                // and echoes the polled output as 128 + output in byte 3; anything
                                // else keeps waiting until the timeout below.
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
                                        // Byte 2 carries the input offset by 128, so 131 means
                                        // input 3; values outside 1..InputCount are stored as 0.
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

            private bool Send(byte[] data, bool reportError)
            {
                // Returns false when the send threw; returns true also when neither transport is
                // set, since nothing was attempted.
                bool result = default(bool);
                Exception error = default(Exception);
                try {
                    if (tcpClient != null) {
                        tcpClient._Send(data);
                    }
                    else if (serialPort != null) {
                        serialPort.Write(data, 0, data.Length);
                    }

                    // The send timer restarts only on success, so a failed send does not delay the
                    // next attempt.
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

            private byte[] ToBytes(string text)
            {
                byte[] array = new byte[0];
                if (!string.IsNullOrEmpty(text)) {
                    // Uses the serial port's encoding, so this needs the serial port to exist even
                    // for non-empty text.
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

                // Any send error notification, including None, marks the device as being in an
                // error state.
                state.ErrorState = 1;
            }
        }

        private sealed partial class TelnetDevice : IRouterDriver
        {
            private readonly VideoRouter.EnumType deviceType;

            private readonly S_OutputInput[] outputs;

            private int sendInterval;

            private string address;

            private TelnetWrapper telnet;

            private long statusInterval;

            private int inputCount;

            private int deviceNumber;

            private bool autoReconnect;

            public event StatusCallback StatusChanged;

            public event ErrorCallback ErrorOccurred;

            public event LogCallback MessageLogged;

            private readonly TimeSpan ConnectTimeout = TimeSpan.FromMilliseconds(10000.0);

            private static Regex StatusRegex = new Regex(u.ib(-1556849801));

            private static Regex ReplyRegex = new Regex(u.ib(-1556849880));

            private readonly BufferBlock<Request> requests = new BufferBlock<Request>();

            private readonly ConcurrentQueue<S_OutputInput[]> pendingStatus = new ConcurrentQueue<S_OutputInput[]>();

            public TelnetDevice(VideoRouter.EnumType type)
            {
                deviceType = type;
                // Fixed at three entries so outputs 1 and 2 can be used as indexes directly.
                outputs = new S_OutputInput[3];
                // The request loop runs for the lifetime of this object; the task is not awaited,
                // so its exceptions go unobserved here.
                Task.Factory.StartNew(RunLoop)
                    .Forget();
            }

            private Task HandleRequest(Request request)
            {
                if (request.GetKind() == RequestKind.Status) {
                    return RequestStatusAsync();
                }

                if (request.GetKind() == RequestKind.Write) {
                    return WriteAsync(request.GetFirst(), request.GetSecond());
                }

                return Task.CompletedTask;
            }

            private bool TryParseAddress(string text, out IPAddress ip, out int port)
            {
                ip = null;
                port = 0;
                // The colon must not be the first character; the text before it is read as the
                // port and the text after it as the address.
                int index = text.IndexOf(':');
                if (index <= 0) {
                    return false;
                }

                bool flag = IPAddress.TryParse(text.AsSpan(index + 1), out ip);
                if (!flag) {
                    return false;
                }

                flag = int.TryParse(text.AsSpan(0, index), out port);
                if (!flag) {
                    return false;
                }

                return true;
            }

            private S_OutputInput ParseStatus(string text)
            {
                Match match = StatusRegex.Match(text);
                int input = 0;
                if (match.Success) {
                    // When the pattern does not match or the group is not a number, input stays 0
                    // and both video and audio are reported as 0.
                    int.TryParse(match.Groups[u.ib(-1556849454)].Value, out input);
                }

                S_OutputInput result = default(S_OutputInput);
                result.Video = input;
                result.Audio = input;
                return result;
            }

            private bool Connect(IPAddress ip, int port)
            {
                TelnetWrapper connection = null;
                try {
                    Log(string.Format(u.ib(-1556849434), ip, port));
                    connection = new TelnetWrapper(ConnectTimeout);
                    connection.Connect(ip, port);
                    Log(u.ib(-1556849535));
                    string line;
                    // Blocks until the device sends a non-empty line, then discards anything else
                    // buffered so the first reply read belongs to the first request.
                    do {
                        line = connection.Reader.ReadLine();
                    }
                    while (string.IsNullOrEmpty(line));
                    connection.Reader.DiscardBufferedData();
                    Log(u.ib(-1556849586));
                    // Published only after the greeting is consumed, so IsOpen turns true only for
                    // a connection ready for requests.
                    Volatile.Write(ref telnet, connection);
                    return true;
                }
                catch (Exception ex) {
                    // A failed attempt clears the field even if an earlier connection had been
                    // stored in it.
                    telnet = null;
                    Log(string.Format(u.ib(-1556849577), ip.ToString(), port, ex.Message));
                }

                return false;
            }

            private void Log(string message)
            {
                try {
                    MessageLogged?.Invoke(message);
                }
                catch (Exception) {
                }
            }

            public bool StatusSupported
            {
                get
                {
                    return true;
                }
                set
                {
                    // Status polling cannot be turned off for this device; only true is accepted.
                    if (!value) {
                        throw new NotSupportedException(u.ib(-1556849655));
                    }
                }
            }

            public bool Open(string address, int baudRate, long interval)
            {
                // Negative intervals are treated as 0; values above int range are cut by the cast.
                sendInterval = Math.Max((int)interval, 0);
                // Changing the address drops the current connection, so the next steps reconnect
                // to the new one.
                if (this.address != address) {
                    Close();
                    this.address = address;
                }

                if (IsOpen()) {
                    return true;
                }

                if (string.IsNullOrEmpty(address)) {
                    return false;
                }

                IPAddress ip;
                int port;
                if (!TryParseAddress(address, out ip, out port)) {
                    return false;
                }

                bool connected = Connect(ip, port);
                // The first status request is delayed by at least one second after connecting;
                // with StatusInterval 300 it is sent after 1000 ms.
                int delay = (int)StatusInterval;
                if (connected && delay > 0) {
                    delay = Math.Max(delay, 1000);
                    Task.Delay(delay).ContinueWith(delegate(Task task)
                    {
                        requests.Post(new Request(RequestKind.Status, -1, -1));
                    });
                }

                return connected;
            }

            public void RaiseStatus()
            {
                S_OutputInput[] status;
                // Delivers at most one queued status per call, so callers must call this
                // repeatedly to drain the queue.
                if (pendingStatus.TryDequeue(out status)) {
                    try {
                        StatusChanged?.Invoke(status);
                    }
                    catch (Exception) {
                    }
                }
            }

            public void Write(VideoRouter.EnumWriteType writeType, int input, int output)
            {
                // Inputs are limited to 1..4 and outputs to 1..2, matching InputCount and
                // OutputCount; writes are queued and run in order by the request loop.
                if (input < 1) {
                    throw new ArgumentOutOfRangeException(u.ib(-1556849621));
                }

                if (input > 4) {
                    throw new ArgumentOutOfRangeException(u.ib(-1556849621));
                }

                if (output < 1) {
                    throw new ArgumentOutOfRangeException(u.ib(-1556849632));
                }

                if (output > 2) {
                    throw new ArgumentOutOfRangeException(u.ib(-1556849632));
                }

                requests.Post(new Request(RequestKind.Write, input, output));
            }

            public void Close()
            {
                // The connection is disposed without waiting, and IsOpen turns false immediately.
                WelsaLio.Extensions.DisposableExtensions.DisposeAndForget(telnet);
                telnet = null;
            }

            public bool IsOpen()
            {
                return telnet != null;
            }

            public long StatusInterval
            {
                get
                {
                    return statusInterval;
                }
                set
                {
                    if (value < 0) {
                        throw new ArgumentOutOfRangeException(u.ib(-1556849611));
                    }

                    long previous = statusInterval;
                    statusInterval = value;
                    // A status request is queued only on the change from 0 to a positive value,
                    // which restarts polling; other changes just alter the interval.
                    if (value != 0 && previous == 0) {
                        requests.Post(new Request(RequestKind.Status, -1, -1));
                    }
                }
            }

            public int InputCount
            {
                get
                {
                    return inputCount;
                }
                set
                {
                    // Only 4 is accepted, and even then the stored count is not changed.
                    if (value != 4) {
                        throw new NotSupportedException(u.ib(-1556849206));
                    }
                }
            }

            public int OutputCount
            {
                get
                {
                    return 2;
                }
                set
                {
                    // The count is fixed at 2; setting any other value throws.
                    if (value != 2) {
                        throw new NotSupportedException(u.ib(-1556849179));
                    }
                }
            }

            public int DeviceNumber
            {
                get
                {
                    return deviceNumber;
                }
                set
                {
                    deviceNumber = value;
                }
            }

            public bool AutoReconnect
            {
                get
                {
                    return autoReconnect;
                }
                set
                {
                    autoReconnect = value;
                }
            }
        }
    }
}
