using WelsaLio._TcpIp;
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
        private sealed partial class TcpRouterSession
        {
            /// <summary>
            /// Called repeatedly by the host. Runs as a state machine over the startup header, then
            /// the write queue, then status polling, and never throws because every stage swallows
            /// its own exceptions.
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
                // Until the startup block ends with a blank line, only the header is parsed and no
                // writes or polls are sent.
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
                                // The whole receive buffer is re-split on every call, so header
                                // lines seen earlier are parsed again until the header finishes.
                                lines = state.Received.Split(new string[1]
                                {
                                    state.NewLine
                                }, StringSplitOptions.None);
                                headerDone = false;
                                index = 0;
                                while (index <= lines.Length - 1 && !headerDone)
                                {
                                    line = lines[index];
                                    if (line == u.ib(-1556850459))
                                    {
                                        state.CurrentBlock = lines[index];
                                    }
                                    if (lines[index].ToLower().StartsWith(u.ib(-1556850546)))
                                    {
                                        // The prefix is nine characters long, so everything after
                                        // it is kept as the protocol version text.
                                        state.ProtocolVersion = lines[index].Substring(9);
                                    }
                                    if (lines[index].ToLower().StartsWith(u.ib(-1556850529)))
                                    {
                                        // Skips a sixteen-character prefix. Only the two accepted
                                        // answers mark the device present, and any other value
                                        // clears it.
                                        value = lines[index].Substring(16);
                                        string trimmed = value.Trim();
                                        if (trimmed == u.ib(-1556850519) || trimmed == u.ib(-1556850498))
                                        {
                                            state.DevicePresent = true;
                                        }
                                        else
                                        {
                                            state.DevicePresent = false;
                                        }
                                    }
                                    // A blank line ends the current block. Only the end of the
                                    // startup block finishes the header, and any other block keeps
                                    // header reading on.
                                    if (string.IsNullOrEmpty(lines[index]))
                                    {
                                        string block = state.CurrentBlock;
                                        if (block == u.ib(-1556850459))
                                        {
                                            state.ReadingHeader = false;
                                            state.CurrentBlock = string.Empty;
                                            if (state.DevicePresent)
                                            {
                                                // The header timer is reset only when a device was
                                                // reported. With no device it keeps running, so the
                                                // absent-device branch below can time out.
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
                    // When no complete header arrives within 30 s, the error is reported and the
                    // link is dropped. The timer is reset first so the error fires once per
                    // attempt.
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
                        // With an empty queue a status poll runs, but only when polling is
                        // switched on by an interval above zero.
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
                                // Only the head of the queue is processed, so writes go out
                                // strictly in the order they were queued.
                                command = state.Queue[0];
                            }
                            catch (Exception)
                            {
                            }
                            TcpRouterSession.CommandStage stage = command.Stage;
                            // An entry waiting for acknowledgement bypasses the write spacing so
                            // its reply can be checked on every call.
                            if (stage == TcpRouterSession.CommandStage.WaitAck)
                            {
                                ready = true;
                            }
                            else if (state.WaitAfterWrite == 0L || !state.WriteTimer.IsRunning || state.WriteTimer.ElapsedMilliseconds >= state.WaitAfterWrite)
                            {
                                // A new write goes out only after WaitAfterWrite ms since the last
                                // send. A value of 0 or a stopped timer lets it go at once.
                                state.WriteTimer.Reset();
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
                                // The command is a struct copy, so the new stage must be stored
                                // back into the queue or the write would be sent again.
                                command.Stage = TcpRouterSession.CommandStage.WaitAck;
                                try
                                {
                                    state.Queue[0] = command;
                                }
                                catch (Exception)
                                {
                                }
                                break;
                            case TcpRouterSession.CommandStage.WaitAck:
                                {
                                    ready = false;
                                    // Either of the two reply tokens, followed by a line break,
                                    // completes the write. Otherwise the entry is dropped once the
                                    // write spacing has elapsed, so a missing reply never blocks
                                    // the queue.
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
                                        // After each completed write the poll cycle starts over
                                        // and the status timer is reset, so the next poll waits a
                                        // full interval.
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
                    state.HeaderTimer.Reset();
                    errorRaised?.Invoke(EnumError.StatusNotReceived, string.Empty);
                    Close();
                }
            }

            /// <summary>
            /// Sends one queued write. Raw text is passed through as is; otherwise a routing block
            /// is built and the local routing table is updated optimistically before any reply
            /// arrives.
            /// </summary>
            private void WriteCommand(TcpRouterSession.Command command)
            {
                bool changed = false;
                if (IsConnected())
                {
                    string text = string.Empty;
                    if (string.IsNullOrEmpty(command.RawText))
                    {
                        text = u.ib(-1556850601) + state.NewLine;
                        string[] parts = new string[5];
                        parts[0] = text;
                        // The device counts ports from zero while this code counts from one. For
                        // example, output 3 from input 5 is sent as "2", the separator, then "4".
                        parts[1] = (command.Output - 1).ToString();
                        parts[2] = u.ib(-1556853249);
                        parts[3] = (command.Input - 1).ToString();
                        parts[4] = state.NewLine;
                        text = string.Concat(parts);
                        // The extra line break sends a blank line, which ends the block for the
                        // device.
                        text += state.NewLine;
                        Send(text, true);
                        // Routing is indexed by the 1-based output, so the array must hold at
                        // least MaxOutput + 1 entries.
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
                        // Listeners hear only about real changes, and a repeat of the current
                        // route raises no event.
                        if (changed)
                        {
                            valuesChanged?.Invoke(state.Routing);
                        }
                    }
                    else
                    {
                        text = command.RawText;
                        Send(text, true);
                    }
                }
            }

            /// <summary>
            /// Runs the poll cycle Idle → Send → WaitReply → Idle. It sends the routing block name
            /// with an empty body as a query and parses the output/input pairs from the reply.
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
                            if (!state.StatusTimer.IsRunning || state.StatusTimer.ElapsedMilliseconds >= Timeout)
                            {
                                receive.Step = TcpRouterSession.PollStep.Send;
                            }
                        }
                        if (receive.Step == TcpRouterSession.PollStep.Send && (state.WaitAfterWrite == 0L || !state.WriteTimer.IsRunning || state.WriteTimer.ElapsedMilliseconds >= state.WaitAfterWrite))
                        {
                            // The receive buffer is cleared before the query, so the reply parsed
                            // below cannot be mixed with earlier data.
                            state.Received = string.Empty;
                            receive.Buffer.Clear();
                            text = u.ib(-1556850601) + state.NewLine;
                            text = text + state.NewLine;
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
                                // Parsing waits for the acknowledgement token, then finds the
                                // block name and skips 21 characters past it to reach the pair
                                // list.
                                index = text.IndexOf(u.ib(-1556850613) + state.NewLine);
                                if (index >= 0)
                                {
                                    index = text.IndexOf(u.ib(-1556850601));
                                    if (index >= 0)
                                    {
                                        text = text.Substring(index + 21).Replace(state.NewLine, u.ib(-1556853249)).Trim()
                                            .Replace('\n', ' ');
                                        parts = text.Split(' ', StringSplitOptions.None);
                                        // A complete reply holds one "output input" pair per
                                        // output. Shorter replies are ignored until the timeout.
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
                                    // Each number is converted back to 1-based. A non-numeric
                                    // token throws here and abandons this reply without changing
                                    // any state.
                                    values.Add(Convert.ToInt32(parts[index]) + 1);
                                    index++;
                                }
                                output = 0;
                                index = 0;
                                while (index <= values.Count - 1)
                                {
                                    try
                                    {
                                        output = values[index];
                                        input = values[index + 1];
                                        // Inputs outside 1..MaxInput are stored as 0. An
                                        // out-of-range output throws and only that pair is
                                        // skipped.
                                        if (input < 1 || input > SourceCount)
                                        {
                                            input = 0;
                                        }
                                        if (state.Routing[output].Video != input)
                                        {
                                            state.Routing[output].Video = input;
                                            // The device reports a single route per output, so
                                            // audio is assumed to follow video.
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
                                state.StatusTimer.Restart();
                            }
                            else if (receive.Timer.ElapsedMilliseconds >= Timeout)
                            {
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
                    // The write spacing is measured from the last successful send, whether it was
                    // a write or a status query.
                    state.WriteTimer.Restart();
                    result = true;
                }
                catch (Exception ex)
                {
                    // Failures of status queries are not reported, so only failed route writes
                    // raise the Write error.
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
                    // Data only ever accumulates here. The buffer is cleared only when a status
                    // query is sent.
                    state.Received = state.Received + data.Value;
                }
                catch (Exception)
                {
                }
            }

            internal struct PollState
            {
                public PollStep Step;

                public Stopwatch Timer;

                public List<byte> Buffer;
            }

            internal struct DriverState
            {
                public int InputCount;

                public int OutputCount;

                public bool Enable;

                public EnumType Type;

                public string Address;

                public int Port;

                public long WaitAfterWrite;

                public string Received;

                public List<Command> Queue;

                public bool Busy;

                public bool DevicePresent;

                public bool ReadingHeader;

                public string CurrentBlock;

                public Stopwatch WriteTimer;

                public Stopwatch StatusTimer;

                public Stopwatch HeaderTimer;

                public S_OutputInput[] Routing;

                public string ProtocolVersion;

                public string NewLine;
            }

            /// <summary>
            /// Queue entry. It is a value type, so any change must be written back to its queue
            /// slot.
            /// </summary>
            internal struct Command
            {
                public CommandStage Stage;

                public EnumWriteType WriteType;

                public int Input;

                public int Output;

                public string RawText;
            }
        }

        public enum EnumType
        {
            GBXPOINT_MSX8,
            GBXPOINT_MSX4,
            Elpro_TZ09,
            Elpro_TZ16,
            Savis_204R,
            GBXPOINT_MSX16,
            GBXPOINT_MSX48,
            GBXPOINT_MSX64,
            GBXPOINT_MSX72,
            GBXPOINT_MSX32,
            ELCA_MX44,
            ELCA_MX88,
            ELCA_MX1616,
            ELCA_MX2424,
            ELCA_MX3232,
            BLACKMAGIC_VHM16,
            NULL,
            BLACKMAGIC_VHM12,
            KRAMER_VS1616A,
            BLACKMAGIC_VHM40,
            IDATA_HDMI4x2,
            SIERRA_ASPEN1616,
            SIERRA_ASPEN3232,
            LEITCH_8x8,
            LEITCH_16x16,
            LEITCH_32x32,
            KRAMER_VS1616A_PROTOCOL2000,
            KRAMER_VS88A,
            KRAMER_VS88A_PROTOCOL2000,
            KRAMER_VS81A,
            KRAMER_VS81A_PROTOCOL2000,
            IDATA_HDMI4x4,
            KRAMER_VS81H_PROTOCOL2000_SERIAL,
            KRAMER_VS81H_PROTOCOL2000,
            KANEX_PROHDMX42
        }

        public enum EnumPortType
        {
            Serial,
            TcpIp,
            Udp
        }

        public enum EnumWriteType
        {
            Video,
            Audio,
            AudioFollowVideo,
            Preset,
            Preview
        }

        public struct S_TypeList
        {
            public EnumType Type;

            public string Description;

            public int BaudRate;

            public long WaitAfterWrite;

            public int MaxInput;

            public int MaxOutput;

            public int MaxPreset;

            public bool ExistOnlyAudioFollowVideo;

            public EnumPortType PortType;

            public int PortDefault;

            public bool HasPreview;
        }

        private struct VideoRouterServices
        {
            public EnumType Type;

            public bool WriteLogFileEnabled;

            public long TimeoutReadStatus;

            public List<S_TypeList> TypeList;

            public int TypeSelected;
        }

        public enum EnumError
        {
            Open,
            Read,
            Write,
            StatusNotReceived, OpenSucceed, DevicePluggedOut, DeviceCommunicateError
        }

        /// <summary>
        /// Input currently routed to one output, with 0 meaning unknown or out of range.
        /// </summary>
        public struct S_OutputInput
        {
            public int Audio;

            public int Video;
        }

        public delegate void _evErrorEventHandler(string Key, EnumError Type, string Description);

        public delegate void _evLogEventHandler(string Key, string Description);

        public delegate void _evStatusEventHandler(string Key, S_OutputInput[] vVideoAudio);

        internal delegate void ErrorCallback(EnumError err, string Description);

        internal delegate void StatusCallback(S_OutputInput[] vVideoAudio);

        internal delegate void LogCallback(string _LogData);
    }
}
