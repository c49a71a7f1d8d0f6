using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class TelnetDevice
        {
            internal readonly struct Request
            {
                private readonly RequestKind kind;
                private readonly int first;
                private readonly int second;
                public Request(RequestKind kind, int first, int second)
                {
                    this.kind = kind;
                    this.first = first;
                    this.second = second;
                }
                public Request(RequestKind kind)
                {
                    this.kind = kind;
                    // -1 marks a request that carries no arguments. default(Request)
                    // instead gives Status with both values 0.
                    first = -1;
                    second = -1;
                }
                public RequestKind GetKind()
                {
                    return kind;
                }
                public int GetFirst()
                {
                    return first;
                }
                public int GetSecond()
                {
                    return second;
                }
            }
            internal enum RequestKind
            {
                Status = 0,
                Write = 1,
            }
            /// <summary>
            /// Runs for the object's lifetime and never returns. When the queue is empty it either
            /// waits for the next request or, after the delay from StatusInterval,
            /// polls with a synthesized Status request. Each failure is logged, reported and handed
            /// to Close(), and the loop goes on.
            /// </summary>
            private async void RunLoop()
            {
                bool hasPending = false;
                for (; ; )
                {
                    Request pending;
                    bool received;
                    // Set by the previous pass, this makes the loop wait on the queue instead of
                    // polling. It is set when the delay is 0 or a request was rejected.
                    if (hasPending)
                    {
                        pending = await DataflowBlock.ReceiveAsync(requests);
                        received = true;
                    }
                    else
                    {
                        received = DataflowBlock.TryReceive(requests, out pending);
                    }
                    hasPending = false;
                    if (!received)
                    {
                        int delay = (int)StatusInterval;
                        if (delay == 0)
                        {
                            hasPending = true;
                        }
                        else
                        {
                            await Task.Delay(delay);
                            pending = new Request(RequestKind.Status);
                            received = true;
                        }
                    }
                    // When IsOpen() returns false the request is logged and
                    // discarded, not requeued, so a write arriving at that moment is lost.
                    if (received && !IsOpen())
                    {
                        received = false;
                        Log(string.Format(u.ib(-1556850073), pending.GetKind()));
                        hasPending = true;
                    }
                    try
                    {
                        if (received)
                        {
                            await HandleRequest(pending);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log(string.Format(u.ib(-1556850137), pending, ex.Message));
                        ErrorOccurred?.Invoke(EnumError.StatusNotReceived, ex.Message);
                        Close();
                    }
                }
            }
            private async Task RequestStatusAsync()
            {
                // Each read must follow its own write, because the reply to the first query is
                // read before the second query is sent.
                await telnet.WriteLineAsync(u.ib(-1556849703)).WithTimeout(ConnectTimeout);
                string receivedLine = await telnet.Reader.ReadLineAsync().WithTimeout(ConnectTimeout);
                await telnet.WriteLineAsync(u.ib(-1556849711)).WithTimeout(ConnectTimeout);
                string secondLine = await telnet.Reader.ReadLineAsync().WithTimeout(ConnectTimeout);
                VideoRouter.S_OutputInput first = ParseStatus(receivedLine);
                VideoRouter.S_OutputInput second = ParseStatus(secondLine);
                // A negative Video from ParseStatus means a reply could not be used. Both outputs are then
                // skipped and outputs keeps its previous values.
                if (first.Video < 0 || second.Video < 0)
                {
                    return;
                }
                if (first.Video != this.outputs[1].Video || second.Video != this.outputs[2].Video)
                {
                    Log(string.Format(u.ib(-1556849687), VideoRouter.DeviceTypeNamesCache[deviceType], first.Video, second.Video));
                    this.outputs[1] = first;
                    this.outputs[2] = second;
                    // Index 0 stays default because outputs are numbered from 1. A fresh array is
                    // queued so that later changes to outputs do not reach what was already queued.
                    VideoRouter.S_OutputInput[] outputs = new VideoRouter.S_OutputInput[3];
                    outputs[1] = first;
                    outputs[2] = second;
                    pendingStatus.Enqueue(outputs);
                }
            }
            private async Task WriteAsync(int index, int number)
            {
                // Index 1 gives 'A', 2 gives 'B' and 3 gives 'C'.
                char id = (char)('A' + index - 1);
                Log(string.Concat(u.ib(-1556849847), number.ToString(), u.ib(-1556849836), id.ToString(), u.ib(-1556849822), VideoRouter.DeviceTypeNamesCache[deviceType]));
                string command = string.Concat(id.ToString(), u.ib(-1556853249), number.ToString());
                await telnet.WriteLineAsync(command).WithTimeout(ConnectTimeout);
                // The reply is read and discarded so that it is not taken later as the answer to a
                // status query.
                await telnet.Reader.ReadLineAsync().WithTimeout(ConnectTimeout);
                int delay = sendInterval;
                if (delay > 0)
                {
                    await Task.Delay(delay);
                }
            }
        }
        private sealed partial class SerialRouter : IRouterDriver
        {
            private PollState pollState;

            private RouterState routerState;

            private SerialPort port;

            private StatusCallback outputChanged;

            private ErrorCallback errorHandler;

            private LogCallback responseHandler;

            private long pollDelay;

            private bool isPolling;

            private int presetCount;

            private bool isBusy;

            public SerialRouter(EnumType routerType)
            {
                pollState.PendingBytes = new List<byte>();
                // Starts an hour back, so the last write time reads as long past from the first
                // moment.
                routerState.LastWriteTime = DateTime.UtcNow.AddHours(-1.0);
                routerState.ReceiveBuffer = string.Empty;
                routerState.IsEnabled = true;
                routerState.RouterType = routerType;
                routerState.Stopwatch = new Stopwatch();
                routerState.Queue = new List<PendingWrite>();
                port = null;
                // InputLimit has not been set yet, so this array holds only slot 0 until
                // InputCount is assigned.
                routerState.Outputs = new S_OutputInput[InputCount + 1];
            }

            public void AddStatusHandler(StatusCallback handler)
            {
                StatusCallback current = outputChanged;
                StatusCallback previous;
                do
                {
                    previous = current;
                    StatusCallback combined = (StatusCallback)Delegate.Combine(previous, handler);
                    // The exchange succeeds only if no other thread changed the field since it was
                    // read, otherwise the loop retries with the newer value. Removing a handler
                    // that was never added leaves the list unchanged.
                    current = Interlocked.CompareExchange(ref outputChanged, combined, previous);
                }
                while ((object)current != previous);
            }

            public void RemoveStatusHandler(StatusCallback handler)
            {
                StatusCallback current = outputChanged;
                StatusCallback previous;
                do
                {
                    previous = current;
                    StatusCallback remaining = (StatusCallback)Delegate.Remove(previous, handler);
                    current = Interlocked.CompareExchange(ref outputChanged, remaining, previous);
                }
                while ((object)current != previous);
            }

            public void AddErrorHandler(ErrorCallback handler)
            {
                ErrorCallback current = errorHandler;
                ErrorCallback previous;
                do
                {
                    previous = current;
                    ErrorCallback combined = (ErrorCallback)Delegate.Combine(previous, handler);
                    current = Interlocked.CompareExchange(ref errorHandler, combined, previous);
                }
                while ((object)current != previous);
            }

            public void RemoveErrorHandler(ErrorCallback handler)
            {
                ErrorCallback current = errorHandler;
                ErrorCallback previous;
                do
                {
                    previous = current;
                    ErrorCallback remaining = (ErrorCallback)Delegate.Remove(previous, handler);
                    current = Interlocked.CompareExchange(ref errorHandler, remaining, previous);
                }
                while ((object)current != previous);
            }

            public void AddResponseHandler(LogCallback handler)
            {
                LogCallback current = responseHandler;
                LogCallback previous;
                do
                {
                    previous = current;
                    LogCallback combined = (LogCallback)Delegate.Combine(previous, handler);
                    current = Interlocked.CompareExchange(ref responseHandler, combined, previous);
                }
                while ((object)current != previous);
            }

            public void RemoveResponseHandler(LogCallback handler)
            {
                LogCallback current = responseHandler;
                LogCallback previous;
                do
                {
                    previous = current;
                    LogCallback remaining = (LogCallback)Delegate.Remove(previous, handler);
                    current = Interlocked.CompareExchange(ref responseHandler, remaining, previous);
                }
                while ((object)current != previous);
            }

            ~SerialRouter()
            {
                // ClosePort disposes only an open port. The Dispose below covers a port object
                // that exists but is closed.
                ClosePort();
                try
                {
                    if (routerState.Queue != null)
                    {
                        routerState.Queue.Clear();
                        routerState.Queue = null;
                    }
                    if (port != null)
                    {
                        port.Dispose();
                        port = null;
                    }
                }
                catch (Exception)
                {
                }
                routerState.ReceiveBuffer = string.Empty;
                routerState.Outputs = null;
                routerState.Outputs = null;
                routerState.Stopwatch.Reset();
                routerState.Stopwatch = null;
            }

            public long PollDelay
            {
                get
                {
                    return pollDelay;
                }
                set
                {
                    pollDelay = value;
                }
            }

            public bool IsPolling
            {
                get
                {
                    return isPolling;
                }
                set
                {
                    isPolling = value;
                }
            }

            public int OutputCount
            {
                get
                {
                    return routerState.OutputLimit;
                }
                set
                {
                    if (routerState.OutputLimit != value)
                    {
                        routerState.OutputLimit = value;
                    }
                }
            }

            public int InputCount
            {
                get
                {
                    return routerState.InputLimit;
                }
                set
                {
                    if (routerState.InputLimit != value)
                    {
                        routerState.InputLimit = value;
                        VideoRouter.S_OutputInput[] previous = routerState.Outputs;
                        // Slot 0 is unused, so N inputs need N + 1 entries. On a resize only the
                        // lower slots that fit are kept. For example, going from 8 to 4 copies 5
                        // of the 9 entries.
                        routerState.Outputs = new VideoRouter.S_OutputInput[routerState.InputLimit + 1];
                        if (previous != null)
                        {
                            Array.Copy(previous, routerState.Outputs, Math.Min(routerState.InputLimit + 1, previous.Length));
                        }
                    }
                }
            }

            public int PresetCount
            {
                get
                {
                    return presetCount;
                }
                set
                {
                    presetCount = value;
                }
            }

            public bool IsBusy
            {
                get
                {
                    return isBusy;
                }
                set
                {
                    isBusy = value;
                }
            }

            public bool IsPortOpen()
            {
                bool isOpen = false;
                if (port != null)
                {
                    // Any exception while reading the state is treated as closed.
                    try
                    {
                        isOpen = port.IsOpen;
                    }
                    catch (Exception)
                    { }
                }
                return isOpen;
            }
            public bool OpenPort(string portName, int baudRate, long interval)
            {
                routerState.WriteDelay = interval;
                // The port is reopened only when the baud rate or the port name changes, and names
                // are compared case-insensitively. Otherwise an already open port is kept. The
                // interval is stored either way.
                if (routerState.Retries != baudRate || string.Compare(routerState.PortName, portName, true) != 0)
                {
                    ClosePort();
                    routerState.Retries = baudRate;
                    routerState.PortName = portName;
                }
                // With an empty port name no open is tried, and the method returns false.
                if (!IsPortOpen() && !string.IsNullOrEmpty(routerState.PortName))
                {
                    try
                    {
                        port = new SerialPort();
                        port.DataReceived += new SerialDataReceivedEventHandler(OnDataReceived);
                        port.PortName = routerState.PortName;
                        port.BaudRate = routerState.Retries;
                        // The link runs at 8 data bits, no parity and one stop bit, with DTR and
                        // RTS raised.
                        port.Parity = Parity.None;
                        port.DataBits = 8;
                        port.StopBits = StopBits.One;
                        port.DtrEnable = true;
                        port.RtsEnable = true;
                        port.Open();
                    }
                    catch (Exception ex)
                    {
                        // Clearing the field makes IsPortOpen report false, so the return value
                        // matches the failure that was just reported.
                        port = null;
                        errorHandler?.Invoke(EnumError.Open, ex.Message);
                    }
                }
                bool isOpen = false;
                // The result is read back from the port rather than assumed, which also covers a
                // port that was already open.
                if (IsPortOpen())
                {
                    isOpen = true;
                }
                else
                    isOpen = false;
                return isOpen;
            }
            public void ClosePort()
            {
                // A port object that is not open is left as it is and stays referenced.
                if (IsPortOpen())
                {
                    try
                    {
                        port.Close();
                    }
                    catch (Exception)
                    {
                    }
                    // Close and Dispose are guarded separately, so a failing Close still leads to
                    // Dispose.
                    try
                    {
                        port.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    port = null;
                }
            }
            public void QueueWrite(EnumWriteType writeType, int value, int output)
            {
                bool isValid = false;
                PendingWrite pending;
                pending = default(PendingWrite);
                // A preset only needs 1..PresetCount, and output is ignored. With PresetCount 0 no
                // preset is accepted.
                if (writeType == EnumWriteType.Preset)
                {
                    if (value >= 1 && value <= PresetCount)
                    {
                        isValid = true;
                    }
                }
                else if (writeType != EnumWriteType.Preview)
                {
                    if (value >= 1 && value <= OutputCount && output >= 1 && output <= InputCount)
                    {
                        isValid = true;
                    }
                }
                if (isValid)
                {
                    pending.Kind = PendingKind.Write;
                    pending.WriteType = writeType;
                    pending.Value = value;
                    pending.Output = output;
                    routerState.Queue.Add(pending);
                }
            }
        }
    }
}
