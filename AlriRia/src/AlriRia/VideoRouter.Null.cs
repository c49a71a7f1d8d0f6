/*
 * Simulates a video matrix router in memory: Connect and Disconnect only flip an active flag and
 * record the port settings, and no bytes are sent or read here. Route writes enter through
 * QueueWrite, which checks them against the configured input, output and preset counts. Dispatch
 * then updates the one-based Outputs table and hands the whole table to the outputs-changed
 * callbacks, but only when a value really changed. SetOutputCount must be called before routing,
 * because the table starts with a single slot and every video or audio write is rejected until
 * then. Callback lists are changed with lock-free compare-and-swap loops, so concurrent
 * subscribers don't lose each other.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class MatrixRouteChannel : IRouterDriver
        {
            private struct PendingRead
            {
                public RouteRequest Request;
                public List<Byte> Buffer;
                public DateTime SentAt;
            }

            /// <summary>
            /// Groups the port settings, counts and route table. It is held by value in the state
            /// field, so its members are always changed in place through this.state rather than
            /// through a copy.
            /// </summary>
            private struct MatrixState
            {
                public List<RouteCommand> Commands;
                public EnumType Type;
                public Boolean IsDirty;
                public DateTime LastSeen;
                public System.Diagnostics.Stopwatch Clock;
                public Int32 InputCount;
                public Int32 OutputCount;
                public Boolean IsActive;
                public Boolean IsEnabled;
                public String PortName;
                public Int32 BaudRate;
                public Int64 Timeout;
                public List<Byte> Buffer;
                /// <summary>
                /// Indexed by output number, from 1 to OutputCount. Slot 0 is allocated, but no
                /// write that passes QueueWrite's checks changes it.
                /// </summary>
                public S_OutputInput[] Outputs;
            }

            /// <summary>
            /// One validated write as QueueWrite builds it. Value is an input number for the
            /// routing kinds and a preset number for Preset.
            /// </summary>
            private struct RouteCommand
            {
                public RouteMode Mode;
                public EnumWriteType Kind;
                public Int32 Value;
                public Int32 OutputIndex;
            }

            private PendingRead readState;

            private MatrixState state;

            private StatusCallback outputsChanged;

            private ErrorCallback errorRaised;

            private LogCallback statusChanged;

            private Int64 timestamp;

            private Boolean isReady;

            private Int32 presetCount;

            /// <summary>
            /// Changed only through SetIsConnected. Connect and Disconnect track their state in
            /// state.IsActive instead.
            /// </summary>
            private Boolean isConnected;

            /// <summary>
            /// Runs on the finalizer thread. Disconnect clears the active flag first, then the
            /// command list, byte buffer, route table and stopwatch are released.
            /// </summary>
            ~MatrixRouteChannel()
            {
                this.Disconnect();
                try
                {
                    if (this.state.Commands != null)
                    {
                        this.state.Commands.Clear();
                        this.state.Commands = null;
                    }
                }
                catch (System.Exception)
                {
                }
                this.state.Buffer.Clear();
                this.state.Buffer = null;
                this.state.Outputs = null;
                this.state.Clock.Reset();
                this.state.Clock = null;
            }

            public MatrixRouteChannel(EnumType routerType)
            {
                this.readState.Buffer = new List<Byte>();
                this.state.LastSeen = DateTime.UtcNow.AddHours(-1.0);
                this.state.Buffer = new List<Byte>();
                this.state.IsEnabled = true;
                this.state.Type = routerType;
                this.state.Clock = new System.Diagnostics.Stopwatch();
                this.state.Commands = new List<RouteCommand>();
                // OutputCount is still zero at this point, so the table holds only slot 0 until
                // SetOutputCount grows it.
                this.state.Outputs = new S_OutputInput[this.GetOutputCount() + 1];
            }

            public void AddOutputsChanged(StatusCallback handler)
            {
                // Reads the current list, builds a new list with the handler added, and swaps it
                // in only if the field still holds the list that was read. If another thread
                // changed the field in between, the loop retries with the newer list.
                StatusCallback current = this.outputsChanged;
                StatusCallback original;
                do
                {
                    original = current;
                    // Combining with a null list returns the handler itself, so the first
                    // subscriber needs no special case.
                    StatusCallback combined = (StatusCallback)Delegate.Combine(original, handler);
                    current = Interlocked.CompareExchange(ref this.outputsChanged, combined, original);
                }

                while (current != original);
            }

            public void RemoveOutputsChanged(StatusCallback handler)
            {
                StatusCallback current = this.outputsChanged;
                StatusCallback original;
                do
                {
                    original = current;
                    // Remove returns null once the last handler is gone. That leaves the field
                    // null, and the ?.Invoke in Dispatch then skips the call.
                    StatusCallback combined = (StatusCallback)Delegate.Remove(original, handler);
                    current = Interlocked.CompareExchange(ref this.outputsChanged, combined, original);
                }

                while (current != original);
            }

            public void AddErrorRaised(ErrorCallback handler)
            {
                ErrorCallback current = this.errorRaised;
                ErrorCallback original;
                do
                {
                    original = current;
                    ErrorCallback combined = (ErrorCallback)Delegate.Combine(original, handler);
                    current = Interlocked.CompareExchange(ref this.errorRaised, combined, original);
                }

                while (current != original);
            }

            public void RemoveErrorRaised(ErrorCallback handler)
            {
                ErrorCallback current = this.errorRaised;
                ErrorCallback original;
                do
                {
                    original = current;
                    ErrorCallback combined = (ErrorCallback)Delegate.Remove(original, handler);
                    current = Interlocked.CompareExchange(ref this.errorRaised, combined, original);
                }

                while (current != original);
            }

            public void AddStatusChanged(LogCallback handler)
            {
                LogCallback current = this.statusChanged;
                LogCallback original;
                do
                {
                    original = current;
                    LogCallback combined = (LogCallback)Delegate.Combine(original, handler);
                    current = Interlocked.CompareExchange(ref this.statusChanged, combined, original);
                }

                while (current != original);
            }

            public void RemoveStatusChanged(LogCallback handler)
            {
                LogCallback current = this.statusChanged;
                LogCallback original;
                do
                {
                    original = current;
                    LogCallback combined = (LogCallback)Delegate.Remove(original, handler);
                    current = Interlocked.CompareExchange(ref this.statusChanged, combined, original);
                }

                while (current != original);
            }

            public Int64 GetTimestamp()
            {
                return this.timestamp;
            }

            public void SetTimestamp(Int64 value)
            {
                this.timestamp = value;
            }

            public Boolean GetIsReady()
            {
                return this.isReady;
            }

            public void SetIsReady(Boolean value)
            {
                this.isReady = value;
            }

            public Int32 GetInputCount()
            {
                return this.state.InputCount;
            }

            public void SetInputCount(Int32 value)
            {
                // The input count is only used as the upper bound that QueueWrite checks against;
                // storing it has no other effect.
                if (this.state.InputCount != value)
                {
                    this.state.InputCount = value;
                }
            }

            public Int32 GetOutputCount()
            {
                return this.state.OutputCount;
            }

            /// <summary>
            /// Rebuilds the table at value + 1 slots and copies as many old entries as fit. For
            /// example, growing from 4 outputs (5 slots) to 8 copies all 5 entries. Shrinking to 2
            /// copies only slots 0 to 2.
            /// </summary>
            public void SetOutputCount(Int32 value)
            {
                if (this.state.OutputCount == value)
                {
                    return;
                }
                this.state.OutputCount = value;
                S_OutputInput[] array = this.state.Outputs;
                S_OutputInput[] array2 = new S_OutputInput[value + 1];
                this.state.Outputs = array2;
                if (array != null)
                {
                    Array.Copy(array, this.state.Outputs, Math.Min(this.state.OutputCount + 1, array.Length));
                }
            }

            public Int32 GetPresetCount()
            {
                return this.presetCount;
            }

            public void SetPresetCount(Int32 value)
            {
                this.presetCount = value;
            }

            public Boolean GetIsConnected()
            {
                return this.isConnected;
            }

            public void SetIsConnected(Boolean value)
            {
                this.isConnected = value;
            }

            public Boolean IsActive()
            {
                return this.state.IsActive;
            }

            /// <summary>
            /// Stores the settings and marks the channel active without opening anything, so it
            /// returns true on every call.
            /// </summary>
            public Boolean Connect(String portName, Int32 baudRate, Int64 timeout)
            {
                this.state.Timeout = timeout;
                this.state.BaudRate = baudRate;
                this.state.PortName = portName;
                if (!this.IsActive())
                {
                    this.state.IsActive = true;
                }
                return this.IsActive();
            }

            /// <summary>
            /// Dispatch ignores writes once the channel is inactive. The stored port settings are
            /// kept for the next Connect.
            /// </summary>
            public void Disconnect()
            {
                if (this.IsActive())
                {
                    this.state.IsActive = false;
                }
            }

            /// <summary>
            /// Checks a write before dispatching it. Preset needs 1 ≤ value ≤ preset count. Video,
            /// Audio and AudioFollowVideo need 1 ≤ value ≤ input count and 1 ≤ output ≤ output
            /// count. Preview is always dropped.
            /// </summary>
            public void QueueWrite(EnumWriteType writeType, Int32 value, Int32 output)
            {
                Boolean flag = false;
                VideoRouter.MatrixRouteChannel.RouteCommand command = default(VideoRouter.MatrixRouteChannel.RouteCommand);
                switch (writeType)
                {
                    case EnumWriteType.Preset:
                        if (value >= 1 && value <= this.GetPresetCount())
                        {
                            flag = true;
                        }
                        break;

                    case EnumWriteType.Preview:
                        break;

                    // Example: with 16 inputs and 8 outputs, value 5 to output 8 passes, while
                    // value 17 or output 0 is rejected and nothing is dispatched.
                    default:
                        if (value >= 1 && value <= this.GetInputCount() && output >= 1 && output <= this.GetOutputCount())
                        {
                            flag = true;
                        }
                        break;
                }
                if (flag)
                {
                    // A Preset command still reaches Dispatch. Dispatch has no case for it, so it
                    // only rewrites the addressed slot unchanged and raises no callback.
                    command.Mode = VideoRouter.MatrixRouteChannel.RouteMode.Default;
                    command.Kind = writeType;
                    command.Value = value;
                    command.OutputIndex = output;
                    this.Dispatch(command);
                }
                // Resetting the local has no effect on the command already passed to Dispatch by
                // value.
                command = default(VideoRouter.MatrixRouteChannel.RouteCommand);
            }

            private void Dispatch(VideoRouter.MatrixRouteChannel.RouteCommand command)
            {
                Boolean flag = default(Boolean);
                VideoRouter.S_OutputInput s_OutputInput = default(VideoRouter.S_OutputInput);
                EnumWriteType enumWriteType = default(EnumWriteType);
                // Writes made while the channel is inactive are discarded without any callback or
                // error.
                if (this.IsActive())
                {
                    try
                    {
                        // Reads the addressed entry, changes that copy, and stores it back below.
                        // Any exception, such as an index outside the table, is swallowed, and no
                        // callback fires.
                        VideoRouter.S_OutputInput s_OutputInput2 = this.state.Outputs[command.OutputIndex];
                        s_OutputInput = s_OutputInput2;

                        EnumWriteType enumWriteType2 = command.Kind;
                        enumWriteType = enumWriteType2;
                        switch (enumWriteType)
                        {
                            case EnumWriteType.Video:
                                if (s_OutputInput.Video != command.Value)
                                {
                                    s_OutputInput.Video = command.Value;
                                    flag = true;
                                }
                                break;

                            case EnumWriteType.Audio:
                                if (s_OutputInput.Audio != command.Value)
                                {
                                    s_OutputInput.Audio = command.Value;
                                    flag = true;
                                }
                                break;

                            // Sets both fields to the same input. Example: an entry with Video 3
                            // and Audio 5, given value 3, keeps Video, changes Audio to 3, and so
                            // still reports a change.
                            case EnumWriteType.AudioFollowVideo:
                                if (s_OutputInput.Video != command.Value)
                                {
                                    s_OutputInput.Video = command.Value;
                                    flag = true;
                                }
                                if (s_OutputInput.Audio != command.Value)
                                {
                                    s_OutputInput.Audio = command.Value;
                                    flag = true;
                                }
                                break;
                        }
                        // Writing the entry back puts the change into the table that listeners
                        // receive.
                        this.state.Outputs[command.OutputIndex] = s_OutputInput;
                        if (flag)
                        {
                            // Listeners get the live table itself. A write that matches the
                            // current routing leaves flag false and raises nothing.
                            this.outputsChanged?.Invoke(this.state.Outputs);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// Has an empty body, so calling it has no effect.
            /// </summary>
            public void DoNothing()
            {
            }
        }
    }
}
