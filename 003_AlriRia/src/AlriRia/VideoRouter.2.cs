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
                return akv.Type;
            }

            set
            {
                // The driver is rebuilt when the model changes, or when there is no driver yet, so
                // the first assignment always builds one even if the value equals the current
                // type.
                if (akv.Type != value || akw is null)
                {
                    akv.Type = value;
                    // A model missing from the list falls back to entry 0, so the limits read
                    // below always come from a valid list entry.
                    akv.IndexType = akv.List_Types.FindIndex(c => c.Type == akv.Type);
                    if (akv.IndexType < 0)
                        akv.IndexType = 0;
                    try
                    {
                        // The old driver is disconnected before it is dropped, so its serial port
                        // is released before a new driver may open the same port. Errors from that
                        // disconnect are ignored so the switch can still go ahead.
                        if (!(akw is null))
                        {
                            akw.__Disconect();
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    akw = null;
                    switch (akv.Type)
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
                                akw = new GBXPOINT_MSX8(akv.Type);
                                break;
                            }

                        case var case7 when case7 == EnumType.Elpro_TZ09:
                        case var case8 when case8 == EnumType.Elpro_TZ16:
                            {
                                akw = new Elpro_TZ09(akv.Type);
                                break;
                            }

                        case var case9 when case9 == EnumType.NULL:
                            {
                                akw = new NULL(akv.Type);
                                break;
                            }

                        case var case10 when case10 == EnumType.Savis_204R:
                            {
                                akw = new Savis_204R(akv.Type);
                                break;
                            }

                        case var case11 when case11 == EnumType.ELCA_MX44:
                        case var case12 when case12 == EnumType.ELCA_MX88:
                        case var case13 when case13 == EnumType.ELCA_MX1616:
                        case var case14 when case14 == EnumType.ELCA_MX2424:
                        case var case15 when case15 == EnumType.ELCA_MX3232:
                            {
                                akw = new ELCA_MX44(akv.Type);
                                break;
                            }

                        case var case16 when case16 == EnumType.BLACKMAGIC_VHM16:
                        case var case17 when case17 == EnumType.BLACKMAGIC_VHM12:
                        case var case18 when case18 == EnumType.BLACKMAGIC_VHM40:
                            {
                                akw = new BLACKMAGIC_VHM16(akv.Type);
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
                                akw = new KRAMER_VS(akv.Type);
                                break;
                            }

                        case var case27 when case27 == EnumType.IDATA_HDMI4x2:
                        case var case28 when case28 == EnumType.IDATA_HDMI4x4:
                            {
                                akw = new IDATA_HDMI4x2(akv.Type);
                                break;
                            }

                        case var case29 when case29 == EnumType.SIERRA_ASPEN1616:
                        case var case30 when case30 == EnumType.SIERRA_ASPEN3232:
                            {
                                akw = new SIERRA_ASPEN1616(akv.Type);
                                break;
                            }

                        case var case31 when case31 == EnumType.LEITCH_8x8:
                        case var case32 when case32 == EnumType.LEITCH_16x16:
                        case var case33 when case33 == EnumType.LEITCH_32x32:
                            {
                                akw = new LEITCH_8x8(akv.Type);
                                break;
                            }

                        case var case34 when case34 == EnumType.KANEX_PROHDMX42:
                            {
                                akw = new KANEX_PROHDMX42(akv.Type);
                                break;
                            }
                    }

                    // Handlers are attached before the limits are set. The limits then come from
                    // the model list, not from the driver's own defaults.
                    akw.__ErrorEvent += _ErrorEvent;
                    akw.__LogEvent += _LogEvent;
                    akw.__StatusEvent += _StatusEvent;
                    akw.__ExistOnlyAudioFollowVideo_Set(akv.List_Types[akv.IndexType].ExistOnlyAudioFollowVideo);
                    akw.__MaxPreset_Set(akv.List_Types[akv.IndexType].MaxPreset);
                    akw.__MaxInput_Set(akv.List_Types[akv.IndexType].MaxInput);
                    akw.__MaxOutput_Set(akv.List_Types[akv.IndexType].MaxOutput);
                    akw.__HasPreview_Set(akv.List_Types[akv.IndexType].HasPreview);
                    // A value above zero here makes the driver poll for status whenever its
                    // command queue is empty.
                    akw.__LastStatusWriteTime_Set(akv.LastUpdateTimeMilliseconds);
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
                    int t = akw.__MaxInput_Get();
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
                    int t = akw.__MaxOutput_Get();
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
                    int t = akv.List_Types[akv.IndexType].MaxPreset;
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
            return akv.List_Types.ToArray();
        }
        public void _WriteAudioFollowVideo(int Input, int Output)
        {
            akw.__WriteData(EnumWriteType.AudioFollowVideo, Input, Output);
        }
        public void _Preview(int Preview)
        {
            akw.__WriteData(EnumWriteType.Preview, Preview, 0);
        }
        public void _PresetSelect(int Preset)
        {
            akw.__WriteData(EnumWriteType.Preset, Preset, 0);
        }
        public void _WriteVideo(int Input, int Output)
        {
            akw.__WriteData(EnumWriteType.Video, Input, Output);
        }
        public bool _Open()
        {
            return akw.__Connect(_Port, _BaudRate, _WaitAfterWrite);
        }
        public void _WriteAudio(int Input, int Output)
        {
            akw.__WriteData(EnumWriteType.Audio, Input, Output);
        }
        public void _Close()
        {
            akw.__Disconect();
        }

        public void _TimerExecute()
        {
            akw.__TimerExecute();
        }

        private void _ErrorEvent(EnumError c, string l)
        {
            try
            {
                // Exceptions thrown by the host's handler are swallowed, so a faulty subscriber
                // cannot stop the driver's timer or serial callbacks.
                if (aku is object)
                {
                    aku(_Key, c, l);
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
                if (akt is object)
                {
                    akt(_Key, c);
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
                if (aks is object)
                {
                    aks(_Key, c);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public bool _IsOpen()
        {
            return akw.__IsOpen();
        }

        private sealed partial class Savis_204R : em
        {
            private eb varBlock;
            private ee var;
            private SerialPort varSerial;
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
                varBlock.List_Recive = new List<byte>();
                // The last-access time starts far in the past, so the first queued command is not
                // held back by the wait-after-write delay.
                var.RecordRealTimeLastAccess = DateTime.UtcNow.AddHours(-1000.0d);
                var.PortListenChars = new List<byte>();
                var.Is_Supported_Status = true;
                var.Type = c;
                var.Last_Reset_Timeout = DateTime.UtcNow.AddDays(-1000.0d);
                var.List = new List<ef>();
                varSerial = null;
                // Routing is indexed by output number starting at 1, so slot 0 is unused and the
                // array holds MaxOutput + 1 entries. It is resized when __MaxOutput_Set runs.
                var.List_OutputInput = new S_OutputInput[__MaxOutput_Get() + 1];
            }

            public event gg __StatusEvent;

            public event fg __ErrorEvent;

            public event gu __LogEvent;

            /// <summary>
            /// The finalizer closes the port and drops the queue and routing table if the owner
            /// never called __Disconect.
            /// </summary>
            ~Savis_204R()
            {
                __Disconect();

                try
                {
                    if (var.List is object)
                    {
                        var.List.Clear();
                        var.List = null;
                    }

                    if (varSerial is object)
                    {
                        varSerial.Dispose();
                        varSerial = null;
                    }
                }
                catch
                {
                }

                var.PortListenChars.Clear();
                var.PortListenChars = null;
                var.List_OutputInput = null;
                var.List_OutputInput = null;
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
                return var.MaxInput;
            }

            public void __MaxInput_Set(int c)
            {
                if (var.MaxInput != c)
                {
                    var.MaxInput = c;
                }

            }

            public int __MaxOutput_Get()
            {
                return var.MaxOutput;
            }

            public void __MaxOutput_Set(int c)
            {
                if (var.MaxOutput != c)
                {
                    var.MaxOutput = c;
                    S_OutputInput[] l = var.List_OutputInput;
                    // Existing routing survives a resize up to the new size. For example, going
                    // from 4 to 8 outputs creates 9 slots and copies the old 5, while going from 8
                    // to 4 keeps only slots 0 to 4.
                    var.List_OutputInput = new S_OutputInput[var.MaxOutput + 1];
                    if (l is object)
                    {
                        Array.Copy(l, var.List_OutputInput, Math.Min(var.MaxOutput + 1, l.Length));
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
                if (varSerial is object)
                {
                    try
                    {
                        varReturn = varSerial.IsOpen;
                    }
                    catch
                    {
                    }
                }

                return varReturn;
            }

            public bool __Connect(string PortName, int BaudRate, long WaitAfterWrite)
            {
                var.WaitAfterWrite = WaitAfterWrite;
                // The port name is compared without regard to case. The port is reopened only when
                // the name or the baud rate actually changes, and a changed wait time alone never
                // closes it.
                if (var.BaudRate != BaudRate || string.Compare(var.PortName, PortName, true) != 0)
                {
                    __Disconect();
                    var.BaudRate = BaudRate;
                    var.PortName = PortName;
                }

                if (!__IsOpen())
                {
                    // With no port name, nothing is opened and the method returns false without
                    // raising an error.
                    if (!string.IsNullOrEmpty(var.PortName))
                    {
                        try
                        {
                            varSerial = new SerialPort();
                            varSerial.DataReceived += OnDataReceived;
                            {
                                SerialPort withBlock2 = varSerial;
                                withBlock2.PortName = var.PortName;
                                withBlock2.BaudRate = var.BaudRate;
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
                            varSerial = null;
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
                        varSerial.Close();
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        varSerial.Dispose();
                    }
                    catch (Exception ex)
                    {
                    }

                    varSerial = null;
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
                    ef Record = default(ef);
                    Record.RecordType = ec.Command;
                    Record.WriteType = Type;
                    Record.Index1 = Index1;
                    Record.Index2 = Index2;
                    var.List.Add(Record);
                }
            }

            public void __TimerExecute()
            {
                ef TmpResult1 = default(ef);
                bool Test = false;
                try
                {
                    // An empty queue means the tick is spent on a status request, but only when
                    // status polling is enabled.
                    if (var.List.Count < 1)
                    {
                        if (__LastStatusWriteTime_Get() > 0L)
                        {
                            TmpResult1.RecordType = ec.Status;
                            Test = true;
                        }
                    }
                    else
                    {
                        // Se passou o tempo de residencia então libera
                        if (var.WaitAfterWrite == 0L || ElapsedMilliseconds(var.RecordRealTimeLastAccess) >= var.WaitAfterWrite)
                        {
                            // At most one command is taken per tick, in the order the commands
                            // were queued.
                            TmpResult1 = var.List[0];
                            var.List.RemoveAt(0);
                            Test = true;
                        }
                    }

                    if (Test == true)
                    {
                        switch (TmpResult1.RecordType)
                        {
                            case ec.Status:
                                {
                                    RequestStatus();
                                    break;
                                }

                            case ec.Command:
                                {
                                    SendRecord(TmpResult1);
                                    // After a command, any partial reply state is reset. The
                                    // timeout reference is set one hour back so the next timeout
                                    // check treats it as already expired.
                                    varBlock.ReceiveState = ed.None;
                                    var.Last_Reset_Timeout = DateTime.UtcNow.AddHours(-1.0d);
                                    break;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            private void SendRecord(ef Record)
            {
                bool Changed = false;
                byte[] Buffer;
                if (__IsOpen())
                {
                    // Preset records are taken off the queue but produce no bytes and no status
                    // change on this model.
                    if (Record.WriteType != EnumWriteType.Preset)
                    {
                        // The frame holds five bytes. The input number appears in both bytes 2 and
                        // 3, and the last byte is 68 plus twice the input. For example, input 3
                        // gives 3, 65, 3, 3, 74.
                        Buffer = new byte[5];
                        Buffer[0] = 3;
                        Buffer[1] = 65;
                        Buffer[2] = (byte)Record.Index1;
                        Buffer[3] = (byte)Record.Index1;
                        // The cast keeps only the low 8 bits. For input 94, 68 + 188 = 256, which
                        // becomes 0.
                        Buffer[4] = (byte)(68 + Record.Index1 * 2);
                        // Stale bytes are cleared before sending, so a later reply is not mixed
                        // with earlier data.
                        ClearReceiveBuffer();
                        SendBytes(Buffer, true);

                        // S_OutputInput is copied out here. Changes reach the table only when the
                        // copy is stored back below.
                        S_OutputInput Item = var.List_OutputInput[Record.Index2];
                        switch (Record.WriteType)
                        {
                            case EnumWriteType.Audio:
                                {
                                    if (Item.Audio != Record.Index1)
                                    {
                                        Item.Audio = Record.Index1;
                                        Changed = true;
                                    }

                                    break;
                                }

                            case EnumWriteType.Video:
                                {
                                    if (Item.Video != Record.Index1)
                                    {
                                        Item.Video = Record.Index1;
                                        Changed = true;
                                    }

                                    break;
                                }

                            case EnumWriteType.AudioFollowVideo:
                                {
                                    // Audio-follow-video sets both video and audio to the same
                                    // input. Either one differing counts as a change.
                                    if (Item.Video != Record.Index1)
                                    {
                                        Item.Video = Record.Index1;
                                        Changed = true;
                                    }

                                    if (Item.Audio != Record.Index1)
                                    {
                                        Item.Audio = Record.Index1;
                                        Changed = true;
                                    }

                                    break;
                                }
                        }

                        var.List_OutputInput[Record.Index2] = Item;
                        // The status event fires only when the stored routing really changed.
                        // Repeating a route that is already set stays silent.
                        if (Changed)
                        {
                            __StatusEvent?.Invoke(var.List_OutputInput);
                        }
                    }
                }
            }
        }
    }
}
