/*
 * Declares the shared types of the video router driver: the model list, link and write kinds, a
 * per-model capability record, a private settings record that holds a list of those records, the
 * error kinds, the audio/video pair that status reports carry as an array, and the handler and
 * callback signatures.
 */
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

        /// <summary>
        /// Members take implicit values in declaration order, so NULL is 16 rather than 0 or the
        /// last value; inserting or reordering members changes the number behind any value already
        /// stored or compared as an int.
        /// </summary>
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

        /// <summary>
        /// A struct, so reading an entry out of a List&lt;S_TypeList&gt; gives a copy, and changing
        /// that copy's fields leaves the list entry as it was.
        /// </summary>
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

        public struct S_OutputInput
        {
            public int Audio;

            public int Video;
        }

        /// <summary>
        /// The public handlers carry a Key string ahead of the payload; the internal callbacks
        /// below carry the same error, status and log payloads without it.
        /// </summary>
        public delegate void _evErrorEventHandler(string Key, EnumError Type, string Description);

        public delegate void _evLogEventHandler(string Key, string Description);

        public delegate void _evStatusEventHandler(string Key, S_OutputInput[] vVideoAudio);

        internal delegate void ErrorCallback(EnumError err, string Description);

        internal delegate void StatusCallback(S_OutputInput[] vVideoAudio);

        internal delegate void LogCallback(string _LogData);
    }
}
