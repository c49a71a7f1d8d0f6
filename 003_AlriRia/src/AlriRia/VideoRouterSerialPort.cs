using WelsaLio;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class SerialPortConnection : IRouterDriver
        {
            private PendingReadState pollState;

            private ConnectionState routerState;

            private SerialPort port;

            private StatusCallback outputsChanged;

            private ErrorCallback errorRaised;

            private LogCallback statusChanged;

            private Int64 timestamp;

            private Boolean isReady;

            private Int32 presetCount;

            private Boolean isConnected;

            public SerialPortConnection(EnumType routerType)
            {
                DateTime dateTime = DateTime.UtcNow;
                // Starting the last-send time an hour back makes any elapsed time measured from it
                // large before anything has been sent.
                DateTime dateTime2 = dateTime.AddHours(-1.0);
                routerState.LastSentUtc = dateTime2;
                routerState.ReceiveBuffer = new List<Byte>();
                routerState.Active = true;
                routerState.RouterType = routerType;
                routerState.PollTimer = new System.Diagnostics.Stopwatch();
                routerState.WriteQueue = new List<RoutePacket>();
                routerState.CommandHeader = new Byte[] { 170, 85 };
                port = null;
                // The array is indexed by output number from 1, so slot 0 is unused and the length
                // is the output count plus one; SetOutputCount rebuilds it when the count changes.
                routerState.Outputs = new S_OutputInput[this.GetOutputCount() + 1];
            }

            public void AddOutputsChanged(StatusCallback handler)
            {
                StatusCallback current = this.outputsChanged;
                StatusCallback original;
                do
                {
                    original = current;
                    StatusCallback combined = (StatusCallback)Delegate.Combine(original, handler);
                    // Lock-free subscribe: if another thread replaced the delegate between the
                    // read and the exchange, CompareExchange returns that newer value and the
                    // combine is retried on it, so no concurrent subscription is lost.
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
                    // Removing a handler that is not subscribed leaves the list as it was;
                    // removing the last one leaves null, which the ?.Invoke calls allow for.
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

            ~SerialPortConnection()
            {
                this.Close();
                // Exceptions are swallowed here because one escaping a finalizer ends the process.
                try
                {
                    if (this.routerState.WriteQueue != null)
                    {
                        this.routerState.WriteQueue.Clear();
                        this.routerState.WriteQueue = null;
                    }
                    if (this.port != null)
                    {
                        this.port.Dispose();
                        this.port = null;
                    }
                }
                catch (Exception)
                {
                }
                this.routerState.ReceiveBuffer.Clear();
                this.routerState.PollTimer.Reset();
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
                return this.routerState.Slot1;
            }

            public void SetInputCount(Int32 value)
            {
                if (this.routerState.Slot1 == value)
                {
                    return;
                }
                this.routerState.Slot1 = value;
            }

            public Int32 GetOutputCount()
            {
                return this.routerState.Slot2;
            }

            public void SetOutputCount(Int32 value)
            {
                if (this.routerState.Slot2 == value)
                {
                    return;
                }
                this.routerState.Slot2 = value;
                S_OutputInput[] array = this.routerState.Outputs;
                S_OutputInput[] array2 = new S_OutputInput[value + 1];
                this.routerState.Outputs = array2;
                if (array != null)
                {
                    // Keeps the lower outputs when the count shrinks and leaves new slots at
                    // default when it grows; going from 16 outputs to 8 copies 9 entries, slots 0
                    // to 8.
                    Array.Copy(array, this.routerState.Outputs, Math.Min(this.routerState.Slot2 + 1, array.Length));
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

            public Boolean IsPortOpen()
            {
                // Any exception from the port is taken as closed.
                Boolean result = false;
                if (this.port != null)
                {
                    try
                    {
                        result = this.port.IsOpen;
                    }
                    catch (Exception)
                    {
                    }
                }
                return result;
            }

            public Boolean Open(String portName, Int32 baudRate, Int64 timeout)
            {
                this.routerState.TimeoutMs = timeout;
                // Port names compare case-insensitively. A new name or baud rate closes the
                // current port so it reopens with the new settings, while a change of timeout
                // alone keeps it open.
                if (this.routerState.Mode != baudRate || String.Compare(this.routerState.Label, portName, true) != 0)
                {
                    this.Close();
                    this.routerState.Mode = baudRate;
                    this.routerState.Label = portName;
                }
                if (!this.IsPortOpen())
                {
                    // With no port name nothing is opened and no error is raised, so the result is
                    // false.
                    if (!String.IsNullOrEmpty(this.routerState.Label))
                    {
                        try
                        {
                            this.port = new SerialPort();
                            // The handler is attached before Open so data arriving right after
                            // opening is not missed.
                            this.port.DataReceived += this.OnDataReceived;
                            this.port.PortName = this.routerState.Label;
                            this.port.BaudRate = this.routerState.Mode;
                            this.port.Parity = Parity.None;
                            this.port.DataBits = 8;
                            this.port.StopBits = StopBits.One;
                            this.port.DtrEnable = true;
                            this.port.RtsEnable = true;
                            this.port.Open();
                        }
                        catch (Exception ex)
                        {
                            // A failed open leaves no port, reports the message as an Open error
                            // and makes the method return false.
                            this.port = null;
                            this.errorRaised?.Invoke(VideoRouter.EnumError.Open, ex.Message);
                        }
                    }
                }
                Boolean result;
                if (this.IsPortOpen())
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }
    }
}
