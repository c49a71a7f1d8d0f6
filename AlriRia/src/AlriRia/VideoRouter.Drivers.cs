/*
 * Declares IRouterDriver, the contract through which VideoRouter drives whichever router model is
 * selected, and gives each driver class the enums, structs and explicit interface members it uses.
 * Each explicit member shown here forwards to one member of its class. Events are attached either
 * by adding the handler to one of the class's own events or by calling an Add/Remove method pair.
 * Each contract value is a Get/Set method pair bound to a single class member, often one with an
 * unrelated name, so what a value such as __HasPreview_Get returns must be read from that class's
 * mapping here. __TimerExecute runs each class's own pump method, and __WriteData runs its write
 * or queue method.
 */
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
        private interface IRouterDriver
        {
            /// <summary>
            /// The outer class subscribes to these three events for status, errors and log text.
            /// Each implementation routes them either to one of the class's own events or to an
            /// Add/Remove method pair.
            /// </summary>
            event StatusCallback __StatusEvent;
            event ErrorCallback __ErrorEvent;
            event LogCallback __LogEvent;
            /// <summary>
            /// Settings travel as Get/Set method pairs instead of properties. Each pair is bound to
            /// one member of the implementing class, so after a Set, a Get returns whatever that
            /// member's setter kept or computes.
            /// </summary>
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
            /// <summary>
            /// Each implementation forwards this to its own open or connected test.
            /// </summary>
            bool __IsOpen();
            /// <summary>
            /// PortName and BaudRate are passed through unchanged, and their meaning depends on the
            /// driver. For TelnetDevice, PortName is an address string rather than a serial port
            /// name, and BaudRate is not used.
            /// </summary>
            bool __Connect(string PortName, int BaudRate, long WaitAfterWrite);
            void __Disconect();
            /// <summary>
            /// Index1 and Index2 reach the driver unchanged. For TelnetDevice they are the input
            /// and output numbers, and out-of-range values throw before anything is queued.
            /// </summary>
            void __WriteData(EnumWriteType Type, int Index1, int Index2);
            /// <summary>
            /// Mapped to each driver's own pump. For TelnetDevice it delivers at most one queued
            /// status per call, so status events arrive on the thread that calls this.
            /// </summary>
            void __TimerExecute();
        }

        // Savis 204R
        private sealed partial class Savis_204R
        {
            /// <summary>
            /// Each driver declares its own nested command and poll-step enums. They are distinct
            /// types, so values of one driver's enums cannot be used with another's even where the
            /// member names match.
            /// </summary>
            internal enum CommandKind { Command, Status }
            internal enum PollStep { Idle, Request, Wait }
        }

        // Kramer
        private sealed partial class Protocol2000Switcher
        {
            internal enum CommandKind { Send, Status, Wait }
            internal enum PollStep { Idle, SendRequest, WaitReply }

            event StatusCallback IRouterDriver.__StatusEvent { add { OutputsChanged += value; } remove { OutputsChanged -= value; } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { ErrorOccurred += value; } remove { ErrorOccurred -= value; } }
            event LogCallback IRouterDriver.__LogEvent { add { DebugMessage += value; } remove { DebugMessage -= value; } }
            /// <summary>
            /// The contract's status-poll interval is read and written through StatusInterval.
            /// </summary>
            long IRouterDriver.__LastStatusWriteTime_Get() => StatusInterval;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => StatusInterval = c;
            /// <summary>
            /// __ExistOnlyAudioFollowVideo is bound to OptionA here, and __HasPreview further down
            /// to OptionB.
            /// </summary>
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => OptionA;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => OptionA = c;
            int IRouterDriver.__MaxInput_Get() => InputCount;
            void IRouterDriver.__MaxInput_Set(int c) => InputCount = c;
            int IRouterDriver.__MaxOutput_Get() => OutputCount;
            void IRouterDriver.__MaxOutput_Set(int c) => OutputCount = c;
            int IRouterDriver.__MaxPreset_Get() => PresetCount;
            void IRouterDriver.__MaxPreset_Set(int c) => PresetCount = c;
            bool IRouterDriver.__HasPreview_Get() => OptionB;
            void IRouterDriver.__HasPreview_Set(bool c) => OptionB = c;
            /// <summary>
            /// IsConnected answers __IsOpen, Open and Close back the connection, and ProcessQueue
            /// is the pump that each tick runs.
            /// </summary>
            bool IRouterDriver.__IsOpen() => IsConnected();
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Close();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => Write(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => ProcessQueue();
        }

        // KANEX PROHDMX42
        private sealed partial class TelnetDevice
        {
            /// <summary>
            /// Events map onto StatusChanged, ErrorOccurred and MessageLogged. ErrorOccurred is
            /// raised from the background loop after any failed request, so an error handler runs
            /// on that loop's thread. StatusChanged is raised only inside RaiseStatus, on the tick
            /// caller's thread.
            /// </summary>
            event StatusCallback IRouterDriver.__StatusEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { ErrorOccurred += value; } remove { ErrorOccurred -= value; } }
            event LogCallback IRouterDriver.__LogEvent { add { MessageLogged += value; } remove { MessageLogged -= value; } }
            /// <summary>
            /// Setting a negative interval throws. Moving it from 0 to a positive value posts an
            /// immediate status request.
            /// </summary>
            long IRouterDriver.__LastStatusWriteTime_Get() => StatusInterval;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => StatusInterval = c;
            /// <summary>
            /// __ExistOnlyAudioFollowVideo is bound to StatusSupported, which always reads true and
            /// throws NotSupportedException when set to false.
            /// </summary>
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => StatusSupported;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => StatusSupported = c;
            /// <summary>
            /// Setting __MaxInput to anything but 4, or __MaxOutput to anything but 2, throws
            /// NotSupportedException. __MaxOutput always reads 2.
            /// </summary>
            int IRouterDriver.__MaxInput_Get() => InputCount;
            void IRouterDriver.__MaxInput_Set(int c) => InputCount = c;
            int IRouterDriver.__MaxOutput_Get() => OutputCount;
            void IRouterDriver.__MaxOutput_Set(int c) => OutputCount = c;
            /// <summary>
            /// __MaxPreset reads and writes DeviceNumber, and __HasPreview below reads and writes
            /// AutoReconnect. Both are plain stored values.
            /// </summary>
            int IRouterDriver.__MaxPreset_Get() => DeviceNumber;
            void IRouterDriver.__MaxPreset_Set(int c) => DeviceNumber = c;
            bool IRouterDriver.__HasPreview_Get() => AutoReconnect;
            void IRouterDriver.__HasPreview_Set(bool c) => AutoReconnect = c;
            bool IRouterDriver.__IsOpen() => IsOpen();
            /// <summary>
            /// Open reads PortName as a port number, a colon and an IP address. It ignores BaudRate
            /// and keeps WaitAfterWrite, clamped to at least 0, as the pause after each write.
            /// </summary>
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Close();
            /// <summary>
            /// Write only checks the ranges and posts a request; the background loop sends the
            /// command later. The call therefore returns before the device has switched.
            /// </summary>
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => Write(Type, Index1, Index2);
            /// <summary>
            /// RaiseStatus delivers one queued status per tick. If several polls changed the
            /// routing since the last tick, the remaining results follow on later ticks.
            /// </summary>
            void IRouterDriver.__TimerExecute() => RaiseStatus();
        }

        // iDATA HDMI4x2/4x4: its InputCount holds the outputs and OutputCount the inputs
        private sealed partial class SerialRouter
        {
            internal enum PollPhase { Idle, Request, Waiting }
            internal enum PendingKind { Query, Write, AwaitingReply }

            /// <summary>
            /// Unlike the drivers above, SerialRouter takes its handlers through Add/Remove method
            /// pairs instead of its own events.
            /// </summary>
            event StatusCallback IRouterDriver.__StatusEvent { add { AddStatusHandler(value); } remove { RemoveStatusHandler(value); } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { AddErrorHandler(value); } remove { RemoveErrorHandler(value); } }
            event LogCallback IRouterDriver.__LogEvent { add { AddResponseHandler(value); } remove { RemoveResponseHandler(value); } }
            long IRouterDriver.__LastStatusWriteTime_Get() => PollDelay;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => PollDelay = c;
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => IsPolling;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => IsPolling = c;
            /// <summary>
            /// Because of this swap, a host that sets __MaxInput to 4 and __MaxOutput to 2 stores
            /// OutputCount 4 and InputCount 2.
            /// </summary>
            int IRouterDriver.__MaxInput_Get() => OutputCount;
            void IRouterDriver.__MaxInput_Set(int c) => OutputCount = c;
            int IRouterDriver.__MaxOutput_Get() => InputCount;
            void IRouterDriver.__MaxOutput_Set(int c) => InputCount = c;
            int IRouterDriver.__MaxPreset_Get() => PresetCount;
            void IRouterDriver.__MaxPreset_Set(int c) => PresetCount = c;
            /// <summary>
            /// __ExistOnlyAudioFollowVideo is bound to IsPolling and __HasPreview to IsBusy, so
            /// setting either contract flag writes those members.
            /// </summary>
            bool IRouterDriver.__HasPreview_Get() => IsBusy;
            void IRouterDriver.__HasPreview_Set(bool c) => IsBusy = c;
            bool IRouterDriver.__IsOpen() => IsPortOpen();
            /// <summary>
            /// OpenPort and ClosePort back connect and disconnect; writes go through QueueWrite,
            /// and each tick runs Poll.
            /// </summary>
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => OpenPort(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => ClosePort();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => Poll();
        }

        // Elpro TZ09/TZ16
        private sealed partial class RouterConnection
        {
            internal enum EnumWriteMode { Idle, Write, Read }
            internal enum EnumCommandType { Change, Check }

            event StatusCallback IRouterDriver.__StatusEvent { add { OutputChanged += value; } remove { OutputChanged -= value; } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { ErrorRaised += value; } remove { ErrorRaised -= value; } }
            /// <summary>
            /// Log text comes from StatusChanged here, while routing status comes from
            /// OutputChanged.
            /// </summary>
            event LogCallback IRouterDriver.__LogEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            /// <summary>
            /// The contract's status interval is stored in TimeoutMs, so reading
            /// __LastStatusWriteTime returns that member's value.
            /// </summary>
            long IRouterDriver.__LastStatusWriteTime_Get() => TimeoutMs;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => TimeoutMs = c;
            /// <summary>
            /// __ExistOnlyAudioFollowVideo maps to IsBusy and __HasPreview to IsPolling, the
            /// reverse of SerialRouter's pairing of the same two member names.
            /// </summary>
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => IsBusy;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => IsBusy = c;
            int IRouterDriver.__MaxInput_Get() => InputCount;
            void IRouterDriver.__MaxInput_Set(int c) => InputCount = c;
            int IRouterDriver.__MaxOutput_Get() => OutputCount;
            void IRouterDriver.__MaxOutput_Set(int c) => OutputCount = c;
            int IRouterDriver.__MaxPreset_Get() => PresetCount;
            void IRouterDriver.__MaxPreset_Set(int c) => PresetCount = c;
            bool IRouterDriver.__HasPreview_Get() => IsPolling;
            void IRouterDriver.__HasPreview_Set(bool c) => IsPolling = c;
            bool IRouterDriver.__IsOpen() => IsPortOpen();
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Disconnect();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => Poll();
        }

        // ELCA MX
        private sealed partial class QueuedSerialRouter
        {
            internal enum PollStep { Idle, Request, WaitReply }
            internal enum PollKind { Video, Audio }
            internal enum CommandKind { Change, Check }

            /// <summary>
            /// Status, error and log events are event_hvr, event_vr and event_status, in that
            /// order.
            /// </summary>
            event StatusCallback IRouterDriver.__StatusEvent { add { event_hvr += value; } remove { event_hvr -= value; } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { event_vr += value; } remove { event_vr -= value; } }
            event LogCallback IRouterDriver.__LogEvent { add { event_status += value; } remove { event_status -= value; } }
            /// <summary>
            /// The interval maps to CheckTime, the three counts map to the video counts, and
            /// __HasPreview maps to VideoDual.
            /// </summary>
            long IRouterDriver.__LastStatusWriteTime_Get() => CheckTime;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => CheckTime = c;
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => IsRunning;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => IsRunning = c;
            int IRouterDriver.__MaxInput_Get() => VideoInput_Count;
            void IRouterDriver.__MaxInput_Set(int c) => VideoInput_Count = c;
            int IRouterDriver.__MaxOutput_Get() => VideoOutput_Count;
            void IRouterDriver.__MaxOutput_Set(int c) => VideoOutput_Count = c;
            int IRouterDriver.__MaxPreset_Get() => VideoPreset_Count;
            void IRouterDriver.__MaxPreset_Set(int c) => VideoPreset_Count = c;
            bool IRouterDriver.__HasPreview_Get() => VideoDual;
            void IRouterDriver.__HasPreview_Set(bool c) => VideoDual = c;
            bool IRouterDriver.__IsOpen() => IsOpen();
            /// <summary>
            /// Port_Open, Port_Close, Video_Write and Thread_Run carry connect, disconnect, write
            /// and the tick. Writes of every EnumWriteType go to Video_Write.
            /// </summary>
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Port_Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Port_Close();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => Video_Write(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => Thread_Run();
        }

        // Sierra Aspen
        private sealed partial class NetworkDevice
        {
            internal enum JobState { Write, Poll, Sent }
            internal enum ReceiveStep { Idle, Request, WaitReply }

            event StatusCallback IRouterDriver.__StatusEvent { add { OutputsChanged += value; } remove { OutputsChanged -= value; } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { Error += value; } remove { Error -= value; } }
            /// <summary>
            /// StatusChanged carries the log text here, and Error carries the errors.
            /// </summary>
            event LogCallback IRouterDriver.__LogEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            long IRouterDriver.__LastStatusWriteTime_Get() => StatusInterval;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => StatusInterval = c;
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => Active;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => Active = c;
            int IRouterDriver.__MaxInput_Get() => InputCount;
            void IRouterDriver.__MaxInput_Set(int c) => InputCount = c;
            int IRouterDriver.__MaxOutput_Get() => OutputCount;
            void IRouterDriver.__MaxOutput_Set(int c) => OutputCount = c;
            /// <summary>
            /// __MaxPreset is bound to DeviceId, much as TelnetDevice binds it to DeviceNumber.
            /// </summary>
            int IRouterDriver.__MaxPreset_Get() => DeviceId;
            void IRouterDriver.__MaxPreset_Set(int c) => DeviceId = c;
            /// <summary>
            /// __HasPreview is bound to Locked, and __ExistOnlyAudioFollowVideo above to Active.
            /// </summary>
            bool IRouterDriver.__HasPreview_Get() => Locked;
            void IRouterDriver.__HasPreview_Set(bool c) => Locked = c;
            bool IRouterDriver.__IsOpen() => IsConnected();
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Close();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => Write(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => Process();
        }

        // Leitch
        private sealed partial class SerialStreamChannel
        {
            internal enum CommandKind { Status, Send, Wait }
            internal enum PollStep { Idle, SendRequest, WaitReply }

            /// <summary>
            /// One status poll's progress: the current step, the time the request was sent and a
            /// byte buffer.
            /// </summary>
            internal struct PollState
            {
                public PollStep Step;
                public DateTime RequestTime;
                public List<byte> Buffer;
            }

            /// <summary>
            /// The channel's settings and runtime values held as one value: sizes, port, write
            /// delay, a WriteCommand queue, a stopwatch and the Outputs array. As a struct it is
            /// copied on assignment, so edits to a copy do not reach the original. The list,
            /// stopwatch and array inside are references, though, and are shared between copies.
            /// </summary>
            internal struct DeviceState
            {
                public int InputCount;
                public int OutputCount;
                public bool Active;
                public EnumType Type;
                public string PortName;
                public int BaudRate;
                public long WriteDelay;
                public string Received;
                public List<WriteCommand> WriteQueue;
                public bool Pending;
                public DateTime LastWrite;
                public Stopwatch StatusTimer;
                public S_OutputInput[] Outputs;
                public int ErrorState;
            }

            /// <summary>
            /// Being a struct, a WriteCommand is copied when added to a List, so changing the local
            /// variable afterwards does not alter the queued entry.
            /// </summary>
            internal struct WriteCommand
            {
                public CommandKind Kind;
                public EnumWriteType WriteType;
                public int Input;
                public int Output;
                public string RawText;
            }

            /// <summary>
            /// Handlers reach this channel through Add/Remove method pairs, not through event
            /// fields.
            /// </summary>
            event StatusCallback IRouterDriver.__StatusEvent { add { AddStatusHandler(value); } remove { RemoveStatusHandler(value); } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { AddErrorHandler(value); } remove { RemoveErrorHandler(value); } }
            event LogCallback IRouterDriver.__LogEvent { add { AddLogHandler(value); } remove { RemoveLogHandler(value); } }
        }

        // GBxPoint HDZero MSX
        private sealed partial class SerialPortConnection
        {
            internal enum PollPhase { Null, Start, Read }
            internal enum QueueKind { Cmd_Start, Cmd_Status }

            event StatusCallback IRouterDriver.__StatusEvent { add { AddOutputsChanged(value); } remove { RemoveOutputsChanged(value); } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { AddErrorRaised(value); } remove { RemoveErrorRaised(value); } }
            event LogCallback IRouterDriver.__LogEvent { add { AddStatusChanged(value); } remove { RemoveStatusChanged(value); } }
            /// <summary>
            /// Here every contract value goes through a getter or setter method rather than a
            /// property. The status interval is read and written through GetTimestamp and
            /// SetTimestamp.
            /// </summary>
            long IRouterDriver.__LastStatusWriteTime_Get() => GetTimestamp();
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => SetTimestamp(c);
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => GetIsReady();
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => SetIsReady(c);
            int IRouterDriver.__MaxInput_Get() => GetInputCount();
            void IRouterDriver.__MaxInput_Set(int c) => SetInputCount(c);
            int IRouterDriver.__MaxOutput_Get() => GetOutputCount();
            void IRouterDriver.__MaxOutput_Set(int c) => SetOutputCount(c);
            int IRouterDriver.__MaxPreset_Get() => GetPresetCount();
            void IRouterDriver.__MaxPreset_Set(int c) => SetPresetCount(c);
            /// <summary>
            /// __HasPreview is bound to GetIsConnected and SetIsConnected, which are separate from
            /// IsPortOpen, the member that answers __IsOpen.
            /// </summary>
            bool IRouterDriver.__HasPreview_Get() => GetIsConnected();
            void IRouterDriver.__HasPreview_Set(bool c) => SetIsConnected(c);
            bool IRouterDriver.__IsOpen() => IsPortOpen();
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Close();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            /// <summary>
            /// Each tick runs ProcessNextWrite.
            /// </summary>
            void IRouterDriver.__TimerExecute() => ProcessNextWrite();
        }

        // Blackmagic VideoHub
        private sealed partial class TcpRouterSession
        {
            internal enum PollStep { Idle, Send, WaitReply }
            internal enum CommandStage { Status, Write, WaitAck }

            /// <summary>
            /// __MaxInput maps to SourceCount, while the other two counts keep their own names.
            /// </summary>
            event StatusCallback IRouterDriver.__StatusEvent { add { ValuesChanged += value; } remove { ValuesChanged -= value; } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { ErrorRaised += value; } remove { ErrorRaised -= value; } }
            event LogCallback IRouterDriver.__LogEvent { add { StatusChanged += value; } remove { StatusChanged -= value; } }
            /// <summary>
            /// The contract's status interval is kept in Timeout, so reading it back returns that
            /// member's value.
            /// </summary>
            long IRouterDriver.__LastStatusWriteTime_Get() => Timeout;
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => Timeout = c;
            /// <summary>
            /// __ExistOnlyAudioFollowVideo maps to Enabled, and __HasPreview below maps to
            /// KeepAlive.
            /// </summary>
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => Enabled;
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => Enabled = c;
            int IRouterDriver.__MaxInput_Get() => SourceCount;
            void IRouterDriver.__MaxInput_Set(int c) => SourceCount = c;
            int IRouterDriver.__MaxOutput_Get() => OutputCount;
            void IRouterDriver.__MaxOutput_Set(int c) => OutputCount = c;
            int IRouterDriver.__MaxPreset_Get() => PresetCount;
            void IRouterDriver.__MaxPreset_Set(int c) => PresetCount = c;
            bool IRouterDriver.__HasPreview_Get() => KeepAlive;
            void IRouterDriver.__HasPreview_Set(bool c) => KeepAlive = c;
            bool IRouterDriver.__IsOpen() => IsConnected();
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Open(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Close();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => Process();
        }

        // NULL (no device)
        private sealed partial class MatrixRouteChannel
        {
            private enum RouteRequest { Idle }
            private enum RouteMode { Default }

            /// <summary>
            /// The event and value bindings use the same method names, one for one, as
            /// SerialPortConnection's.
            /// </summary>
            event StatusCallback IRouterDriver.__StatusEvent { add { AddOutputsChanged(value); } remove { RemoveOutputsChanged(value); } }
            event ErrorCallback IRouterDriver.__ErrorEvent { add { AddErrorRaised(value); } remove { RemoveErrorRaised(value); } }
            event LogCallback IRouterDriver.__LogEvent { add { AddStatusChanged(value); } remove { RemoveStatusChanged(value); } }
            long IRouterDriver.__LastStatusWriteTime_Get() => GetTimestamp();
            void IRouterDriver.__LastStatusWriteTime_Set(long c) => SetTimestamp(c);
            bool IRouterDriver.__ExistOnlyAudioFollowVideo_Get() => GetIsReady();
            void IRouterDriver.__ExistOnlyAudioFollowVideo_Set(bool c) => SetIsReady(c);
            int IRouterDriver.__MaxInput_Get() => GetInputCount();
            void IRouterDriver.__MaxInput_Set(int c) => SetInputCount(c);
            int IRouterDriver.__MaxOutput_Get() => GetOutputCount();
            void IRouterDriver.__MaxOutput_Set(int c) => SetOutputCount(c);
            int IRouterDriver.__MaxPreset_Get() => GetPresetCount();
            void IRouterDriver.__MaxPreset_Set(int c) => SetPresetCount(c);
            bool IRouterDriver.__HasPreview_Get() => GetIsConnected();
            void IRouterDriver.__HasPreview_Set(bool c) => SetIsConnected(c);
            /// <summary>
            /// This differs from SerialPortConnection: IsActive answers __IsOpen, Connect and
            /// Disconnect back the connection, and each tick runs DoNothing.
            /// </summary>
            bool IRouterDriver.__IsOpen() => IsActive();
            bool IRouterDriver.__Connect(string PortName, int BaudRate, long WaitAfterWrite) => Connect(PortName, BaudRate, WaitAfterWrite);
            void IRouterDriver.__Disconect() => Disconnect();
            void IRouterDriver.__WriteData(EnumWriteType Type, int Index1, int Index2) => QueueWrite(Type, Index1, Index2);
            void IRouterDriver.__TimerExecute() => DoNothing();
        }
    }
}
