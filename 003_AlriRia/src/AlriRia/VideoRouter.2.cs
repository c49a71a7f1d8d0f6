using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace AlriRia
{

    public partial class VideoRouter
    {

        public EnumType _Type
        {
            get
            {
                return nVRs.Type;
            }

            set
            {
                // The driver is rebuilt when the model changes, or when there is no driver yet, so
                // the first assignment always builds one even if the value equals the current
                // type.
                if (nVRs.Type != value || nVRm is null)
                {
                    nVRs.Type = value;
                    // A model missing from the list falls back to entry 0, so the limits read
                    // below always come from a valid list entry.
                    nVRs.TypeSelected = nVRs.TypeList.FindIndex(c => c.Type == nVRs.Type);
                    if (nVRs.TypeSelected < 0)
                        nVRs.TypeSelected = 0;
                    try
                    {
                        // The old driver is disconnected before it is dropped, so its serial port
                        // is released before a new driver may open the same port. Errors from that
                        // disconnect are ignored so the switch can still go ahead.
                        if (!(nVRm is null))
                        {
                            nVRm.__Disconect();
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    nVRm = null;
                    switch (nVRs.Type)
                    {
                        // Several models of one make share a driver class. The exact type is
                        // passed in so the class can tell the models apart.
                        case var @case when @case == EnumType.GBXPOINT_MSX8:
                        case var case1 when case1 == EnumType.GBXPOINT_MSX4:
                        case var case2 when case2 == EnumType.GBXPOINT_MSX16:
                        case var case3 when case3 == EnumType.GBXPOINT_MSX48:
                        case var case4 when case4 == EnumType.GBXPOINT_MSX64:
                        case var case5 when case5 == EnumType.GBXPOINT_MSX72:
                        case var case6 when case6 == EnumType.GBXPOINT_MSX32:
                            {
                                nVRm = new SerialPortConnection(nVRs.Type);
                                break;
                            }

                        case var case7 when case7 == EnumType.Elpro_TZ09:
                        case var case8 when case8 == EnumType.Elpro_TZ16:
                            {
                                nVRm = new RouterConnection(nVRs.Type);
                                break;
                            }

                        case var case9 when case9 == EnumType.NULL:
                            {
                                nVRm = new MatrixRouteChannel(nVRs.Type);
                                break;
                            }

                        case var case10 when case10 == EnumType.Savis_204R:
                            {
                                nVRm = new Savis_204R(nVRs.Type);
                                break;
                            }

                        case var case11 when case11 == EnumType.ELCA_MX44:
                        case var case12 when case12 == EnumType.ELCA_MX88:
                        case var case13 when case13 == EnumType.ELCA_MX1616:
                        case var case14 when case14 == EnumType.ELCA_MX2424:
                        case var case15 when case15 == EnumType.ELCA_MX3232:
                            {
                                nVRm = new QueuedSerialRouter(nVRs.Type);
                                break;
                            }

                        case var case16 when case16 == EnumType.BLACKMAGIC_VHM16:
                        case var case17 when case17 == EnumType.BLACKMAGIC_VHM12:
                        case var case18 when case18 == EnumType.BLACKMAGIC_VHM40:
                            {
                                nVRm = new TcpRouterSession(nVRs.Type);
                                break;
                            }

                        case var case19 when case19 == EnumType.KRAMER_VS1616A:
                        case var case20 when case20 == EnumType.KRAMER_VS1616A_PROTOCOL2000:
                        case var case21 when case21 == EnumType.KRAMER_VS88A:
                        case var case22 when case22 == EnumType.KRAMER_VS88A_PROTOCOL2000:
                        case var case23 when case23 == EnumType.KRAMER_VS81A:
                        case var case24 when case24 == EnumType.KRAMER_VS81A_PROTOCOL2000:
                        case var case25 when case25 == EnumType.KRAMER_VS81H_PROTOCOL2000_SERIAL:
                        case var case26 when case26 == EnumType.KRAMER_VS81H_PROTOCOL2000:
                            {
                                nVRm = new Protocol2000Switcher(nVRs.Type);
                                break;
                            }

                        case var case27 when case27 == EnumType.IDATA_HDMI4x2:
                        case var case28 when case28 == EnumType.IDATA_HDMI4x4:
                            {
                                nVRm = new SerialRouter(nVRs.Type);
                                break;
                            }

                        case var case29 when case29 == EnumType.SIERRA_ASPEN1616:
                        case var case30 when case30 == EnumType.SIERRA_ASPEN3232:
                            {
                                nVRm = new NetworkDevice(nVRs.Type);
                                break;
                            }

                        case var case31 when case31 == EnumType.LEITCH_8x8:
                        case var case32 when case32 == EnumType.LEITCH_16x16:
                        case var case33 when case33 == EnumType.LEITCH_32x32:
                            {
                                nVRm = new SerialStreamChannel(nVRs.Type);
                                break;
                            }

                        case var case34 when case34 == EnumType.KANEX_PROHDMX42:
                            {
                                nVRm = new TelnetDevice(nVRs.Type);
                                break;
                            }
                    }

                    // Handlers are attached before the limits are set. The limits then come from
                    // the model list, not from the driver's own defaults.
                    nVRm.__ErrorEvent += _ErrorEvent;
                    nVRm.__LogEvent += _LogEvent;
                    nVRm.__StatusEvent += _StatusEvent;
                    nVRm.__ExistOnlyAudioFollowVideo_Set(nVRs.TypeList[nVRs.TypeSelected].ExistOnlyAudioFollowVideo);
                    nVRm.__MaxPreset_Set(nVRs.TypeList[nVRs.TypeSelected].MaxPreset);
                    nVRm.__MaxInput_Set(nVRs.TypeList[nVRs.TypeSelected].MaxInput);
                    nVRm.__MaxOutput_Set(nVRs.TypeList[nVRs.TypeSelected].MaxOutput);
                    nVRm.__HasPreview_Set(nVRs.TypeList[nVRs.TypeSelected].HasPreview);
                    // A value above zero here makes the driver poll for status whenever its
                    // command queue is empty.
                    nVRm.__LastStatusWriteTime_Set(nVRs.TimeoutReadStatus);
                }
            }
        }

        public int _MaxInput
        {
            get
            {
                // If no driver exists or the call throws, the result is 0.
                int tt = 0;
                try
                {
                    int t = nVRm.__MaxInput_Get();
                    tt = t;
                }
                catch (Exception ex)
                {
                }

                return tt;
            }
        }

        public int _MaxOutput
        {
            get
            {
                int tt = 0;
                try
                {
                    int t = nVRm.__MaxOutput_Get();
                    tt = t;
                }
                catch (Exception ex)
                {
                }

                return tt;
            }
        }

        public int _MaxPreset
        {
            get
            {
                int tt = 0;
                try
                {
                    // This is read from the model list rather than the driver. An out-of-range
                    // index yields 0.
                    int t = nVRs.TypeList[nVRs.TypeSelected].MaxPreset;
                    tt = t;
                }
                catch (Exception ex)
                {
                }

                return tt;

            }
        }

        public S_TypeList[] _List_Devices()
        {
            return nVRs.TypeList.ToArray();
        }
        public void _WriteAudioFollowVideo(int Input, int Output)
        {
            nVRm.__WriteData(EnumWriteType.AudioFollowVideo, Input, Output);
        }
        public void _Preview(int Preview)
        {
            nVRm.__WriteData(EnumWriteType.Preview, Preview, 0);
        }
        public void _PresetSelect(int Preset)
        {
            nVRm.__WriteData(EnumWriteType.Preset, Preset, 0);
        }
        public void _WriteVideo(int Input, int Output)
        {
            nVRm.__WriteData(EnumWriteType.Video, Input, Output);
        }
        public bool _Open()
        {
            return nVRm.__Connect(_Port, _BaudRate, _WaitAfterWrite);
        }
        public void _WriteAudio(int Input, int Output)
        {
            nVRm.__WriteData(EnumWriteType.Audio, Input, Output);
        }
        public void _Close()
        {
            nVRm.__Disconect();
        }

        public void _TimerExecute()
        {
            nVRm.__TimerExecute();
        }

        private void _ErrorEvent(EnumError c, string l)
        {
            try
            {
                // Exceptions thrown by the host's handler are swallowed, so a faulty subscriber
                // cannot stop the driver's timer or serial callbacks.
                if (_evErrorEvent is object)
                {
                    _evErrorEvent(_Key, c, l);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void _LogEvent(string c)
        {
            try
            {
                if (_evLogEvent is object)
                {
                    _evLogEvent(_Key, c);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void _StatusEvent(S_OutputInput[] c)
        {
            try
            {
                if (_evStatusEvent is object)
                {
                    _evStatusEvent(_Key, c);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public bool _IsOpen()
        {
            return nVRm.__IsOpen();
        }

        private sealed partial class Savis_204R : IRouterDriver
        {
            private StatusRequest statusRequest;
            private Settings settings;
            private SerialPort serialPort;
            private long varLastStatusWriteTime;
            private bool varExistOnlyAudioFollowVideo;
            private int varMaxPreset;
            private bool varHasPreview;

            /// <summary>
            /// Driver for the Savis 204R. Commands are queued by __WriteData and sent one per timer
            /// tick by __TimerExecute.
            /// </summary>
            public Savis_204R(EnumType c) : base()
            {
                statusRequest.Buffer = new List<byte>();
                // The last-access time starts far in the past, so the first queued command is not
                // held back by the wait-after-write delay.
                settings.LastWrite = DateTime.UtcNow.AddHours(-1000.0d);
                settings.Received = new List<byte>();
                settings.Active = true;
                settings.Type = c;
                settings.LastStatus = DateTime.UtcNow.AddDays(-1000.0d);
                settings.Queue = new List<WriteCommand>();
                serialPort = null;
                // Routing is indexed by output number starting at 1, so slot 0 is unused and the
                // array holds MaxOutput + 1 entries. It is resized when __MaxOutput_Set runs.
                settings.Routes = new S_OutputInput[__MaxOutput_Get() + 1];
            }

            public event StatusCallback __StatusEvent;

            public event ErrorCallback __ErrorEvent;

            public event LogCallback __LogEvent;

            /// <summary>
            /// The finalizer closes the port and drops the queue and routing table if the owner
            /// never called __Disconect.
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

            public void __MaxOutput_Set(int c)
            {
                if (settings.OutputCount != c)
                {
                    settings.OutputCount = c;
                    S_OutputInput[] l = settings.Routes;
                    // Existing routing survives a resize up to the new size. For example, going
                    // from 4 to 8 outputs creates 9 slots and copies the old 5, while going from 8
                    // to 4 keeps only slots 0 to 4.
                    settings.Routes = new S_OutputInput[settings.OutputCount + 1];
                    if (l is object)
                    {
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

            public bool __Connect(string PortName, int BaudRate, long WaitAfterWrite)
            {
                settings.WriteDelay = WaitAfterWrite;
                // The port name is compared without regard to case. The port is reopened only when
                // the name or the baud rate actually changes, and a changed wait time alone never
                // closes it.
                if (settings.BaudRate != BaudRate || string.Compare(settings.PortName, PortName, true) != 0)
                {
                    __Disconect();
                    settings.BaudRate = BaudRate;
                    settings.PortName = PortName;
                }

                if (!__IsOpen())
                {
                    // With no port name, nothing is opened and the method returns false without
                    // raising an error.
                    if (!string.IsNullOrEmpty(settings.PortName))
                    {
                        try
                        {
                            serialPort = new SerialPort();
                            serialPort.DataReceived += OnDataReceived;
                            {
                                SerialPort withBlock2 = serialPort;
                                withBlock2.PortName = settings.PortName;
                                withBlock2.BaudRate = settings.BaudRate;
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
                            // A failed open leaves no port object behind, so __IsOpen reports
                            // false. The host learns the cause through an Open error.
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

            public void __Disconect()
            {
                // Closing and disposing run only while the port is open. A port that is already
                // closed keeps its object.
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

            public void __WriteData(EnumWriteType Type, int Index1, int Index2)
            {
                // A request is queued only when this is set. Out-of-range indexes are dropped
                // silently, without raising an error.
                bool TestaInput = false;

                // Teste Index
                switch (Type)
                {
                    case EnumWriteType.Preset:
                        {
                            // Presets are numbered from 1 to MaxPreset. With MaxPreset at 0, every
                            // preset request is dropped.
                            if (Index1 < 1 || Index1 > __MaxPreset_Get())
                            {
                                return;
                            }

                            // Preset OK
                            TestaInput = true;
                            break;
                        }

                    // Preview requests never reach the queue on this model.
                    case EnumWriteType.Preview:
                        {
                            break;
                        }

                    default:
                        {
                            // Video, audio and audio-follow-video requests need both input and
                            // output in the range 1 to the maximum. An output of 0 is rejected
                            // because slot 0 is unused.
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

            public void __TimerExecute()
            {
                WriteCommand TmpResult1 = default(WriteCommand);
                bool Test = false;
                try
                {
                    // An empty queue means the tick is spent on a status request, but only when
                    // status polling is enabled.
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
                            // At most one command is taken per tick, in the order the commands
                            // were queued.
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
                                    // After a command, any partial reply state is reset. The
                                    // timeout reference is set one hour back so the next timeout
                                    // check treats it as already expired.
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

            private void SendRecord(WriteCommand Record)
            {
                bool Changed = false;
                byte[] Buffer;
                if (__IsOpen())
                {
                    // Preset records are taken off the queue but produce no bytes and no status
                    // change on this model.
                    if (Record.Type != EnumWriteType.Preset)
                    {
                        // The frame holds five bytes. The input number appears in both bytes 2 and
                        // 3, and the last byte is 68 plus twice the input. For example, input 3
                        // gives 3, 65, 3, 3, 74.
                        Buffer = new byte[5];
                        Buffer[0] = 3;
                        Buffer[1] = 65;
                        Buffer[2] = (byte)Record.Input;
                        Buffer[3] = (byte)Record.Input;
                        // The cast keeps only the low 8 bits. For input 94, 68 + 188 = 256, which
                        // becomes 0.
                        Buffer[4] = (byte)(68 + Record.Input * 2);
                        // Stale bytes are cleared before sending, so a later reply is not mixed
                        // with earlier data.
                        ReadExisting();
                        Send(Buffer, true);

                        // S_OutputInput is copied out here. Changes reach the table only when the
                        // copy is stored back below.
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

                            case EnumWriteType.AudioFollowVideo:
                                {
                                    // Audio-follow-video sets both video and audio to the same
                                    // input. Either one differing counts as a change.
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
                        // The status event fires only when the stored routing really changed.
                        // Repeating a route that is already set stays silent.
                        if (Changed)
                        {
                            __StatusEvent?.Invoke(settings.Routes);
                        }
                    }
                }
            }
        }
    }
}
