/*
 * Drives a video router over a serial port. Callers queue routing commands with __WriteData, and
 * repeated calls to __TimerExecute send them one at a time and poll the router's crosspoint status
 * between them. Each sent command stays at the head of the queue as a Wait entry. It is removed
 * once text containing "UJM/" arrives or the write delay elapses, after which a status poll is due
 * at once. RequestStatus steps through Idle, SendRequest and WaitReply: it sends "MONI?" and
 * parses the reply into each output's Video and Audio input. The port's DataReceived handler
 * appends incoming text, each write clears it first, and the cached output table goes to status
 * handlers whenever it changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;

namespace AlriRia
{
    public partial class VideoRouter
    {
		private sealed partial class SerialStreamChannel : VideoRouter.IRouterDriver
		{
			/// <summary>
			/// Poll-cycle state for status queries: the current step, a byte buffer cleared before
			/// each query, and the time the query went out.
			/// </summary>
			private PollState receiveState;

			/// <summary>
			/// Shared by the timer path and the DataReceived handler: port settings, write delay
			/// and last write time, text received since the last send, the pending command queue
			/// and the cached routing table.
			/// </summary>
			private DeviceState state;

			private SerialPort port;

			private StatusCallback statusHandler;

			private ErrorCallback errorHandler;

			private LogCallback logHandler;

			/// <summary>
			/// Status poll period in milliseconds, read through __LastStatusWriteTime_Get. Zero or
			/// less stops new status queries, and the same value is the timeout for a status reply.
			/// </summary>
			private long statusInterval;

			private bool existOnlyAudioFollowVideo;

			/// <summary>
			/// Upper bound for preset numbers accepted by __WriteData.
			/// </summary>
			private int presetCount;

			private bool hasPreview;

			public SerialStreamChannel(VideoRouter.EnumType c)
			{
				checked
				{
					receiveState.Buffer = new List<byte>();
					// Starting an hour in the past means the first write is not held back by any
					// write delay under 3,600,000 ms.
					state.LastWrite = DateTime.UtcNow.AddHours(-1.0);
					state.Received = string.Empty;
					state.Active = true;
					state.Type = c;
					state.StatusTimer = new Stopwatch();
					state.WriteQueue = new List<WriteCommand>();
					port = null;
					// Outputs is 1-based: slot 0 is unused and slots 1..OutputCount hold each
					// output's inputs, so the array is one longer than the output count.
					state.Outputs = new S_OutputInput[__MaxOutput_Get() + 1];
				}
			}

			public void AddStatusHandler(StatusCallback c)
			{
				// Read the current delegate, combine, and swap the result in only if no other
				// thread replaced it meanwhile; otherwise retry with the newer value. The other
				// handler methods below use the same loop.
				StatusCallback current = statusHandler;
				StatusCallback comparand;
				do
				{
					comparand = current;
					StatusCallback combined = (StatusCallback)Delegate.Combine(comparand, c);
					current = Interlocked.CompareExchange(ref statusHandler, combined, comparand);
				}
				while ((object)current != comparand);
			}

			public void RemoveStatusHandler(StatusCallback c)
			{
				// Removing a handler that was never added leaves the invocation list unchanged.
				StatusCallback current = statusHandler;
				StatusCallback comparand;
				do
				{
					comparand = current;
					StatusCallback combined = (StatusCallback)Delegate.Remove(comparand, c);
					current = Interlocked.CompareExchange(ref statusHandler, combined, comparand);
				}
				while ((object)current != comparand);
			}

			public void AddErrorHandler(ErrorCallback c)
			{
				ErrorCallback current = errorHandler;
				ErrorCallback comparand;
				do
				{
					comparand = current;
					ErrorCallback combined = (ErrorCallback)Delegate.Combine(comparand, c);
					current = Interlocked.CompareExchange(ref errorHandler, combined, comparand);
				}
				while ((object)current != comparand);
			}

			public void RemoveErrorHandler(ErrorCallback c)
			{
				ErrorCallback current = errorHandler;
				ErrorCallback comparand;
				do
				{
					comparand = current;
					ErrorCallback combined = (ErrorCallback)Delegate.Remove(comparand, c);
					current = Interlocked.CompareExchange(ref errorHandler, combined, comparand);
				}
				while ((object)current != comparand);
			}

			public void AddLogHandler(LogCallback c)
			{
				LogCallback current = logHandler;
				LogCallback comparand;
				do
				{
					comparand = current;
					LogCallback combined = (LogCallback)Delegate.Combine(comparand, c);
					current = Interlocked.CompareExchange(ref logHandler, combined, comparand);
				}
				while ((object)current != comparand);
			}

			public void RemoveLogHandler(LogCallback c)
			{
				LogCallback current = logHandler;
				LogCallback comparand;
				do
				{
					comparand = current;
					LogCallback combined = (LogCallback)Delegate.Remove(comparand, c);
					current = Interlocked.CompareExchange(ref logHandler, combined, comparand);
				}
				while ((object)current != comparand);
			}

			~SerialStreamChannel()
			{
				// An open port is closed first. A port object that exists but is not open is
				// disposed in the try block below.
				__Disconect();
				try
				{
					if (state.WriteQueue != null)
					{
						state.WriteQueue.Clear();
						state.WriteQueue = null;
					}
					if (port != null)
					{
						port.Dispose();
						port = null;
					}
				}
				catch (Exception ex)
				{
				}
				state.Received = string.Empty;
				state.Outputs = null;
				state.StatusTimer.Reset();
				state.StatusTimer = null;
			}

			public long __LastStatusWriteTime_Get()
			{
				return statusInterval;
			}

			public void __LastStatusWriteTime_Set(long c)
			{
				statusInterval = c;
			}

			public bool __ExistOnlyAudioFollowVideo_Get()
			{
				return existOnlyAudioFollowVideo;
			}

			public void __ExistOnlyAudioFollowVideo_Set(bool c)
			{
				existOnlyAudioFollowVideo = c;
			}

			public int __MaxInput_Get()
			{
				return state.InputCount;
			}

			public void __MaxInput_Set(int c)
			{
				// The input count sizes no array; it only bounds the input numbers accepted by
				// __WriteData and by status parsing.
				if (state.InputCount != c)
				{
					state.InputCount = c;
				}
			}

			public int __MaxOutput_Get()
			{
				return state.OutputCount;
			}

			public void __MaxOutput_Set(int c)
			{
				checked
				{
					// Resizes Outputs and keeps existing entries. Going from 8 to 4 outputs copies
					// slots 0..4 of the old 9. Going from 4 to 8 copies all 5 old slots and leaves
					// 5..8 at their defaults. checked makes a count of int.MaxValue throw instead
					// of wrapping.
					if (state.OutputCount != c)
					{
						state.OutputCount = c;
						S_OutputInput[] previous = state.Outputs;
						state.Outputs = new S_OutputInput[state.OutputCount + 1];
						if (previous != null)
						{
							Array.Copy(previous, state.Outputs, Math.Min(state.OutputCount + 1, previous.Length));
						}
					}
				}
			}

			public int __MaxPreset_Get()
			{
				return presetCount;
			}

			public void __MaxPreset_Set(int c)
			{
				presetCount = c;
			}

			public bool __HasPreview_Get()
			{
				return hasPreview;
			}

			public void __HasPreview_Set(bool c)
			{
				hasPreview = c;
			}

			public bool __IsOpen()
			{
				// A null port counts as closed, and so does any exception from IsOpen.
				bool result = false;
				if (port != null)
				{
					try
					{
						return port.IsOpen;
					}
					catch (Exception ex)
					{
					}
				}
				return result;
			}

			public bool __Connect(string c, int l, long r)
			{
				// The write delay is updated on every call, even when no reconnect happens.
				state.WriteDelay = r;
				// The port name compares case-insensitively, so "COM3" and "com3" do not force a
				// reconnect. A change in either setting closes the current port before the new
				// values are stored.
				if (state.BaudRate != l || string.Compare(state.PortName, c, true) != 0)
				{
					__Disconect();
					state.BaudRate = l;
					state.PortName = c;
				}
				// Opens only when the port is closed and a name is set, so repeating the call on
				// an open port just returns true.
				if (!__IsOpen() && !string.IsNullOrEmpty(state.PortName))
				{
					try
					{
						port = new SerialPort();
						// The handler is attached before Open, so text arriving right after
						// opening already reaches state.Received.
						port.DataReceived += OnDataReceived;
						port.PortName = state.PortName;
						port.BaudRate = state.BaudRate;
						port.Parity = Parity.None;
						port.DataBits = 8;
						port.StopBits = StopBits.One;
						port.DtrEnable = true;
						port.RtsEnable = true;
						port.Open();
					}
					catch (Exception ex)
					{
						// On failure the port is dropped and error handlers get Open with the
						// exception message; the method then returns false.
						port = null;
						errorHandler?.Invoke(VideoRouter.EnumError.Open, ex.Message);
					}
				}
				return __IsOpen();
			}

			public void __Disconect()
			{
				// A closed port returns early. Close and Dispose are tried separately, so a
				// failing Close still leads to Dispose.
				if (!__IsOpen())
				{
					return;
				}
				try
				{
					port.Close();
				}
				catch (Exception ex)
				{
				}
				try
				{
					port.Dispose();
				}
				catch (Exception ex2)
				{
				}
				port = null;
			}

			public void __WriteData(VideoRouter.EnumWriteType c, int l, int r)
			{
				bool flag = false;
				WriteCommand item = default(WriteCommand);
				// Preset accepts l in 1..MaxPreset and ignores r. Preview is never queued. Every
				// other type needs input l in 1..MaxInput and output r in 1..MaxOutput. Anything
				// else is dropped silently; with 16 inputs and 8 outputs, (Video, 3, 9) is dropped
				// and (Video, 3, 8) is queued.
				if (c == VideoRouter.EnumWriteType.Preset)
				{
					if (l >= 1 && l <= __MaxPreset_Get())
					{
						flag = true;
					}
				}
				else if (c != VideoRouter.EnumWriteType.Preview)
				{
					if (l >= 1 && l <= __MaxInput_Get() && r >= 1 && r <= __MaxOutput_Get())
					{
						flag = true;
					}
				}
				if (flag)
				{
					item.Kind = CommandKind.Send;
					item.WriteType = c;
					item.Input = l;
					item.Output = r;
					// Queued, not sent; __TimerExecute sends the head entry on a later tick.
					state.WriteQueue.Add(item);
				}
			}

			/// <summary>
			/// One scheduler tick, to be called repeatedly. With an empty queue it continues status
			/// polling. Otherwise it sends the head command once the write delay has passed, or
			/// checks whether that command has finished. While a status reply is awaited, queued
			/// commands wait and the poll continues. All exceptions are swallowed.
			/// </summary>
			public void __TimerExecute()
			{
				int index = default(int);
				WriteCommand item = default(WriteCommand);
				bool flag = false;
				try
				{
					if (state.WriteQueue.Count < 1)
					{
						if (__LastStatusWriteTime_Get() > 0)
						{
							item.Kind = CommandKind.Status;
							flag = true;
						}
					}
					else if (receiveState.Step != PollStep.WaitReply)
					{
						try
						{
							item = state.WriteQueue[0];
						}
						catch (Exception ex)
						{
						}
						CommandKind kind = item.Kind;
						if (kind == CommandKind.Wait)
						{
							flag = true;
						}
						else if (state.WriteDelay == 0 || ElapsedMilliseconds(state.LastWrite) >= state.WriteDelay)
						{
							// A successful Send overwrites this with the current time. If the
							// write fails, LastWrite stays a minute back, so the Wait step ends on
							// its next tick whenever the delay is at most 60000 ms.
							state.LastWrite = DateTime.UtcNow.AddMinutes(-1.0);
							flag = true;
						}
					}
					else
					{
						item.Kind = CommandKind.Status;
						flag = true;
					}
					if (flag)
					{
						switch (item.Kind)
						{
						case CommandKind.Status:
							RequestStatus();
							break;
						case CommandKind.Send:
							SendCommand(item);
							// WriteCommand is a value type, so the changed Kind must be stored
							// back into the list for the next tick to see Wait.
							item.Kind = CommandKind.Wait;
							try
							{
								state.WriteQueue[0] = item;
							}
							catch (Exception ex2)
							{
							}
							break;
						case CommandKind.Wait:
							flag = false;
							// Wait ends when the received text contains "UJM/" or, without it,
							// once the write delay has passed since the send. With a delay of 0 it
							// ends on the next tick.
							index = state.Received.IndexOf("UJM/");
							if (index >= 0 || ElapsedMilliseconds(state.LastWrite) >= state.WriteDelay)
							{
								flag = true;
							}
							if (flag)
							{
								state.WriteQueue.RemoveAt(0);
								receiveState.Step = PollStep.Idle;
								// Resetting StatusTimer stops it, so the next poll is due immediately
								// after a command finishes.
								state.StatusTimer.Reset();
								state.ErrorState = 0;
							}
							break;
						}
					}
				}
				catch (Exception ex3)
				{
				}
				item = default(WriteCommand);
			}

			private void SendCommand(WriteCommand c)
			{
				string text = string.Empty;
				bool flag = default(bool);
				if (__IsOpen())
				{
					// Pending input is drained and Received cleared, so the "UJM/" check in the
					// Wait step sees only text that arrives after this write.
					ReadExisting();
					state.Received = string.Empty;
					if (!string.IsNullOrEmpty(c.RawText))
					{
						text = c.RawText;
					}
					else
					{
						// Numbers are written in decimal with no padding: input 3 to output 12
						// gives "LC003/12".
						text = "LC00" + c.Input + "/" + c.Output;
					}
					Send(text, true);
					// The cache is updated as sent, without waiting for confirmation and whatever
					// Send returned. The next parsed status reply overwrites it.
					VideoRouter.S_OutputInput s_OutputInput = state.Outputs[c.Output];
					// Preset matches no case, so its entry is written back unchanged and no status
					// event fires.
					switch (c.WriteType)
					{
					case VideoRouter.EnumWriteType.Audio:
						if (s_OutputInput.Audio != c.Input)
						{
							s_OutputInput.Audio = c.Input;
							flag = true;
						}
						break;
					case VideoRouter.EnumWriteType.Video:
						if (s_OutputInput.Video != c.Input)
						{
							s_OutputInput.Video = c.Input;
							flag = true;
						}
						break;
					case VideoRouter.EnumWriteType.AudioFollowVideo:
						if (s_OutputInput.Video != c.Input)
						{
							s_OutputInput.Video = c.Input;
							flag = true;
						}
						if (s_OutputInput.Audio != c.Input)
						{
							s_OutputInput.Audio = c.Input;
							flag = true;
						}
						break;
					}
					state.Outputs[c.Output] = s_OutputInput;
					if (flag)
					{
						statusHandler?.Invoke(state.Outputs);
					}
				}
			}

			private void RequestStatus()
			{
				int valuesEnd = default(int);
				int offset = default(int);
				int value = default(int);
				int output = default(int);
				string text = string.Empty;
				List<int> inputs = new List<int>();
				try
				{
					checked
					{
						if (__IsOpen())
						{
							// The serial path uses the same poll cycle as the Sierra driver: idle, request, then
							// wait for the reply.
							if (receiveState.Step == PollStep.Idle && __LastStatusWriteTime_Get() > 0)
							{
								// A stopped timer makes the poll due at once; this happens before
								// any reply and after a command finishes. Otherwise the query
								// waits until the interval has passed since the last parsed reply.
								if (!state.StatusTimer.IsRunning || state.StatusTimer.ElapsedMilliseconds >= __LastStatusWriteTime_Get())
								{
									receiveState.Step = PollStep.SendRequest;
								}
							}
							if (receiveState.Step == PollStep.SendRequest && (state.WriteDelay == 0 || ElapsedMilliseconds(state.LastWrite) >= state.WriteDelay))
							{
								// Stale input is discarded so the reply search starts from text
								// sent after the query. Write errors from the query itself are not
								// reported.
								ReadExisting();
								state.Received = string.Empty;
								receiveState.Buffer.Clear();
								text = "MONI?";
								Send(text, false);
								receiveState.Step = PollStep.WaitReply;
								// RequestTime records when the query went out, for the reply timeout
								// below.
								receiveState.RequestTime = DateTime.UtcNow;
							}
							if (receiveState.Step == PollStep.WaitReply)
							{
								string reply = state.Received;
								int headerIndex = reply.IndexOf("UJM/");
								// A reply is complete when "UJM/" is found and, after it, the
								// marker for the last output. With 8 outputs that marker is
								// "VALUE08/"; "00" pads to two digits, while 120 stays "120".
								valuesEnd = headerIndex >= 0 ? reply.IndexOf("VALUE" + __MaxOutput_Get().ToString("00") + "/", headerIndex) : -1;
								if (headerIndex >= 0 && valuesEnd >= 0)
								{
									valuesEnd = reply.IndexOf("/", valuesEnd);
									inputs.Clear();
									// One slot per output starts at 0, so outputs missing from the
									// reply end up as 0.
									for (int k = 1; k <= __MaxOutput_Get(); k++)
									{
										inputs.Add(0);
									}
									try
									{
										// The values run from 10 characters past the header up to
										// the slash of the last-output marker. A short or
										// non-numeric field ends parsing, and records read before
										// it are kept.
										reply = reply.Substring(headerIndex + 10, valuesEnd - (headerIndex + 10));
										offset = 0;
										int outputCount = __MaxOutput_Get();
										for (int i = 1; i <= outputCount; i++)
										{
											// Each record is 9 characters: its first 2 give the
											// output number and characters 3 to 6 the input. The
											// third record starts at offset 18, with the output at
											// 18..19 and the input at 21..24. Records are placed
											// by their own output number, and a number outside
											// 1..MaxOutput is skipped.
											value = Convert.ToInt32(reply.Substring(offset, 2));
											if (value >= 1 && value <= __MaxOutput_Get())
											{
												inputs[value - 1] = Convert.ToInt32(reply.Substring(offset + 3, 4));
											}
											offset += 9;
										}
									}
									catch (Exception ex)
									{
									}
									bool changed = false;
									output = 0;
									int lastIndex = inputs.Count - 1;
									for (int i = 0; i <= lastIndex; i++)
									{
										output++;
										try
										{
											value = inputs[i];
											// Inputs outside 1..MaxInput are stored as 0.
											if (value < 1 || value > __MaxInput_Get())
											{
												value = 0;
											}
											// Video and Audio both get the parsed input, so a poll
											// sets every output's audio to its video input.
											if (state.Outputs[output].Video != value)
											{
												state.Outputs[output].Video = value;
												changed = true;
											}
											if (state.Outputs[output].Audio != value)
											{
												state.Outputs[output].Audio = value;
												changed = true;
											}
										}
										catch (Exception ex2)
										{
										}
									}
									if (changed)
									{
										statusHandler?.Invoke(state.Outputs);
									}
									receiveState.Step = PollStep.Idle;
									// The interval counts from this reply, so the next query is
									// due __LastStatusWriteTime_Get ms later.
									state.StatusTimer.Restart();
								}
								else
								{
									bool timedOut = false;
									// With no complete reply within one status interval of the
									// query, StatusNotReceived is raised and the query is re-sent
									// on a later tick, still subject to the write delay. With a
									// 1000 ms interval this happens 1000 ms after the send.
									if (ElapsedMilliseconds(receiveState.RequestTime) >= __LastStatusWriteTime_Get())
									{
										timedOut = true;
									}
									if (timedOut)
									{
										receiveState.Step = PollStep.SendRequest;
										errorHandler?.Invoke(VideoRouter.EnumError.StatusNotReceived, string.Empty);
									}
								}
							}
						}
					}
				}
				catch (Exception ex3)
				{
				}
				inputs.Clear();
			}

			private void OnDataReceived(object c, SerialDataReceivedEventArgs l)
			{
				try
				{
					// Runs on the port's event thread and appends whatever text is buffered; the
					// timer path reads and clears the same string.
					state.Received = state.Received + ReadExisting();
				}
				catch (Exception ex)
				{
				}
			}

        // シリアルポート接続型コントローラ管理用
            /// <summary>
            /// LastWriteTime moves only when the write succeeds. The error event fires only when
            /// reportError is set, but failure is returned either way.
            /// </summary>
            private Boolean Send(Byte[] data, Boolean reportError)
            {
                Boolean result;
                try
                {
                    this.port.Write(data, 0, data.Length);
                    this.state.LastWrite = DateTime.UtcNow;
                    result = true;
                }
                catch (System.Exception ex)
                {
                    if (reportError)
                    {
                        this.errorHandler?.Invoke(VideoRouter.EnumError.Write, ex.Message);
                    }
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// Queued commands pass reportError true and status queries false. The port converts
            /// the text with its Encoding.
            /// </summary>
            private Boolean Send(String text, Boolean reportError)
            {
                Boolean result;
                try
                {
                    this.port.Write(text);
                    this.state.LastWrite = DateTime.UtcNow;
                    result = true;
                }
                catch (System.Exception ex)
                {
                    if (reportError)
                    {
                        this.errorHandler?.Invoke(VideoRouter.EnumError.Write, ex.Message);
                    }
                    result = false;
                }
                return result;
            }

            private String ReadExisting()
            {
                // Returns empty when the port is closed or the read throws, so callers that drain
                // before writing need no extra checks.
                String result = String.Empty;
                if (this.__IsOpen())
                {
                    try
                    {
                        result = this.port.ReadExisting();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                return result;
            }

            private Byte[] ReadExisting(ref String text)
            {
                // The returned bytes are the text re-encoded with the port's Encoding, not the
                // bytes as read.
                text = this.ReadExisting();
                return this.EncodeText(text);
            }

            private Byte[] ReadBytes()
            {
                Int32 num = default(Int32);
                Byte[] result = new Byte[0];
                if (this.__IsOpen())
                {
                    try
                    {
                        // Reads only what is already buffered; with nothing buffered the empty
                        // array is returned.
                        num = this.port.BytesToRead;
                        if (num > 0)
                        {
                            result = new Byte[num - 1 + 1];
                            this.port.Read(result, 0, num);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                return result;
            }

            private Byte[] ReadBytes(ref String text)
            {
                Byte[] array = new Byte[0];
                array = this.ReadBytes();
                text = this.DecodeText(array);
                return array;
            }

            private Byte[] EncodeText(String text)
            {
                Byte[] result = new Byte[0];
                // Null or empty text yields an empty array without using the port.
                if (!String.IsNullOrEmpty(text))
                {
                    result = this.port.Encoding.GetBytes(text);
                }
                return result;
            }

            private String DecodeText(Byte[] data)
            {
                String result = String.Empty;
                // An empty array yields an empty string without using the port.
                if (data.Length != 0)
                {
                    result = this.port.Encoding.GetString(data);
                }
                return result;
            }

            private Int64 ElapsedMilliseconds(DateTime start)
            {
                return this.ElapsedMilliseconds(start, DateTime.UtcNow);
            }

            private Int64 ElapsedMilliseconds(DateTime start, DateTime end)
            {
                // If the subtraction or conversion throws, 31,536,000,000 ms (365 days) is
                // returned, so any delay check treats the time as passed.
                Int64 num = 31536000000L;
                TimeSpan timeSpan = default(TimeSpan);
                try
                {
                    TimeSpan timeSpan2 = end.Subtract(start);
                    timeSpan = timeSpan2;
                    num = (Int64)Math.Truncate(timeSpan.TotalMilliseconds);
                }
                catch (System.Exception)
                {
                }
                timeSpan = default(TimeSpan);
                // A start time in the future still counts as elapsed: a start one minute ahead
                // gives 60000, not -60000.
                return Math.Abs(num);
            }
		}
    }
}
