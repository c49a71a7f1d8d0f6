/*
 * Drives a video router over a serial port through a polled command queue. QueueWrite checks each
 * route request and appends it. The caller then invokes Poll repeatedly. When a request is queued,
 * Poll sends the head item through ApplyRoute and waits for a reply, resending up to ten times.
 * When the queue is idle, Poll runs ProcessResponse, an Idle, Request, Waiting cycle that queries
 * the router and parses its whole routing table. Incoming text builds up in
 * routerState.ReceiveBuffer from the port's DataReceived event, and both paths scan that shared
 * buffer for reply markers. Route changes go to the status callbacks and failures to the error
 * callbacks. Nothing is sent until OpenPort has opened the port.
 */
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class SerialRouter : IRouterDriver
        {
            /// <summary>
            /// Holds the query cycle's phase, when the last query was sent and a byte list that is
            /// cleared before each query.
            /// </summary>
            private PollState pollState;

            /// <summary>
            /// Holds the connection settings, the write queue, the receive buffer, write timing and
            /// the cached route per output, shared by Poll, ProcessResponse, ApplyRoute and the
            /// receive event.
            /// </summary>
            private RouterState routerState;

            private SerialPort port;

            /// <summary>
            /// This field and the two callback fields after it hold multicast delegates that are
            /// changed only through the Add and Remove methods below.
            /// </summary>
            private StatusCallback outputChanged;

            private ErrorCallback errorHandler;

            private LogCallback responseHandler;

            /// <summary>
            /// Sets the idle time in milliseconds between status queries and the timeout for a
            /// query reply. Zero or less turns idle querying off.
            /// </summary>
            private long pollDelay;

            private bool isPolling;

            private int presetCount;

            private bool isBusy;

            /// <summary>
            /// Sets up empty buffers and lists so Poll and the receive event never meet a null.
            /// InputCount is still zero here, so Outputs starts with a single element until
            /// InputCount is set.
            /// </summary>
            public SerialRouter(EnumType routerType)
            {
                pollState.PendingBytes = new List<byte>();
                // Backdating the last write by an hour makes the first write or query pass the
                // WriteDelay check at once.
                routerState.LastWriteTime = DateTime.UtcNow.AddHours(-1.0);
                routerState.ReceiveBuffer = string.Empty;
                routerState.IsEnabled = true;
                routerState.RouterType = routerType;
                routerState.Stopwatch = new Stopwatch();
                routerState.Queue = new List<PendingWrite>();
                port = null;
                // Outputs is indexed from 1 to InputCount, so the array gets one spare slot. Slot
                // 0 is read and written only by label-only queue items whose Output is 0.
                routerState.Outputs = new S_OutputInput[InputCount + 1];
            }

            /// <summary>
            /// Swaps in the combined delegate only if no other thread changed the field since it
            /// was read; otherwise the loop rereads the field and retries, so concurrent adds are
            /// not lost. The other five handler methods use the same loop.
            /// </summary>
            public void AddStatusHandler(StatusCallback handler)
            {
                StatusCallback current = outputChanged;
                StatusCallback previous;
                do
                {
                    previous = current;
                    StatusCallback combined = (StatusCallback)Delegate.Combine(previous, handler);
                    current = Interlocked.CompareExchange(ref outputChanged, combined, previous);
                }
                while ((object)current != previous);
            }

            public void RemoveStatusHandler(StatusCallback handler)
            {
                StatusCallback current = outputChanged;
                StatusCallback previous;
                do
                {
                    previous = current;
                    StatusCallback remaining = (StatusCallback)Delegate.Remove(previous, handler);
                    current = Interlocked.CompareExchange(ref outputChanged, remaining, previous);
                }
                while ((object)current != previous);
            }

            public void AddErrorHandler(ErrorCallback handler)
            {
                ErrorCallback current = errorHandler;
                ErrorCallback previous;
                do
                {
                    previous = current;
                    ErrorCallback combined = (ErrorCallback)Delegate.Combine(previous, handler);
                    current = Interlocked.CompareExchange(ref errorHandler, combined, previous);
                }
                while ((object)current != previous);
            }

            public void RemoveErrorHandler(ErrorCallback handler)
            {
                ErrorCallback current = errorHandler;
                ErrorCallback previous;
                do
                {
                    previous = current;
                    ErrorCallback remaining = (ErrorCallback)Delegate.Remove(previous, handler);
                    current = Interlocked.CompareExchange(ref errorHandler, remaining, previous);
                }
                while ((object)current != previous);
            }

            public void AddResponseHandler(LogCallback handler)
            {
                LogCallback current = responseHandler;
                LogCallback previous;
                do
                {
                    previous = current;
                    LogCallback combined = (LogCallback)Delegate.Combine(previous, handler);
                    current = Interlocked.CompareExchange(ref responseHandler, combined, previous);
                }
                while ((object)current != previous);
            }

            public void RemoveResponseHandler(LogCallback handler)
            {
                LogCallback current = responseHandler;
                LogCallback previous;
                do
                {
                    previous = current;
                    LogCallback remaining = (LogCallback)Delegate.Remove(previous, handler);
                    current = Interlocked.CompareExchange(ref responseHandler, remaining, previous);
                }
                while ((object)current != previous);
            }

            /// <summary>
            /// Releases the port and drops the queue, buffer, route cache and stopwatch when the
            /// object is collected. Exceptions from disposal are swallowed.
            /// </summary>
            ~SerialRouter()
            {
                ClosePort();
                try
                {
                    if (routerState.Queue != null)
                    {
                        routerState.Queue.Clear();
                        routerState.Queue = null;
                    }
                    if (port != null)
                    {
                        port.Dispose();
                        port = null;
                    }
                }
                catch (Exception)
                {
                }
                routerState.ReceiveBuffer = string.Empty;
                routerState.Outputs = null;
                routerState.Outputs = null;
                routerState.Stopwatch.Reset();
                routerState.Stopwatch = null;
            }

            public long PollDelay
            {
                get
                {
                    return pollDelay;
                }
                set
                {
                    pollDelay = value;
                }
            }

            public bool IsPolling
            {
                get
                {
                    return isPolling;
                }
                set
                {
                    isPolling = value;
                }
            }

            /// <summary>
            /// Upper bound for the value of a route request and for the input numbers accepted from
            /// a status reply.
            /// </summary>
            public int OutputCount
            {
                get
                {
                    return routerState.OutputLimit;
                }
                set
                {
                    if (routerState.OutputLimit != value)
                    {
                        routerState.OutputLimit = value;
                    }
                }
            }

            /// <summary>
            /// Changing the count rebuilds Outputs with InputCount + 1 slots and keeps the
            /// overlapping entries.
            /// </summary>
            public int InputCount
            {
                get
                {
                    return routerState.InputLimit;
                }
                set
                {
                    if (routerState.InputLimit != value)
                    {
                        routerState.InputLimit = value;
                        VideoRouter.S_OutputInput[] previous = routerState.Outputs;
                        routerState.Outputs = new VideoRouter.S_OutputInput[routerState.InputLimit + 1];
                        if (previous != null)
                        {
                            // For example, going from 4 to 2 creates a new array of length 3 and
                            // copies Min(3, 5) = 3 entries from the old one, so routes for outputs
                            // 1 and 2 survive.
                            Array.Copy(previous, routerState.Outputs, Math.Min(routerState.InputLimit + 1, previous.Length));
                        }
                    }
                }
            }

            public int PresetCount
            {
                get
                {
                    return presetCount;
                }
                set
                {
                    presetCount = value;
                }
            }

            public bool IsBusy
            {
                get
                {
                    return isBusy;
                }
                set
                {
                    isBusy = value;
                }
            }

            /// <summary>
            /// Reports false when there is no port or when reading IsOpen throws, so callers never
            /// need their own exception handling.
            /// </summary>
            public bool IsPortOpen()
            {
                bool isOpen = false;
                if (port != null)
                {
                    try
                    {
                        isOpen = port.IsOpen;
                    }
                    catch (Exception)
                    { }
                }
                return isOpen;
            }
            /// <summary>
            /// Also stores interval as WriteDelay, the minimum number of milliseconds between
            /// sends, every time it is called. The return value reflects whether the port is open
            /// after the attempt, including a port that was already open.
            /// </summary>
            public bool OpenPort(string portName, int baudRate, long interval)
            {
                routerState.WriteDelay = interval;
                // Retries holds the baud rate here. A different baud rate or a port name that
                // differs ignoring case closes the current port so it reopens with the new
                // settings.
                if (routerState.Retries != baudRate || string.Compare(routerState.PortName, portName, true) != 0)
                {
                    ClosePort();
                    routerState.Retries = baudRate;
                    routerState.PortName = portName;
                }
                // Opens only when the port is closed and a name is known, using 8 data bits, no
                // parity, one stop bit, with DTR and RTS raised.
                if (!IsPortOpen() && !string.IsNullOrEmpty(routerState.PortName))
                {
                    try
                    {
                        port = new SerialPort();
                        port.DataReceived += new SerialDataReceivedEventHandler(OnDataReceived);
                        port.PortName = routerState.PortName;
                        port.BaudRate = routerState.Retries;
                        port.Parity = Parity.None;
                        port.DataBits = 8;
                        port.StopBits = StopBits.One;
                        port.DtrEnable = true;
                        port.RtsEnable = true;
                        port.Open();
                    }
                    catch (Exception ex)
                    {
                        port = null;
                        // On failure the port stays null, so IsPortOpen returns false and later
                        // sends are skipped.
                        errorHandler?.Invoke(EnumError.Open, ex.Message);
                    }
                }
                bool isOpen = false;
                if (IsPortOpen())
                {
                    isOpen = true;
                }
                else
                    isOpen = false;
                return isOpen;
            }
            /// <summary>
            /// Close and Dispose are each guarded, so a failure in Close does not stop Dispose or
            /// the reset to null.
            /// </summary>
            public void ClosePort()
            {
                if (IsPortOpen())
                {
                    try
                    {
                        port.Close();
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        port.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    port = null;
                }
            }
            /// <summary>
            /// Requests that fail the range checks are dropped silently. Preview requests are never
            /// queued.
            /// </summary>
            public void QueueWrite(EnumWriteType writeType, int value, int output)
            {
                bool isValid = false;
                PendingWrite pending;
                pending = default(PendingWrite);
                // Preset numbers must lie in 1 to PresetCount.
                if (writeType == EnumWriteType.Preset)
                {
                    if (value >= 1 && value <= PresetCount)
                    {
                        isValid = true;
                    }
                }
                else if (writeType != EnumWriteType.Preview)
                {
                    // Other kinds need value in 1 to OutputCount and output in 1 to InputCount.
                    // For example, with 8 and 4, (5, 3) is accepted and (5, 5) is dropped.
                    if (value >= 1 && value <= OutputCount && output >= 1 && output <= InputCount)
                    {
                        isValid = true;
                    }
                }
                if (isValid)
                {
                    pending.Kind = PendingKind.Write;
                    pending.WriteType = writeType;
                    pending.Value = value;
                    pending.Output = output;
                    routerState.Queue.Add(pending);
                }
            }

		#region Serial Router

			internal struct PollState
			{
				public PollPhase State;
				public DateTime LastPollTime;
				public List<byte> PendingBytes;
			}
			internal struct RouterState
			{
				public int OutputLimit;
				public int InputLimit;
				public bool IsEnabled;
				public EnumType RouterType;
				public string PortName;
				/// <summary>
				/// Holds the baud rate passed to OpenPort.
				/// </summary>
				public int Retries;
				public long WriteDelay;

				public string ReceiveBuffer;
				/// <summary>
				/// Items are processed strictly from index 0. ProcessResponse may insert an item
				/// ahead of the others.
				/// </summary>
				public List<PendingWrite> Queue;
				public bool IsSynced;

				public DateTime LastWriteTime;
				public Stopwatch Stopwatch;

				public S_OutputInput[] Outputs;
				/// <summary>
				/// Counts the sends of the current head item and is reset when that item is
				/// removed.
				/// </summary>
				public int Attempts;
			}
			internal struct PendingWrite
			{
				public PendingKind Kind;
				public EnumWriteType WriteType;
				public int Value;
				public int Output;
				/// <summary>
				/// When set, this text is sent in place of the letter and number route command.
				/// </summary>
				public string Label;
			}

			#region External Controls

			/// <summary>
			/// Advances the communication state by one step per call. Each call does at most one of
			/// three things: send the head write, check for its reply, or step the status query.
			/// </summary>
			public void Poll ()
			{
				PendingKind kind = default(PendingKind);
				int index;
				PendingWrite pending = default(PendingWrite);
				bool doWrite = false;
				bool finished;

				try
				{
					// An empty queue means status querying runs only when PollDelay is positive.
					if (routerState.Queue.Count < 1)
					{
						if (PollDelay > 0)
						{
							//Query Only When Idling
							pending.Kind = PendingKind.Query;
							doWrite = true;
						}
					}
					else if (pollState.State != PollPhase.Waiting)
					{
						try
						{
							// An exception here leaves pending at its default value, so no case
							// below acts on it.
							pending = routerState.Queue [0];
						}
						catch {}

						kind = pending.Kind;
						// Reply checks are not held back by WriteDelay. New writes are.
						if (kind == PendingKind.AwaitingReply)
						{
							doWrite = true;
						}
						else if (routerState.WriteDelay == 0 || MillisSince (routerState.LastWriteTime) >= routerState.WriteDelay)
						{
							// Backdating the time by a minute keeps the timeout check in the
							// AwaitingReply case true if the send in ApplyRoute fails and leaves
							// the time unchanged. A successful send overwrites it with the current
							// time.
							routerState.LastWriteTime = DateTime.UtcNow.AddMinutes (-1);
							doWrite = true;
						}
					}
					else
					{
						// While a status query is still waiting, queued writes are held until that
						// reply is handled or the query fails.
						pending.Kind = PendingKind.Query;
						doWrite = true;
					}

					if (doWrite)
					{
						switch (pending.Kind)
						{
						case PendingKind.Query:
							ProcessResponse ();
							break;
						case PendingKind.Write:
							routerState.Attempts++;
							ApplyRoute (pending);
							// The head item stays queued, now marked as awaiting a reply, so the
							// next Poll checks the receive buffer for it.
							pending.Kind = PendingKind.AwaitingReply;
							try
							{
								routerState.Queue [0] = pending;
							}
							catch {}
							break;
						case PendingKind.AwaitingReply:
							finished = false;
							// Success needs the marker followed by a newline, so a reply that is
							// only partly received is not accepted yet.
							index = routerState.ReceiveBuffer.ToLower ().IndexOf (u.ib (-1556850361));
							if (index >= 0 && routerState.ReceiveBuffer.IndexOf (Environment.NewLine, index) > 0)
							{
								finished = true;
							}
							else
							{
								// An error marker, or no success before WriteDelay has passed
								// since the send, causes a resend. With WriteDelay of 0 the
								// timeout is always met, so each check triggers a resend at once.
								index = routerState.ReceiveBuffer.ToLower ().IndexOf (u.ib (-1556850351));
								if (index >= 0 && routerState.ReceiveBuffer.IndexOf (Environment.NewLine, index) > 0 || MillisSince (routerState.LastWriteTime) >= routerState.WriteDelay)
								{
									// Attempts already counts the sends made. After the tenth
									// send, 10 + 1 > 10 holds and the item is dropped, so an item
									// is sent at most ten times.
									if (routerState.Attempts + 1 > 10)
									{
										finished = true;
									}
									else
									{
										// Send The Command One More Time.
										try
										{
											pending.Kind = PendingKind.Write;
											routerState.Queue [0] = pending;
										}
										catch {}
									}
								}
							}

							// Removing the head and restarting the stopwatch from zero puts the
							// query cycle back at Idle with a fresh interval before the next
							// query.
							if (finished)
							{
								routerState.Queue.RemoveAt (0);
								pollState.State = PollPhase.Idle;
								routerState.Stopwatch.Reset ();
								routerState.Attempts = 0;
							}
							break;
						}
					}
				}
				catch {}

				pending = default(PendingWrite);
			}

			#endregion

			/// <summary>
			/// Sends one queued item and updates the cached route at once, before any reply.
			/// Retries therefore re-send the command but find the cache already set.
			/// </summary>
			private void ApplyRoute (PendingWrite pending)
			{
				bool changed;
				S_OutputInput output;
				string command = string.Empty;

				changed = false;
				if (IsPortOpen ())
				{
					// Reading and discarding pending input, then clearing the buffer, ensures the
					// buffer holds only the reply to this command.
					ReadText ();
					routerState.ReceiveBuffer = string.Empty;
					if (!string.IsNullOrEmpty (pending.Label))
					{
						command = pending.Label;
					}
					else
					{
						// Output numbers map to letters starting at A. For example, output 3 with
						// value 5 gives 65 + 3 - 1 = 'C', so the command is "C5".
						command = ((char)(65 + pending.Output - 1)).ToString () + pending.Value.ToString ();
					}
					SendText (command + Environment.NewLine, true);

					// The struct is copied out, changed and stored back, because changing an
					// element copy would not update the array.
					output = routerState.Outputs [pending.Output];
					switch (pending.WriteType)
					{
					case EnumWriteType.Audio:
						if (output.Audio != pending.Value)
						{
							output.Audio = pending.Value;
							changed = true;
						}
						break;
					case EnumWriteType.Video:
						if (output.Video != pending.Value)
						{
							output.Video = pending.Value;
							changed = true;
						}
						break;
					case EnumWriteType.AudioFollowVideo:
						if (output.Video != pending.Value)
						{
							output.Video = pending.Value;
							changed = true;
						}
						if (output.Audio != pending.Value)
						{
							output.Audio = pending.Value;
							changed = true;
						}
						break;
					}
					routerState.Outputs [pending.Output] = output;

					// Callbacks get the whole Outputs array, and only when a field actually
					// changed.
					if (changed)
					{
						outputChanged?.Invoke (routerState.Outputs);
					}
				}
			}

			/// <summary>
			/// Runs the status query cycle. Idle becomes Request once PollDelay has passed. Request
			/// sends the query once WriteDelay allows and moves to Waiting. Waiting parses the
			/// reply into Outputs, or after a failure goes back to Request.
			/// </summary>
			private void ProcessResponse ()
			{
				int index, value;
				string response = string.Empty;
				int count;
				byte[] bytes;
				List<int> inputs = new List<int> ();
				bool failed, changed;
				int start;
				PendingWrite pending = default(PendingWrite);

				bytes = new byte[0];
				try
				{
					if (IsPortOpen ())
					{
						if (pollState.State == PollPhase.Idle && PollDelay > 0)
						{
							// A stopped stopwatch means no query has completed since start or
							// since the last write finished, so a query goes out right away.
							if (!routerState.Stopwatch.IsRunning || routerState.Stopwatch.ElapsedMilliseconds >= PollDelay)
							{
								pollState.State = PollPhase.Request;
							}
						}

						if (pollState.State == PollPhase.Request)
						{
							if (routerState.WriteDelay == 0 || MillisSince (routerState.LastWriteTime) >= routerState.WriteDelay)
							{
								ReadText ();
								routerState.ReceiveBuffer = string.Empty;
								pollState.PendingBytes.Clear ();
								// Sent with error reporting off, so a failed query write raises no
								// Write error. The reply timeout later reports StatusNotReceived.
								response = u.ib (-1556850314) + Environment.NewLine;
								SendText (response, false);
								pollState.State = PollPhase.Waiting;
								pollState.LastPollTime = DateTime.UtcNow;
							}
						}

						if (pollState.State == PollPhase.Waiting)
						{
							response = routerState.ReceiveBuffer;
							// The reply counts as complete only when all three markers are
							// present. Parsing starts at the first one.
							index = response.ToLower ().IndexOf (u.ib (-1556850419));
							if (index >= 0 && response.ToLower ().IndexOf (u.ib (-1556850411)) >= 0 && response.ToLower ().IndexOf (u.ib (-1556849971)) >= 0)
							{
								inputs.Clear ();
								// One slot per input, preset to 0, so entries missing from the
								// reply become 0 and not stale values.
								for (count = 1; count <= InputCount; count++)
								{
									inputs.Add (0);
								}

								try
								{
									bytes = EncodeText (response.Substring (index));
									start = 0;
									for (count = 1; count <= InputCount; count++)
									{
										// Each entry is found by a byte of value 26. The output
										// letter sits two bytes after it and the input digit two
										// bytes before it.
										index = Array.IndexOf<byte> (bytes, Convert.ToByte (26), start);
										if (index < 0)
										{
											break;
										}
										// Letters map back to numbers from A, and the digit is
										// taken from '0'. For example, 'C' (67) gives 3 and '5'
										// (53) gives 5, so inputs[2] = 5. Only one digit is read
										// per entry.
										value = bytes [index + 2] - 64;
										if (value >= 1 && value <= InputCount)
										{
											// An entry too close to either end of the bytes
											// throws, which the catch turns into stopping the
											// parse with the slots read so far.
											inputs [value - 1] = bytes [index - 2] - 48;
										}
										start = index + 1;
									}
								}
								catch {}

								bytes = new byte[0];
								changed = false;
								count = 0;
								// Slot index maps to output count = index + 1, so Outputs[0] is
								// never touched here.
								for (index = 0; index <= inputs.Count - 1; index++)
								{
									count++;
									try
									{
										value = inputs [index];
										// Values outside 1 to OutputCount, including the 0 of an
										// unparsed slot, are stored as 0.
										if (value < 1 || value > OutputCount)
										{
											value = 0;
										}
										if (routerState.Outputs [count].Video != value)
										{
											routerState.Outputs [count].Video = value;
											changed = true;
										}
										if (routerState.Outputs [count].Audio != value)
										{
											routerState.Outputs [count].Audio = value;
											changed = true;
										}
									}
									catch {}
								}

								if (changed)
								{
									outputChanged?.Invoke (routerState.Outputs);
								}
								// Restarting the stopwatch makes the next query wait PollDelay
								// milliseconds from now.
								pollState.State = PollPhase.Idle;
								routerState.Stopwatch.Restart ();
							}
							else
							{
								failed = false;
								// This marker followed by a newline makes the router's reply count
								// as a failure. A label-only write is placed at the front of the
								// queue, so Poll sends it before any other item.
								index = response.ToLower ().IndexOf (u.ib (-1556849947));
								if (index >= 0 && response.IndexOf (Environment.NewLine, index) > 0)
								{
									failed = true;
									pending.Kind = PendingKind.Write;
									pending.Label = u.ib (-1556855645);
									if (routerState.Queue.Count > 0)
									{
										routerState.Queue.Insert (0, pending);
									}
									else
									{
										routerState.Queue.Add (pending);
									}
								}
								else
								{
									index = response.ToLower ().IndexOf (u.ib (-1556850351));
									// An error marker, or no full reply within PollDelay since the
									// query was sent, fails the query.
									if (index >= 0 && response.IndexOf (Environment.NewLine, index) > 0 || MillisSince (pollState.LastPollTime) >= PollDelay)
									{
										failed = true;
									}
								}

								if (failed)
								{
									// Going back to Request resends the query on the next call
									// once WriteDelay allows.
									pollState.State = PollPhase.Request;
									errorHandler?.Invoke (EnumError.StatusNotReceived, string.Empty);
								}
							}
						}
					}
				}
				catch {}

				inputs.Clear ();
			}

			/// <summary>
			/// Called by SerialPort on its own event thread, so ReceiveBuffer grows alongside the
			/// Poll calls that read and clear it.
			/// </summary>
			private void OnDataReceived (object sender, SerialDataReceivedEventArgs e)
			{
				try
				{
					routerState.ReceiveBuffer = routerState.ReceiveBuffer + ReadText ();
				}
				catch {}
			}

			/// <summary>
			/// A successful write stamps LastWriteTime, which gates the next send through
			/// WriteDelay. Errors reach the error callbacks only when reportError is true.
			/// </summary>
			private bool SendBytes (byte[] writeBytes, bool reportError)
			{
				bool success = default(bool);

				try
				{
					port.Write (writeBytes, 0, writeBytes.Length);
					routerState.LastWriteTime = DateTime.UtcNow;
					success = true;
				}
				catch (Exception ex)
				{
					if (reportError)
					{
						errorHandler?.Invoke (EnumError.Write, ex.Message);
					}
					success = false;
				}

				return success;
			}
			/// <summary>
			/// Same as SendBytes for text. ApplyRoute reports errors, status queries do not.
			/// </summary>
			private bool SendText (string writeString, bool reportError)
			{
				bool success = default(bool);

				try
				{
					port.Write (writeString);
					routerState.LastWriteTime = DateTime.UtcNow;
					success = true;
				}
				catch (Exception ex)
				{
					if (reportError)
					{
						errorHandler?.Invoke (EnumError.Write, ex.Message);
					}
					success = false;
				}

				return success;
			}

			/// <summary>
			/// Returns an empty string when the port is closed or the read throws.
			/// </summary>
			private string ReadText ()
			{
				string readText = string.Empty;
				if (IsPortOpen ())
				{
					try
					{
						readText = port.ReadExisting ();
					}
					catch {}
				}
				return readText;
			}

			private byte[] ReadTextBytes (ref string readString)
			{
				readString = ReadText ();
				return EncodeText (readString);
			}

			private byte[] ReceiveBytes ()
			{
				byte[] readBytes = new byte[0];

				if (IsPortOpen ())
				{
					try
					{
						int available = port.BytesToRead;
						if (available > 0)
						{
							// The array length works out to exactly the byte count reported as
							// available.
							readBytes = new byte[available - 1 + 1];
							port.Read (readBytes, 0, available);
						}
					}
					catch {}
				}
				return readBytes;
			}

			/// <summary>
			/// Returns the raw bytes read and passes their text back through readString.
			/// </summary>
			private byte[] ReceiveBytesText (ref string readString)
			{
				byte[] readBytes = new byte[0];
				readBytes = ReceiveBytes ();
				readString = DecodeBytes (readBytes);
				return readBytes;
			}

			/// <summary>
			/// Uses the port's encoding, so the port must exist. Null or empty text gives an empty
			/// array without touching it.
			/// </summary>
			private byte[] EncodeText (string text)
			{
				byte[] bytes = new byte[0];
				if (!string.IsNullOrEmpty (text))
				{
					bytes = port.Encoding.GetBytes (text);
				}
				return bytes;
			}

			private string DecodeBytes (byte[] bytes)
			{
				string text = string.Empty;
				if (bytes.Length != 0)
				{
					text = port.Encoding.GetString (bytes);
				}
				return text;
			}

			/// <summary>
			/// Gives the elapsed milliseconds since start in UTC, as used by every WriteDelay and
			/// PollDelay check.
			/// </summary>
			private long MillisSince (DateTime start)
			{
				return MillisBetween (start, DateTime.UtcNow);
			}

			private long MillisBetween (DateTime start, DateTime end)
			{
				// If the subtraction throws, the result is this 365-day fallback, which is large
				// enough to pass any delay check.
				long r = 31536000000L;

				try
				{
					TimeSpan span = end.Subtract (start);
					r = (long)Math.Truncate (span.TotalMilliseconds);
				}
				catch {}

				// Fractions are cut off and the sign removed. For example, a start 1500.7 ms in
				// the past or future both give 1500.
				return Math.Abs (r);
			}
		#endregion
        }
    }
}
