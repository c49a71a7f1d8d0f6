using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace AlriRia
{
    public partial class VideoRouter
    {
        /// <summary>
        /// The one contract of the router drivers: _Type creates a driver for the selected model and
        /// the outer class reaches it only through these members. __TimerExecute is the pump that the
        /// host calls periodically; __LastStatusWriteTime is the status-poll interval in ms (0 = off).
        /// </summary>
        private interface em
        {
            event gg __StatusEvent;
            event fg __ErrorEvent;
            event gu __LogEvent;
            long __LastStatusWriteTime_Get();
            void __LastStatusWriteTime_Set(long c);
            bool __ExistOnlyAudioFollowVideo_Get();
            void __ExistOnlyAudioFollowVideo_Set(bool c);
            int __MaxInput_Get();
            void __MaxInput_Set(int c);
            int __MaxOutput_Get();
            void __MaxOutput_Set(int c);
            int __MaxPreset_Get();
            void __MaxPreset_Set(int c);
            bool __HasPreview_Get();
            void __HasPreview_Set(bool c);
            bool __IsOpen();
            bool __Connect(string PortName, int BaudRate, long WaitAfterWrite);
            void __Disconect();
            void __WriteData(EnumWriteType Type, int Index1, int Index2);
            void __TimerExecute();
        }

        // Savis 204R
        private sealed partial class Savis_204R
        {
            internal enum ec { Command, Status }
            internal enum ed { Idle, Request, Wait }
        }

        // Kramer
        private sealed partial class Protocol2000Switcher
        {
            internal enum CommandKind { Send, Status, Wait }
            internal enum PollStep { Idle, SendRequest, WaitReply }

            event gg em.__StatusEvent { add { OutputsChanged += value; } remove { OutputsChanged -= value; } }
            event fg em.__ErrorEvent { add { ErrorOccurred += value; } remove { ErrorOccurred -= value; } }
            event gu em.__LogEvent { add { DebugMessage += value; } remove { DebugMessage -= value; } }
            long em.__LastStatusWriteTime_Get() => StatusInterval;
            void em.__LastStatusWriteTime_Set(long c) => StatusInterval = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => OptionA;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => OptionA = c;
            int em.__MaxInput_Get() => InputCount;
            void em.__MaxInput_Set(int c) => InputCount = c;
            int em.__MaxOutput_Get() => OutputCount;
            void em.__MaxOutput_Set(int c) => OutputCount = c;
            int em.__MaxPreset_Get() => PresetCount;
            void em.__MaxPreset_Set(int c) => PresetCount = c;
            bool em.__HasPreview_Get() => OptionB;
            void em.__HasPreview_Set(bool c) => OptionB = c;
            bool em.__IsOpen() => IsConnected();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Close();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => Write(Type, Index1, Index2);
            void em.__TimerExecute() => ProcessQueue();
        }

        // KANEX PROHDMX42
        private sealed partial class TelnetDevice
        {
            event gg em.__StatusEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            event fg em.__ErrorEvent { add { ErrorOccurred += value; } remove { ErrorOccurred -= value; } }
            event gu em.__LogEvent { add { MessageLogged += value; } remove { MessageLogged -= value; } }
            long em.__LastStatusWriteTime_Get() => StatusInterval;
            void em.__LastStatusWriteTime_Set(long c) => StatusInterval = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => StatusSupported;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => StatusSupported = c;
            int em.__MaxInput_Get() => InputCount;
            void em.__MaxInput_Set(int c) => InputCount = c;
            int em.__MaxOutput_Get() => OutputCount;
            void em.__MaxOutput_Set(int c) => OutputCount = c;
            int em.__MaxPreset_Get() => DeviceNumber;
            void em.__MaxPreset_Set(int c) => DeviceNumber = c;
            bool em.__HasPreview_Get() => AutoReconnect;
            void em.__HasPreview_Set(bool c) => AutoReconnect = c;
            bool em.__IsOpen() => IsOpen();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Close();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => Write(Type, Index1, Index2);
            void em.__TimerExecute() => RaiseStatus();
        }

        // iDATA HDMI4x2/4x4: its InputCount holds the outputs and OutputCount the inputs
        private sealed partial class SerialRouter
        {
            internal enum PollPhase { Idle, Request, Waiting }
            internal enum PendingKind { Query, Write, AwaitingReply }

            event gg em.__StatusEvent { add { AddStatusHandler(value); } remove { RemoveStatusHandler(value); } }
            event fg em.__ErrorEvent { add { AddErrorHandler(value); } remove { RemoveErrorHandler(value); } }
            event gu em.__LogEvent { add { AddResponseHandler(value); } remove { RemoveResponseHandler(value); } }
            long em.__LastStatusWriteTime_Get() => PollDelay;
            void em.__LastStatusWriteTime_Set(long c) => PollDelay = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => IsPolling;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => IsPolling = c;
            int em.__MaxInput_Get() => OutputCount;
            void em.__MaxInput_Set(int c) => OutputCount = c;
            int em.__MaxOutput_Get() => InputCount;
            void em.__MaxOutput_Set(int c) => InputCount = c;
            int em.__MaxPreset_Get() => PresetCount;
            void em.__MaxPreset_Set(int c) => PresetCount = c;
            bool em.__HasPreview_Get() => IsBusy;
            void em.__HasPreview_Set(bool c) => IsBusy = c;
            bool em.__IsOpen() => IsPortOpen();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => OpenPort(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => ClosePort();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void em.__TimerExecute() => Poll();
        }

        // Elpro TZ09/TZ16
        private sealed partial class RouterConnection
        {
            internal enum EnumWriteMode { Idle, Write, Read }
            internal enum EnumCommandType { Change, Check }

            event gg em.__StatusEvent { add { OutputChanged += value; } remove { OutputChanged -= value; } }
            event fg em.__ErrorEvent { add { ErrorRaised += value; } remove { ErrorRaised -= value; } }
            event gu em.__LogEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            long em.__LastStatusWriteTime_Get() => TimeoutMs;
            void em.__LastStatusWriteTime_Set(long c) => TimeoutMs = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => IsBusy;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => IsBusy = c;
            int em.__MaxInput_Get() => InputCount;
            void em.__MaxInput_Set(int c) => InputCount = c;
            int em.__MaxOutput_Get() => OutputCount;
            void em.__MaxOutput_Set(int c) => OutputCount = c;
            int em.__MaxPreset_Get() => PresetCount;
            void em.__MaxPreset_Set(int c) => PresetCount = c;
            bool em.__HasPreview_Get() => IsPolling;
            void em.__HasPreview_Set(bool c) => IsPolling = c;
            bool em.__IsOpen() => IsPortOpen();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Disconnect();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void em.__TimerExecute() => Poll();
        }

        // ELCA MX
        private sealed partial class QueuedSerialRouter
        {
            internal enum PollStep { Idle, Request, WaitReply }
            internal enum PollKind { Video, Audio }
            internal enum CommandKind { Change, Check }

            event gg em.__StatusEvent { add { event_hvr += value; } remove { event_hvr -= value; } }
            event fg em.__ErrorEvent { add { event_vr += value; } remove { event_vr -= value; } }
            event gu em.__LogEvent { add { event_status += value; } remove { event_status -= value; } }
            long em.__LastStatusWriteTime_Get() => CheckTime;
            void em.__LastStatusWriteTime_Set(long c) => CheckTime = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => IsRunning;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => IsRunning = c;
            int em.__MaxInput_Get() => VideoInput_Count;
            void em.__MaxInput_Set(int c) => VideoInput_Count = c;
            int em.__MaxOutput_Get() => VideoOutput_Count;
            void em.__MaxOutput_Set(int c) => VideoOutput_Count = c;
            int em.__MaxPreset_Get() => VideoPreset_Count;
            void em.__MaxPreset_Set(int c) => VideoPreset_Count = c;
            bool em.__HasPreview_Get() => VideoDual;
            void em.__HasPreview_Set(bool c) => VideoDual = c;
            bool em.__IsOpen() => IsOpen();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Port_Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Port_Close();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => Video_Write(Type, Index1, Index2);
            void em.__TimerExecute() => Thread_Run();
        }

        // Sierra Aspen
        private sealed partial class NetworkDevice
        {
            internal enum JobState { Write, Poll, Sent }
            internal enum ReceiveStep { Idle, Request, WaitReply }

            event gg em.__StatusEvent { add { OutputsChanged += value; } remove { OutputsChanged -= value; } }
            event fg em.__ErrorEvent { add { Error += value; } remove { Error -= value; } }
            event gu em.__LogEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            long em.__LastStatusWriteTime_Get() => StatusInterval;
            void em.__LastStatusWriteTime_Set(long c) => StatusInterval = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => Active;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => Active = c;
            int em.__MaxInput_Get() => InputCount;
            void em.__MaxInput_Set(int c) => InputCount = c;
            int em.__MaxOutput_Get() => OutputCount;
            void em.__MaxOutput_Set(int c) => OutputCount = c;
            int em.__MaxPreset_Get() => DeviceId;
            void em.__MaxPreset_Set(int c) => DeviceId = c;
            bool em.__HasPreview_Get() => Locked;
            void em.__HasPreview_Set(bool c) => Locked = c;
            bool em.__IsOpen() => IsConnected();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Close();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => Write(Type, Index1, Index2);
            void em.__TimerExecute() => Process();
        }

        // Leitch
        private sealed partial class fu
        {
            internal enum fw { ayt, ayu, ayv }
            internal enum fx { axz, ayw, ayx }

            internal struct fv
            {
                public fx axw;
                public DateTime axx;
                public List<byte> axy;
            }

            internal struct fy
            {
                public int axz;
                public int aya;
                public bool ayb;
                public EnumType ayc;
                public string ayd;
                public int aye;
                public long ayf;
                public string ayg;
                public List<fz> ayh;
                public bool ayi;
                public DateTime ayj;
                public Stopwatch ayk;
                public S_OutputInput[] ayl;
                public int aym;
            }

            internal struct fz
            {
                public fw ayn;
                public EnumWriteType ayo;
                public int ayp;
                public int ayq;
                public string ayr;
            }

            event gg em.__StatusEvent { add { __ne2bbeb5f3878193e649b8427(value); } remove { __n14bb4b863ca52a3f21521542(value); } }
            event fg em.__ErrorEvent { add { __n20f948e710a8c78e61eb3e0d(value); } remove { __n32abef90467440755973c252(value); } }
            event gu em.__LogEvent { add { __n9aed7083fb64760b85b62c43(value); } remove { __n0c5cfcf753a772dab1fad5d1(value); } }
        }

        // GBxPoint HDZero MSX
        private sealed partial class SerialPortConnection
        {
            internal enum PollPhase { Null, Start, Read }
            internal enum QueueKind { Cmd_Start, Cmd_Status }

            event gg em.__StatusEvent { add { AddOutputsChanged(value); } remove { RemoveOutputsChanged(value); } }
            event fg em.__ErrorEvent { add { AddErrorRaised(value); } remove { RemoveErrorRaised(value); } }
            event gu em.__LogEvent { add { AddStatusChanged(value); } remove { RemoveStatusChanged(value); } }
            long em.__LastStatusWriteTime_Get() => GetTimestamp();
            void em.__LastStatusWriteTime_Set(long c) => SetTimestamp(c);
            bool em.__ExistOnlyAudioFollowVideo_Get() => GetIsReady();
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => SetIsReady(c);
            int em.__MaxInput_Get() => GetInputCount();
            void em.__MaxInput_Set(int c) => SetInputCount(c);
            int em.__MaxOutput_Get() => GetOutputCount();
            void em.__MaxOutput_Set(int c) => SetOutputCount(c);
            int em.__MaxPreset_Get() => GetPresetCount();
            void em.__MaxPreset_Set(int c) => SetPresetCount(c);
            bool em.__HasPreview_Get() => GetIsConnected();
            void em.__HasPreview_Set(bool c) => SetIsConnected(c);
            bool em.__IsOpen() => IsPortOpen();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Close();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void em.__TimerExecute() => ProcessNextWrite();
        }

        // Blackmagic VideoHub
        private sealed partial class TcpRouterSession
        {
            internal enum PollStep { Idle, Send, WaitReply }
            internal enum CommandStage { Status, Write, WaitAck }

            event gg em.__StatusEvent { add { ValuesChanged += value; } remove { ValuesChanged -= value; } }
            event fg em.__ErrorEvent { add { ErrorRaised += value; } remove { ErrorRaised -= value; } }
            event gu em.__LogEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            long em.__LastStatusWriteTime_Get() => Timeout;
            void em.__LastStatusWriteTime_Set(long c) => Timeout = c;
            bool em.__ExistOnlyAudioFollowVideo_Get() => Enabled;
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => Enabled = c;
            int em.__MaxInput_Get() => SourceCount;
            void em.__MaxInput_Set(int c) => SourceCount = c;
            int em.__MaxOutput_Get() => OutputCount;
            void em.__MaxOutput_Set(int c) => OutputCount = c;
            int em.__MaxPreset_Get() => PresetCount;
            void em.__MaxPreset_Set(int c) => PresetCount = c;
            bool em.__HasPreview_Get() => KeepAlive;
            void em.__HasPreview_Set(bool c) => KeepAlive = c;
            bool em.__IsOpen() => IsConnected();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Close();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void em.__TimerExecute() => Process();
        }

        // NULL (no device)
        private sealed partial class MatrixRouteChannel
        {
            private enum RouteRequest { Idle }
            private enum RouteMode { Default }

            event gg em.__StatusEvent { add { AddOutputsChanged(value); } remove { RemoveOutputsChanged(value); } }
            event fg em.__ErrorEvent { add { AddErrorRaised(value); } remove { RemoveErrorRaised(value); } }
            event gu em.__LogEvent { add { AddStatusChanged(value); } remove { RemoveStatusChanged(value); } }
            long em.__LastStatusWriteTime_Get() => GetTimestamp();
            void em.__LastStatusWriteTime_Set(long c) => SetTimestamp(c);
            bool em.__ExistOnlyAudioFollowVideo_Get() => GetIsReady();
            void em.__ExistOnlyAudioFollowVideo_Set(bool c) => SetIsReady(c);
            int em.__MaxInput_Get() => GetInputCount();
            void em.__MaxInput_Set(int c) => SetInputCount(c);
            int em.__MaxOutput_Get() => GetOutputCount();
            void em.__MaxOutput_Set(int c) => SetOutputCount(c);
            int em.__MaxPreset_Get() => GetPresetCount();
            void em.__MaxPreset_Set(int c) => SetPresetCount(c);
            bool em.__HasPreview_Get() => GetIsConnected();
            void em.__HasPreview_Set(bool c) => SetIsConnected(c);
            bool em.__IsOpen() => IsActive();
            bool em.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Connect(PortName, BaudRate, WaitAfterWrite);
            void em.__Disconect() => Disconnect();
            void em.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void em.__TimerExecute() => DoNothing();
        }
    }
}
