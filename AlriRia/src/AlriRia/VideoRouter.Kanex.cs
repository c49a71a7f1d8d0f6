/*
 * TelnetDevice drives a router with 4 inputs and 2 outputs over a line-based telnet connection.
 * Open parses the address and connects. Write, the StatusInterval setter and a delayed post from
 * Open put Request values into the requests buffer. RunLoop, started by the constructor, is the
 * buffer's only consumer, so the connection serves one request at a time. A status poll reads both
 * outputs, and only when either has changed is a copy queued in pendingStatus; RaiseStatus, run on
 * each host tick, takes one entry and raises StatusChanged. A failed request is logged, reported
 * through ErrorOccurred and closes the connection, after which requests are discarded until Open
 * connects again.
 */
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
using System.Linq;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class TelnetDevice : IRouterDriver
        {
            /// <summary>
            /// Used only to look up the device name that log messages show.
            /// </summary>
            private readonly VideoRouter.EnumType deviceType;

            /// <summary>
            /// Last routing read from the device; indexes 1 and 2 are the two outputs.
            /// RequestStatusAsync compares new replies against these entries.
            /// </summary>
            private readonly S_OutputInput[] outputs;

            /// <summary>
            /// Pause in ms after each write, taken from Open's third argument and clamped to at
            /// least 0.
            /// </summary>
            private int sendInterval;

            /// <summary>
            /// The address string of the last Open. When a different one arrives, the current
            /// connection is closed first.
            /// </summary>
            private string address;

            /// <summary>
            /// Null means closed, and IsOpen tests nothing else. Connect sets it and Close clears
            /// it, while RunLoop reads it from another thread.
            /// </summary>
            private TelnetWrapper telnet;

            /// <summary>
            /// Milliseconds between status polls; 0 turns polling off.
            /// </summary>
            private long statusInterval;

            private int inputCount;

            private int deviceNumber;

            private bool autoReconnect;

            /// <summary>
            /// Raised only inside RaiseStatus, so handlers run on the thread that calls it.
            /// </summary>
            public event StatusCallback StatusChanged;

            /// <summary>
            /// Raised from RunLoop with StatusNotReceived for any failed request, writes included.
            /// </summary>
            public event ErrorCallback ErrorOccurred;

            public event LogCallback MessageLogged;

            /// <summary>
            /// Bounds the connect attempt and each single read or write of a status poll or a write
            /// command.
            /// </summary>
            private readonly TimeSpan ConnectTimeout = TimeSpan.FromMilliseconds(10000.0);

            /// <summary>
            /// Applied to each status reply; a named group in the pattern supplies the input
            /// number.
            /// </summary>
            private static Regex StatusRegex = new Regex(u.ib(-1556849801));

            private static Regex ReplyRegex = new Regex(u.ib(-1556849880));

            /// <summary>
            /// Producer–consumer queue between Write, the StatusInterval setter and Open on one
            /// side and RunLoop on the other.
            /// </summary>
            private readonly BufferBlock<Request> requests = new BufferBlock<Request>();

            /// <summary>
            /// Status snapshots waiting for RaiseStatus. The loop enqueues them and the tick
            /// dequeues them, so each side uses its own thread.
            /// </summary>
            private readonly ConcurrentQueue<S_OutputInput[]> pendingStatus = new ConcurrentQueue<S_OutputInput[]>();

            public TelnetDevice(VideoRouter.EnumType type)
            {
                deviceType = type;
                outputs = new S_OutputInput[3];
                // RunLoop is async void, so StartNew's task completes at the loop's first await.
                // Forget only discards that task; the loop itself keeps running.
                Task.Factory.StartNew(RunLoop)
                    .Forget();
            }

            /// <summary>
            /// Any kind other than Status and Write completes immediately without touching the
            /// connection.
            /// </summary>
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

            /// <summary>
            /// The port comes before the colon and the IP address after it, so "23:" followed by an
            /// address gives port 23. A colon at index 0 or no colon at all fails, as does an
            /// unparsable part.
            /// </summary>
            private bool TryParseAddress(string text, out IPAddress ip, out int port)
            {
                ip = null;
                port = 0;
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

            /// <summary>
            /// A reply the pattern does not match, or a group that is not a number, yields input 0.
            /// Video and audio get the same value.
            /// </summary>
            private S_OutputInput ParseStatus(string text)
            {
                Match match = StatusRegex.Match(text);
                int input = 0;
                if (match.Success) {
                    int.TryParse(match.Groups[u.ib(-1556849454)].Value, out input);
                }

                S_OutputInput result = default(S_OutputInput);
                result.Video = input;
                result.Audio = input;
                return result;
            }

            /// <summary>
            /// Connects with ConnectTimeout. On any exception it logs the cause, leaves the driver
            /// closed and returns false.
            /// </summary>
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
                    // buffered so the first reply read belongs to the first request. A link closed
                    // before that fails the attempt.
                    do {
                        line = connection.Reader.ReadLine() ?? throw new System.IO.EndOfStreamException();
                    }
                    while (string.IsNullOrEmpty(line));
                    connection.Reader.DiscardBufferedData();
                    Log(u.ib(-1556849586));
                    // The field is set only after the greeting has been read and the buffer
                    // drained. RunLoop can then treat IsOpen as meaning the connection is ready
                    // for a request.
                    Volatile.Write(ref telnet, connection);
                    return true;
                }
                catch (Exception ex) {
                    telnet = null;
                    Log(string.Format(u.ib(-1556849577), ip.ToString(), port, ex.Message));
                }

                return false;
            }

            /// <summary>
            /// Handler exceptions are swallowed, so a faulty log handler cannot stop RunLoop or
            /// abort a connect.
            /// </summary>
            private void Log(string message)
            {
                try {
                    MessageLogged?.Invoke(message);
                }
                catch (Exception) {
                }
            }

            /// <summary>
            /// Always reads true. Setting true is accepted and ignored, and setting false throws.
            /// </summary>
            public bool StatusSupported
            {
                get
                {
                    return true;
                }
                set
                {
                    if (!value) {
                        throw new NotSupportedException(u.ib(-1556849655));
                    }
                }
            }

            /// <summary>
            /// baudRate is not used. Calling again with the same address while connected returns
            /// true without reconnecting.
            /// </summary>
            public bool Open(string address, int baudRate, long interval)
            {
                // The long is cast to int before clamping, so for example 3000000000 wraps to a
                // negative value and becomes 0.
                sendInterval = Math.Max((int)interval, 0);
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
                int delay = (int)StatusInterval;
                // The first poll after connecting waits at least one second. For example, a
                // StatusInterval of 200 still posts the first status request after 1000 ms.
                if (connected && delay > 0) {
                    delay = Math.Max(delay, 1000);
                    Task.Delay(delay).ContinueWith(delegate(Task task)
                    {
                        requests.Post(new Request(RequestKind.Status, -1, -1));
                    });
                }

                return connected;
            }

            /// <summary>
            /// Takes at most one snapshot per call; handler exceptions are swallowed, and that
            /// snapshot is not retried.
            /// </summary>
            public void RaiseStatus()
            {
                S_OutputInput[] status;
                if (pendingStatus.TryDequeue(out status)) {
                    try {
                        StatusChanged?.Invoke(status);
                    }
                    catch (Exception) {
                    }
                }
            }

            /// <summary>
            /// writeType is not used. Inputs must be 1 to 4 and outputs 1 to 2, and a value out of
            /// range throws here before anything is queued.
            /// </summary>
            public void Write(VideoRouter.EnumWriteType writeType, int input, int output)
            {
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

            /// <summary>
            /// Disposal is not awaited. Clearing the field right away makes IsOpen false, so
            /// RunLoop discards new requests.
            /// </summary>
            public void Close()
            {
                WelsaLio.Extensions.DisposableExtensions.DisposeAndForget(telnet);
                telnet = null;
            }

            public bool IsOpen()
            {
                return telnet != null;
            }

            /// <summary>
            /// Negative values throw. Only a change from 0 to a nonzero value posts an immediate
            /// poll: 0 to 500 posts one, while 500 to 1000 posts none and takes effect at RunLoop's
            /// next idle wait.
            /// </summary>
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
                    if (value != 0 && previous == 0) {
                        requests.Post(new Request(RequestKind.Status, -1, -1));
                    }
                }
            }

            /// <summary>
            /// Only 4 is accepted, and the setter stores nothing.
            /// </summary>
            public int InputCount
            {
                get
                {
                    return inputCount;
                }
                set
                {
                    if (value != 4) {
                        throw new NotSupportedException(u.ib(-1556849206));
                    }
                }
            }

            /// <summary>
            /// Fixed at 2; any other value throws NotSupportedException.
            /// </summary>
            public int OutputCount
            {
                get
                {
                    return 2;
                }
                set
                {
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

            /// <summary>
            /// Immutable request passed through the buffer. Write requests carry input and output,
            /// while status requests carry -1 in both.
            /// </summary>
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
                // When true, the next pass waits until something is posted instead of checking
                // without waiting. It is set when polling is off or a request was discarded on a
                // closed connection, so the loop does not spin. After such a discard, polling
                // resumes only once a request is posted, such as the one Open posts after
                // connecting.
                bool hasPending = false;
                for (; ; )
                {
                    Request pending;
                    bool received;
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
                        // StatusInterval is read again on every idle pass, so a change applies to
                        // the next wait. The delay is not cut short by new posts: a write posted
                        // during a 500 ms wait runs after the poll that ends it.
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
                    // Covers WithTimeout expiries and connection errors. Closing makes the
                    // following requests be discarded until Open reconnects.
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
            /// <summary>
            /// Two query–reply exchanges, one per output. Each send and read is bounded by
            /// ConnectTimeout, and a timeout or I/O failure propagates to RunLoop.
            /// </summary>
            private async Task RequestStatusAsync()
            {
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
                // Only Video is compared, because ParseStatus gives Audio the same value.
                // Unchanged routing queues nothing, so RaiseStatus has nothing to raise.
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
            /// <summary>
            /// index is the input number and becomes a letter: 1 gives 'A' and 4 gives 'D'. Input 2
            /// to output 1 thus sends "B", the fixed separator text and "1".
            /// </summary>
            private async Task WriteAsync(int index, int number)
            {
                char id = (char)('A' + index - 1);
                Log(string.Concat(u.ib(-1556849847), number.ToString(), u.ib(-1556849836), id.ToString(), u.ib(-1556849822), VideoRouter.DeviceTypeNamesCache[deviceType]));
                string command = string.Concat(id.ToString(), u.ib(-1556853249), number.ToString());
                await telnet.WriteLineAsync(command).WithTimeout(ConnectTimeout);
                // The reply is read and dropped, so it cannot be mistaken for a status reply on
                // the next poll.
                await telnet.Reader.ReadLineAsync().WithTimeout(ConnectTimeout);
                int delay = sendInterval;
                // The pause holds RunLoop before it takes the next request. With sendInterval 200,
                // two writes in a row start at least 200 ms apart after the first reply.
                if (delay > 0)
                {
                    await Task.Delay(delay);
                }
            }
        }
    }
}
