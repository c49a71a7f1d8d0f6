/*
 * Picks a concrete driver object for the selected device type, configures it from the matching
 * TypeList entry and forwards the public router operations to it. Setting _Type disconnects and
 * drops any current driver, builds a new one for the type and subscribes to its error, log and
 * status events. It then pushes the input, output, preset, preview and audio-follow-video limits
 * into the new driver. The open, close, write, timer and state methods call nVRm without a null
 * check, so _Type has to have been set before any of them is used. Driver events come back through
 * private relay handlers that add _Key before raising the outward events.
 */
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
                // The rebuild runs when the type changes, or when no driver exists yet, so the
                // first assignment always creates one. Assigning the same type again while a
                // driver exists does nothing.
                if (nVRs.Type != value || nVRm is null)
                {
                    nVRs.Type = value;
                    // FindIndex returns the first TypeList entry with this Type, or -1 if none
                    // matches. Falling back to 0 keeps the TypeList[TypeSelected] reads below in
                    // range, provided the list is not empty.
                    nVRs.TypeSelected = nVRs.TypeList.FindIndex(c => c.Type == nVRs.Type);
                    if (nVRs.TypeSelected < 0)
                        nVRs.TypeSelected = 0;
                    // The old driver is disconnected before the reference is cleared. An exception
                    // from that disconnect is swallowed so the change of type still completes.
                    try
                    {
                        if (!(nVRm is null))
                        {
                            nVRm.__Disconect();
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    nVRm = null;
                    // Each case group selects one driver class and hands the exact type value to
                    // its constructor. Several models can therefore share one class.
                    switch (nVRs.Type)
                    {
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

                    // The relay handlers below receive the driver's events and re-raise them with
                    // _Key, so listeners can tell which router spoke.
                    nVRm.__ErrorEvent += _ErrorEvent;
                    nVRm.__LogEvent += _LogEvent;
                    nVRm.__StatusEvent += _StatusEvent;
                    // All limits come from the TypeList entry chosen above, so they are applied
                    // only after the driver exists. TimeoutReadStatus is the value handed to
                    // __LastStatusWriteTime_Set.
                    nVRm.__ExistOnlyAudioFollowVideo_Set(nVRs.TypeList[nVRs.TypeSelected].ExistOnlyAudioFollowVideo);
                    nVRm.__MaxPreset_Set(nVRs.TypeList[nVRs.TypeSelected].MaxPreset);
                    nVRm.__MaxInput_Set(nVRs.TypeList[nVRs.TypeSelected].MaxInput);
                    nVRm.__MaxOutput_Set(nVRs.TypeList[nVRs.TypeSelected].MaxOutput);
                    nVRm.__HasPreview_Set(nVRs.TypeList[nVRs.TypeSelected].HasPreview);
                    nVRm.__LastStatusWriteTime_Set(nVRs.TimeoutReadStatus);
                }
            }
        }

        /// <summary>
        /// Returns the driver's input count. If nVRm is null or the call throws, the exception is
        /// swallowed and 0 is returned, so callers see 0 rather than an error.
        /// </summary>
        public int _MaxInput
        {
            get
            {
                int result = 0;
                try
                {
                    result = nVRm.__MaxInput_Get();
                }
                catch (Exception ex)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// Same pattern as _MaxInput: it returns the driver's output count, or 0 when the driver is
        /// missing or throws.
        /// </summary>
        public int _MaxOutput
        {
            get
            {
                int result = 0;
                try
                {
                    result = nVRm.__MaxOutput_Get();
                }
                catch (Exception ex)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// Unlike the two properties above, this reads the preset count from the selected TypeList
        /// entry, not from the driver. An out-of-range index yields 0.
        /// </summary>
        public int _MaxPreset
        {
            get
            {
                int result = 0;
                try
                {
                    result = nVRs.TypeList[nVRs.TypeSelected].MaxPreset;
                }
                catch (Exception ex)
                {
                }

                return result;

            }
        }

        /// <summary>
        /// ToArray builds a new array, so later additions to TypeList do not show up in an array
        /// already returned.
        /// </summary>
        public S_TypeList[] _List_Devices()
        {
            return nVRs.TypeList.ToArray();
        }
        /// <summary>
        /// Each write helper maps to one __WriteData call tagged with an EnumWriteType. Preview and
        /// preset calls pass 0 as the second number because they have no output.
        /// </summary>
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
        /// <summary>
        /// Connects with the router's stored _Port, _BaudRate and _WaitAfterWrite and returns the
        /// driver's success flag unchanged.
        /// </summary>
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

        /// <summary>
        /// Passes one periodic tick to the driver. Queued writes and status polling depend on the
        /// driver being ticked this way.
        /// </summary>
        public void _TimerExecute()
        {
            nVRm.__TimerExecute();
        }

        /// <summary>
        /// Forwards a driver error with _Key added. Exceptions thrown by the subscriber are caught
        /// here, so they never travel back into the driver that raised the event.
        /// </summary>
        private void _ErrorEvent(EnumError c, string l)
        {
            try
            {
                if (_evErrorEvent is object)
                {
                    _evErrorEvent(_Key, c, l);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Log relay, with the same null check and exception guard as _ErrorEvent.
        /// </summary>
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

        /// <summary>
        /// Status relay: passes the driver's output/input table on together with _Key.
        /// </summary>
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

    }
}
