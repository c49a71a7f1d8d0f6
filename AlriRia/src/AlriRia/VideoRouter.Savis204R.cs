/*
 * Drives a video router over a serial port. Callers queue route changes with __WriteData and call
 * __TimerExecute repeatedly. Each call either sends the oldest queued command once the write delay
 * since the last write has passed, or, when the queue is empty and a polling interval is set,
 * advances a status poll. RequestStatus is a state machine (Idle, Request, Wait) that sends a
 * query frame and searches the bytes gathered into settings.Received by OnDataReceived, on the
 * serial event thread, for a checksummed reply. Route state lives in settings.Routes, indexed by
 * output number, and __StatusEvent reports it whenever a sent command or a parsed reply changes
 * it. Open, write and missing-reply failures go to __ErrorEvent, and most other exceptions are
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using WelsaLio._TcpIp;
using System.Diagnostics;
using System.Text;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class Savis_204R : IRouterDriver
        {
            /// <summary>
            /// State of the status poll: the current step, when the query was sent, and the bytes
            /// gathered since then. It is a struct field, so its members are updated in place
            /// through this field.
            /// </summary>
            private StatusRequest statusRequest;
            /// <summary>
            /// All connection, queue and route state, held in one struct field whose members are
            /// assigned in place; a copy of it would not share these changes.
            /// </summary>
            private Settings settings;
            /// <summary>
            /// Null when no port has been opened, after a failed open, or after __Disconect; each
            /// port access first goes through __IsOpen.
            /// </summary>
            private SerialPort serialPort;
            /// <summary>
            /// Polling interval in milliseconds. A value of 0 or less turns status polling off.
            /// RequestStatus also uses it as the timeout for a reply.
            /// </summary>
            private long varLastStatusWriteTime;
            private bool varExistOnlyAudioFollowVideo;
            private int varMaxPreset;
            private bool varHasPreview;

            /// <summary>
            /// Sets the timestamps far in the past so that the first write is not held back by the
            /// write delay and the first status poll is due at once.
            /// </summary>
            public Savis_204R(EnumType c) : base()
            {
                statusRequest.Buffer = new List<byte>();
                settings.LastWrite = DateTime.UtcNow.AddHours(-1000.0d);
                settings.Received = new List<byte>();
                settings.Active = true;
                settings.Type = c;
                settings.LastStatus = DateTime.UtcNow.AddDays(-1000.0d);
                settings.Queue = new List<WriteCommand>();
                serialPort = null;
                // OutputCount still has its default of 0 here, so Routes starts with a single slot
                // until __MaxOutput_Set resizes it.
                settings.Routes = new S_OutputInput[__MaxOutput_Get() + 1];
            }

            public event StatusCallback __StatusEvent;

            public event ErrorCallback __ErrorEvent;

            public event LogCallback __LogEvent;

            /// <summary>
            /// The finalizer closes the port and then drops the queue and the port. Errors while
            /// clearing the queue or disposing the port are ignored.
            /// </summary>
            ~Savis_204R()
            {
                __Disconect();

                try
                {
                    if (settings.Queue is object)
                    {
                        settings.Queue.Clear();
                        settings.Queue = null;
                    }

                    if (serialPort is object)
                    {
                        serialPort.Dispose();
                        serialPort = null;
                    }
                }
                catch
                {
                }

                settings.Received.Clear();
                settings.Received = null;
                settings.Routes = null;
                settings.Routes = null;
            }

            public long __LastStatusWriteTime_Get()
            {
                return varLastStatusWriteTime;
            }

            public void __LastStatusWriteTime_Set(long c)
            {
                varLastStatusWriteTime = c;
            }

            public bool __ExistOnlyAudioFollowVideo_Get()
            {
                return varExistOnlyAudioFollowVideo;
            }

            public void __ExistOnlyAudioFollowVideo_Set(bool c)
            {
                varExistOnlyAudioFollowVideo = c;
            }

            public int __MaxInput_Get()
            {
                return settings.InputCount;
            }

            /// <summary>
            /// Only stores the count, which __WriteData and RequestStatus use as the upper bound
            /// for input numbers; existing routes are left as they are.
            /// </summary>
            public void __MaxInput_Set(int c)
            {
                if (settings.InputCount != c)
                {
                    settings.InputCount = c;
                }

            }

            public int __MaxOutput_Get()
            {
                return settings.OutputCount;
            }

            /// <summary>
            /// Routes has OutputCount + 1 slots so that it can be indexed directly by output
            /// numbers 1..OutputCount, with slot 0 unused.
            /// </summary>
            public void __MaxOutput_Set(int c)
            {
                if (settings.OutputCount != c)
                {
                    settings.OutputCount = c;
                    S_OutputInput[] l = settings.Routes;
                    settings.Routes = new S_OutputInput[settings.OutputCount + 1];
                    if (l is object)
                    {
                        // Keeps the existing routes across the resize. Going from 4 to 8 outputs
                        // copies all 5 old slots into the new 9; shrinking from 8 to 4 keeps only
                        // slots 0..4.
                        Array.Copy(l, settings.Routes, Math.Min(settings.OutputCount + 1, l.Length));
                    }
                }
            }

            public int __MaxPreset_Get()
            {
                return varMaxPreset;
            }

            public void __MaxPreset_Set(int c)
            {
                varMaxPreset = c;
            }

            public bool __HasPreview_Get()
            {
                return varHasPreview;
            }

            public void __HasPreview_Set(bool c)
            {
                varHasPreview = c;
            }

            /// <summary>
            /// Returns false when there is no port or when reading IsOpen throws, so callers can
            /// use it as the only guard before touching serialPort.
            /// </summary>
            public bool __IsOpen()
            {
                bool varReturn = false;
                if (serialPort is object)
                {
                    try
                    {
                        varReturn = serialPort.IsOpen;
                    }
                    catch
                    {
                    }
                }

                return varReturn;
            }

            /// <summary>
            /// Stores the write delay on every call. The port is reopened only when the port name
            /// (compared without regard to case) or the baud rate differs from the stored values,
            /// or when the port is not open. The return value is the open state after the attempt.
            /// </summary>
            public bool __Connect(string PortName, int BaudRate, long WaitAfterWrite)
            {
                settings.WriteDelay = WaitAfterWrite;
                if (settings.BaudRate != BaudRate || string.Compare(settings.PortName, PortName, true) != 0)
                {
                    __Disconect();
                    settings.BaudRate = BaudRate;
                    settings.PortName = PortName;
                }

                if (!__IsOpen())
                {
                    // With no stored port name nothing is opened, and the call returns false.
                    if (!string.IsNullOrEmpty(settings.PortName))
                    {
                        try
                        {
                            serialPort = new SerialPort();
                            // The handler is attached before Open so that no incoming bytes are
                            // missed.
                            serialPort.DataReceived += OnDataReceived;
                            {
                                SerialPort withBlock2 = serialPort;
                                withBlock2.PortName = settings.PortName;
                                withBlock2.BaudRate = settings.BaudRate;
                                // The line is set to 8 data bits, no parity and one stop bit, with
                                // DTR and RTS raised.
                                withBlock2.Parity = Parity.None;
                                withBlock2.DataBits = 8;
                                withBlock2.StopBits = StopBits.One;
                                withBlock2.DtrEnable = true;
                                withBlock2.RtsEnable = true;
                                withBlock2.Open();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed open leaves serialPort null, so __IsOpen stays false and
                            // the next __Connect tries again.
                            serialPort = null;
                            if (__ErrorEvent is object)
                            {
                                __ErrorEvent(EnumError.Open, ex.Message);
                            }
                        }
                    }
                }

                if (__IsOpen())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Acts only when the port reports open. Close and Dispose are tried separately, so a
            /// failing Close still lets Dispose run before the reference is dropped.
            /// </summary>
            public void __Disconect()
            {
                if (__IsOpen())
                {
                    try
                    {
                        serialPort.Close();
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        serialPort.Dispose();
                    }
                    catch (Exception ex)
                    {
                    }

                    serialPort = null;
                }
            }

            /// <summary>
            /// Only checks the indexes and queues a command; nothing is written here.
            /// __TimerExecute later sends it.
            /// </summary>
            public void __WriteData(EnumWriteType Type, int Index1, int Index2)
            {
                bool TestaInput = false;

                // Teste Index
                switch (Type)
                {
                    case EnumWriteType.Preset:
                        {
                            // Presets are numbered from 1 to __MaxPreset_Get(); anything else is
                            // dropped without a message.
                            if (Index1 < 1 || Index1 > __MaxPreset_Get())
                            {
                                return;
                            }

                            // Preset OK
                            TestaInput = true;
                            break;
                        }

                    // Preview requests leave TestaInput false, so nothing is queued for them.
                    case EnumWriteType.Preview:
                        {
                            break;
                        }

                    default:
                        {
                            // Audio, video and follow moves need an input from 1 to MaxInput and
                            // an output from 1 to MaxOutput, for example input 3 to output 2 on a
                            // router with 4 inputs and 2 outputs.
                            if (Index1 >= 1 && Index1 <= __MaxInput_Get() && Index2 >= 1 && Index2 <= __MaxOutput_Get())
                            {
                                TestaInput = true;
                            }
                            else
                            {
                                return;
                            }

                            break;
                        }
                }

                if (TestaInput)
                {
                    WriteCommand Record = default(WriteCommand);
                    Record.State = CommandKind.Command;
                    Record.Type = Type;
                    Record.Input = Index1;
                    Record.Output = Index2;
                    settings.Queue.Add(Record);
                }
            }

            /// <summary>
            /// Meant to be called regularly. Each call does at most one step: it sends one queued
            /// command or advances the status poll by one state. Exceptions thrown during the step
            /// are swallowed.
            /// </summary>
            public void __TimerExecute()
            {
                WriteCommand TmpResult1 = default(WriteCommand);
                bool Test = false;
                try
                {
                    // Polling runs only while the queue is empty, so queued commands always go
                    // before status requests.
                    if (settings.Queue.Count < 1)
                    {
                        if (__LastStatusWriteTime_Get() > 0L)
                        {
                            TmpResult1.State = CommandKind.Status;
                            Test = true;
                        }
                    }
                    else
                    {
                        // Se passou o tempo de residencia então libera
                        if (settings.WriteDelay == 0L || ElapsedMilliseconds(settings.LastWrite) >= settings.WriteDelay)
                        {
                            // The queue is first in, first out: the oldest command is taken and
                            // removed.
                            TmpResult1 = settings.Queue[0];
                            settings.Queue.RemoveAt(0);
                            Test = true;
                        }
                    }

                    if (Test == true)
                    {
                        switch (TmpResult1.State)
                        {
                            case CommandKind.Status:
                                {
                                    RequestStatus();
                                    break;
                                }

                            case CommandKind.Command:
                                {
                                    SendRecord(TmpResult1);
                                    // A command cancels any poll in progress. Moving LastStatus
                                    // back one hour makes the next poll due on the next
                                    // empty-queue call whenever the interval is one hour or less.
                                    statusRequest.Step = PollStep.Idle;
                                    settings.LastStatus = DateTime.UtcNow.AddHours(-1.0d);
                                    break;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Builds and writes a switch frame, then updates the cached route for Record.Output
            /// and raises __StatusEvent only if that route actually changed.
            /// </summary>
            private void SendRecord(WriteCommand Record)
            {
                bool Changed = false;
                byte[] Buffer;
                if (__IsOpen())
                {
                    if (Record.Type != EnumWriteType.Preset)
                    {
                        // Frame layout: 3, 65, input, input and a last byte equal to the sum of
                        // the first four bytes. For input 2 that gives 3, 65, 2, 2, 72.
                        Buffer = new byte[5];
                        Buffer[0] = 3;
                        Buffer[1] = 65;
                        Buffer[2] = (byte)Record.Input;
                        Buffer[3] = (byte)Record.Input;
                        Buffer[4] = (byte)(68 + Record.Input * 2);
                        // Pending serial input is read and thrown away before the frame is sent.
                        ReadExisting();
                        Send(Buffer, true);

                        // S_OutputInput is copied into Item, changed there and written back below.
                        // Without the write-back the change would be lost.
                        S_OutputInput Item = settings.Routes[Record.Output];
                        switch (Record.Type)
                        {
                            case EnumWriteType.Audio:
                                {
                                    if (Item.Audio != Record.Input)
                                    {
                                        Item.Audio = Record.Input;
                                        Changed = true;
                                    }

                                    break;
                                }

                            case EnumWriteType.Video:
                                {
                                    if (Item.Video != Record.Input)
                                    {
                                        Item.Video = Record.Input;
                                        Changed = true;
                                    }

                                    break;
                                }

                            // Audio follow video sets both the video and the audio of the output
                            // to the same input.
                            case EnumWriteType.AudioFollowVideo:
                                {
                                    if (Item.Video != Record.Input)
                                    {
                                        Item.Video = Record.Input;
                                        Changed = true;
                                    }

                                    if (Item.Audio != Record.Input)
                                    {
                                        Item.Audio = Record.Input;
                                        Changed = true;
                                    }

                                    break;
                                }
                        }

                        settings.Routes[Record.Output] = Item;
                        if (Changed)
                        {
                            __StatusEvent?.Invoke(settings.Routes);
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the poll state machine. Idle moves to Request when the interval has passed.
            /// Request sends the query once the write delay allows. Wait parses a reply or, after
            /// the interval passes without one, goes back to Request and reports StatusNotReceived.
            /// </summary>
            private void RequestStatus()
            {
                int index;

                byte[] data;

                int value;

                bool found = false;
                index = 0;
                data = new byte[0];
                int output;

                // Holds the two data bytes of a reply: video first, then audio.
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

                            // The query also waits out the write delay, so it never follows a
                            // command sooner than a queued command would.
                            if (settings.WriteDelay == 0 || ElapsedMilliseconds(settings.LastWrite) >= settings.WriteDelay)
                            {
                                // Stale bytes in the driver buffer, in Received and in the poll
                                // buffer are all discarded, so only data that arrives after this
                                // query is parsed.
                                ReadExisting();
                                lock (settings.Received) settings.Received.Clear();
                                statusRequest.Buffer.Clear();
                                // The query frame is 1, 66 and their sum, 67. It is sent with
                                // reportError false, so a failed write raises no error event and
                                // the poll still moves to Wait.
                                data = new byte[3]
                                {1, 66, 67};
                                Send(data, false);
                                statusRequest.Step = PollStep.Wait;
                                // Marks when the query was sent; the timeout branch below measures
                                // from this time.
                                statusRequest.RequestTime = DateTime.UtcNow;
                            }
                        }
                        if (statusRequest.Step == PollStep.Wait)
                        {

                            // A snapshot is taken under the lock, because OnDataReceived adds to
                            // this list from another thread.
                            lock (settings.Received) data = settings.Received.ToArray();
                            if (data.Length != 0)
                            {
                                statusRequest.Buffer.AddRange(data);
                            }
                            found = false;
                            // A reply frame is 5 bytes long, so no search is made until at least 5
                            // bytes have arrived.
                            if (statusRequest.Buffer.Count >= 5)
                            {
                                index = 0;
                                while (index <= statusRequest.Buffer.Count - 2)
                                {
                                    // A frame matches on 3 and 66, with four more bytes available,
                                    // and a fifth byte equal to the integer sum of the first four.
                                    // For example 3, 66, 2, 1, 72 matches because 3+66+2+1 = 72.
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
                                // With values holding two entries the loop runs only once, for
                                // output 1, taking video from the first data byte and audio from
                                // the second.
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
                                // A parsed reply ends the poll and restarts the interval from now,
                                // even when no route changed.
                                statusRequest.Step = PollStep.Idle;
                                settings.LastStatus = DateTime.UtcNow;
                            }
                            else if (ElapsedMilliseconds(statusRequest.RequestTime) >= __LastStatusWriteTime_Get())
                            {
                                // The timeout reuses the polling interval. Falling back to Request
                                // resends the query on a later call.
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
                    // reads settings.Received on the caller's thread, so both take the list's lock.
                    // Exceptions are swallowed so a read failure never escapes the event.
                    lock (settings.Received) settings.Received.AddRange(ReadBytes());
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Every successful write stamps LastWrite, which is the time both the command queue
            /// and the status query measure their write delay from.
            /// </summary>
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

            /// <summary>
            /// Returns an empty string when the port is closed or the read fails.
            /// </summary>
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

            /// <summary>
            /// Converts the pending text to bytes with the port's encoding, which needs serialPort
            /// to be set whenever there is text to convert.
            /// </summary>
            private byte[] ReadExisting(ref string text)
            {

                text = ReadExisting();

                byte[] data = ToBytes(text);
                return data;
            }

            /// <summary>
            /// Reads the number of bytes the port reports as waiting. It returns an empty array
            /// when the port is closed, nothing is waiting, or the read throws.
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

            /// <summary>
            /// Returns the raw bytes and also decodes them into text with the port's encoding.
            /// </summary>
            private byte[] ReadBytes(ref string text)
            {
                byte[] data = new byte[0];

                data = ReadBytes();
                text = ToText(data);
                return data;
            }

            /// <summary>
            /// Non-empty text uses serialPort.Encoding, so serialPort must not be null then.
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

            /// <summary>
            /// Non-empty data uses serialPort.Encoding, so serialPort must not be null then.
            /// </summary>
            private string ToText(byte[] data)
            {
                string text = string.Empty;
                if (data.Length != 0)
                {
                    text = serialPort.Encoding.GetString(data);
                }
                return text;
            }

            /// <summary>
            /// Measures against the current UTC time; every timestamp here is taken with
            /// DateTime.UtcNow.
            /// </summary>
            private long ElapsedMilliseconds(DateTime since)
            {

                DateTime start = since;

                long elapsed = ElapsedMilliseconds(start, DateTime.UtcNow);
                return elapsed;
            }

            /// <summary>
            /// Truncates to whole milliseconds and returns the absolute value, so a timestamp 5
            /// seconds in the future counts as 5000 elapsed. If the subtraction throws, the large
            /// starting value is returned, which counts as long elapsed.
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

                return Math.Abs(elapsed);
            }

            internal struct StatusRequest
            {
                /// <summary>
                /// Idle, Request or Wait; __TimerExecute forces it back to Idle after each command.
                /// </summary>
                public PollStep Step;

                public DateTime RequestTime;

                /// <summary>
                /// Bytes collected for the current query. RequestStatus searches it for a reply
                /// frame and clears it before each new query.
                /// </summary>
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

                /// <summary>
                /// Minimum time in milliseconds between writes, counted from LastWrite; 0 sends
                /// without waiting.
                /// </summary>
                public long WriteDelay;

                /// <summary>
                /// Filled by OnDataReceived on the serial event thread and read by RequestStatus;
                /// both lock on this list.
                /// </summary>
                public List<byte> Received;

                /// <summary>
                /// Commands waiting to be sent, in order. __WriteData adds to the end and
                /// __TimerExecute takes from the front.
                /// </summary>
                public List<WriteCommand> Queue;

                public bool Pending;

                public DateTime LastWrite;

                /// <summary>
                /// When the last successful status reply was parsed; polls are spaced from this
                /// time.
                /// </summary>
                public DateTime LastStatus;

                /// <summary>
                /// Cached routing, indexed by output number 1..OutputCount, with slot 0 unused;
                /// __StatusEvent passes the whole array.
                /// </summary>
                public S_OutputInput[] Routes;
            }
            /// <summary>
            /// One queued request. State tells __TimerExecute whether to send it as a command or to
            /// run a status poll.
            /// </summary>
            internal struct WriteCommand
            {
                public CommandKind State;

                public EnumWriteType Type;

                public int Input;

                public int Output;
            }

        }
    }
}
