using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Diagnostics;

namespace AlriRia
{
	public partial class VideoRouter
	{
		#region Serial Router

		private sealed partial class SerialRouter : IRouterDriver
		{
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
				public int Retries;
				public long WriteDelay;

				public string ReceiveBuffer;
				public List<PendingWrite> Queue;
				public bool IsSynced;

				public DateTime LastWriteTime;
				public Stopwatch Stopwatch;

				public S_OutputInput[] Outputs;
				public int Attempts;
			}
			internal struct PendingWrite
			{
				public PendingKind Kind;
				public EnumWriteType WriteType;
				public int Value;
				public int Output;
				public string Label;
			}

			#region External Controls

			public void Poll ()
			{
				PendingKind kind = default(PendingKind);
				int index;
				PendingWrite pending = default(PendingWrite);
				bool doWrite = false;
				bool finished;

				try
				{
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
							pending = routerState.Queue [0];
						}
						catch {}

						kind = pending.Kind;
						if (kind == PendingKind.AwaitingReply)
						{
							doWrite = true;
						}
						else if (routerState.WriteDelay == 0 || MillisSince (routerState.LastWriteTime) >= routerState.WriteDelay)
						{
							// If the send below fails, LastWriteTime keeps this past value, so the
							// reply wait in AwaitingReply is treated as already elapsed whenever
							// WriteDelay is under a minute.
							routerState.LastWriteTime = DateTime.UtcNow.AddMinutes (-1);
							doWrite = true;
						}
					}
					else
					{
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
							pending.Kind = PendingKind.AwaitingReply;
							try
							{
								routerState.Queue [0] = pending;
							}
							catch {}
							break;
						case PendingKind.AwaitingReply:
							finished = false;
							index = routerState.ReceiveBuffer.ToLower ().IndexOf (u.ib (-1556850361));
							// A reply counts only once a newline follows the match, so a partly
							// received line is not taken as complete.
							if (index >= 0 && routerState.ReceiveBuffer.IndexOf (Environment.NewLine, index) > 0)
							{
								finished = true;
							}
							else
							{
								index = routerState.ReceiveBuffer.ToLower ().IndexOf (u.ib (-1556850351));
								// && binds tighter than ||, so either a terminated error reply or
								// an elapsed WriteDelay since the last send triggers a resend.
								if (index >= 0 && routerState.ReceiveBuffer.IndexOf (Environment.NewLine, index) > 0 || MillisSince (routerState.LastWriteTime) >= routerState.WriteDelay)
								{
									// Attempts counts sends of the head command, so it is dropped
									// after its tenth send even if no reply has arrived.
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

							if (finished)
							{
								routerState.Queue.RemoveAt (0);
								pollState.State = PollPhase.Idle;
								// Reset leaves the stopwatch stopped, so the next idle check
								// starts a poll without waiting for PollDelay.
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

			private void ApplyRoute (PendingWrite pending)
			{
				bool changed;
				S_OutputInput output;
				string command = string.Empty;

				changed = false;
				if (IsPortOpen ())
				{
					// Drain the port and clear the buffer so the reply checks see only the
					// response to this command.
					ReadText ();
					routerState.ReceiveBuffer = string.Empty;
					if (!string.IsNullOrEmpty (pending.Label))
					{
						command = pending.Label;
					}
					else
					{
						// Default command is the output letter and the value, with output 1 as
						// 'A'; output 3 with value 5 gives "C5".
						command = ((char)(65 + pending.Output - 1)).ToString () + pending.Value.ToString ();
					}
					SendText (command + Environment.NewLine, true);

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

					if (changed)
					{
						// Listeners hear of the change as soon as the command is sent, before any
						// reply confirms it.
						outputChanged?.Invoke (routerState.Outputs);
					}
				}
			}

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
							// A stopped stopwatch means no poll has completed since the last
							// reset, so polling starts at once.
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
								response = u.ib (-1556850314) + Environment.NewLine;
								SendText (response, false);
								pollState.State = PollPhase.Waiting;
								pollState.LastPollTime = DateTime.UtcNow;
							}
						}

						if (pollState.State == PollPhase.Waiting)
						{
							response = routerState.ReceiveBuffer;
							index = response.ToLower ().IndexOf (u.ib (-1556850419));
							if (index >= 0 && response.ToLower ().IndexOf (u.ib (-1556850411)) >= 0 && response.ToLower ().IndexOf (u.ib (-1556849971)) >= 0)
							{
								inputs.Clear ();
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
										// Each record is found by byte 26; the output letter is
										// two bytes after it and a single ASCII digit two bytes
										// before. With '3' before and 'B' after, entry 2 becomes
										// 3.
										index = Array.IndexOf<byte> (bytes, Convert.ToByte (26), start);
										if (index < 0)
										{
											// An index past the end throws into the catch below,
											// which ends parsing but keeps the entries already
											// read.
											break;
										}
										value = bytes [index + 2] - 64;
										if (value >= 1 && value <= InputCount)
										{
											inputs [value - 1] = bytes [index - 2] - 48;
										}
										start = index + 1;
									}
								}
								catch {}

								bytes = new byte[0];
								changed = false;
								count = 0;
								// Entry 0 of the list maps to Outputs[1], since index 0 of Outputs
								// is unused.
								for (index = 0; index <= inputs.Count - 1; index++)
								{
									count++;
									try
									{
										value = inputs [index];
										if (value < 1 || value > OutputCount)
										{
											// Values outside 1..OutputCount are stored as 0.
											value = 0;
										}
										if (routerState.Outputs [count].Video != value)
										{
											routerState.Outputs [count].Video = value;
											changed = true;
										}
										// The poll reports one source per output, so audio is set
										// to the same value as video.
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
								pollState.State = PollPhase.Idle;
								// Restart makes the next poll wait a full PollDelay.
								routerState.Stopwatch.Restart ();
							}
							else
							{
								failed = false;
								index = response.ToLower ().IndexOf (u.ib (-1556849947));
								if (index >= 0 && response.IndexOf (Environment.NewLine, index) > 0)
								{
									failed = true;
									pending.Kind = PendingKind.Write;
									pending.Label = u.ib (-1556855645);
									if (routerState.Queue.Count > 0)
									{
										// The labelled command goes to the head of the queue so it
										// is sent before any pending routes.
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
									// Same precedence as in Poll: a terminated error reply or
									// PollDelay elapsed since the query both count as a failed
									// poll.
									if (index >= 0 && response.IndexOf (Environment.NewLine, index) > 0 || MillisSince (pollState.LastPollTime) >= PollDelay)
									{
										failed = true;
									}
								}

								if (failed)
								{
									// Back to Request so the query is sent again; a command queued
									// above is sent first, because Poll no longer sees the Waiting
									// phase.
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

			private void OnDataReceived (object sender, SerialDataReceivedEventArgs e)
			{
				try
				{
					// Raised on the serial port's event thread; text is appended so replies split
					// across several events accumulate.
					routerState.ReceiveBuffer = routerState.ReceiveBuffer + ReadText ();
				}
				catch {}
			}

			private bool SendBytes (byte[] writeBytes, bool reportError)
			{
				bool success = default(bool);

				try
				{
					port.Write (writeBytes, 0, writeBytes.Length);
					// LastWriteTime moves only on a successful write, so a failed send does not
					// hold back the next one.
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
							readBytes = new byte[available - 1 + 1];
							port.Read (readBytes, 0, available);
						}
					}
					catch {}
				}
				return readBytes;
			}

			private byte[] ReceiveBytesText (ref string readString)
			{
				byte[] readBytes = new byte[0];
				readBytes = ReceiveBytes ();
				readString = DecodeBytes (readBytes);
				return readBytes;
			}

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

			private long MillisSince (DateTime start)
			{
				return MillisBetween (start, DateTime.UtcNow);
			}

			private long MillisBetween (DateTime start, DateTime end)
			{
				// 31,536,000,000 ms is 365 days, returned if the subtraction throws; Math.Abs
				// makes a start time in the future count as elapsed.
				long r = 31536000000L;

				try
				{
					TimeSpan span = end.Subtract (start);
					r = (long)Math.Truncate (span.TotalMilliseconds);
				}
				catch {}

				return Math.Abs (r);
			}
		}
		#endregion

		#region Router Connection
		private sealed partial class RouterConnection : IRouterDriver
		{
			private sDev_Thread readState;
			private sDev_Status settings;
			private SerialPort serialPort;
			private StatusCallback outputChanged;
			private ErrorCallback errorRaised;
			private LogCallback statusChanged;
			private long timeoutMs;
			private bool isBusy;
			private int presetCount;
			private bool isPolling;

			public RouterConnection (EnumType type)
			{
				readState.list_receive = new List<byte>();

				// An hour in the past so the first write is not held back by WriteDelay.
				settings.dtWrite = DateTime.UtcNow.AddHours(-1);
				settings.list_receive_byte = new List<byte>();
				settings.bRunning = true;

				settings.eType = type;

				settings.Stopwatch = new Stopwatch();
				settings.list_sWriteCache = new List<sDev_Video_Write>();
				serialPort = null;

				// Index 0 is unused; the array is rebuilt whenever OutputCount changes.
				settings.sChannel = new S_OutputInput[OutputCount + 1];
			}

			public event StatusCallback OutputChanged
			{
				add { outputChanged += value; }
				remove { outputChanged -= value; }
			}
			public event ErrorCallback ErrorRaised
			{
				add { errorRaised += value; }
				remove { errorRaised -= value; }
			}
			public event LogCallback StatusChanged
			{
				add { statusChanged += value; }
				remove { statusChanged -= value; }
			}

			~RouterConnection()
			{
				Disconnect ();

				try
				{
					if (settings.list_sWriteCache != null)
					{
						settings.list_sWriteCache.Clear ();
						settings.list_sWriteCache = null;
					}
					if (serialPort != null)
					{
						serialPort.Dispose ();
						serialPort = null;
					}
				}
				catch {}
				settings.list_receive_byte.Clear ();
				settings.list_receive_byte = null;
				settings.sChannel = null;
				settings.Stopwatch.Reset ();
				settings.Stopwatch = null;
			}

			#region Commands

			public long TimeoutMs
			{
				get { return timeoutMs; }
				set { timeoutMs = value; }
			}

			public bool IsBusy
			{
				get { return isBusy; }
				set { isBusy = value; }
			}
			#endregion

			public int InputCount
			{
				get { return settings.iInput_Count; }
				set
				{
					if (settings.iInput_Count != value)
					{
						settings.iInput_Count = value;
					}
				}
			}
			public int OutputCount
			{
				get
				{
					return settings.iOutput_Count;
				}
				set
				{
					if (settings.iOutput_Count != value)
					{
						settings.iOutput_Count = value;
						S_OutputInput[] output = settings.sChannel;
						settings.sChannel = new S_OutputInput[settings.iOutput_Count + 1];
						if (output != null)
						{
							// Existing routes survive a resize; shrinking drops the outputs above
							// the new count.
							System.Array.Copy(output, settings.sChannel, Math.Min(settings.iOutput_Count + 1, output.Length));
						}
					}
				}
			}
			public int PresetCount
			{
				get { return presetCount; }
				set { presetCount = value; }
			}

			public bool IsPolling
			{
				get { return isPolling; }
				set { isPolling = value; }
			}

			public bool IsPortOpen ()
			{
				bool open = false;
				if (serialPort != null)
				{
					try
					{
						open = serialPort.IsOpen;
					}
					catch {}
				}
				return open;
			}

			#region External Controls
			public bool Open (string comPort, int baudRate, long deviceWait)
			{
				settings.iTimeout = deviceWait;

				// A new baud rate or port name (compared case-insensitively) closes the current
				// port so it is reopened with the new settings.
				if (settings.iPort_BaudRate != baudRate || string.Compare (settings.strPort_Name, comPort, true) != 0)
				{
					Disconnect ();
					settings.iPort_BaudRate = baudRate;
					settings.strPort_Name = comPort;
				}

				if (!IsPortOpen ())
				{
					if (!string.IsNullOrEmpty (settings.strPort_Name))
					{
						try
						{
							serialPort = new SerialPort();
							serialPort.DataReceived += OnDataReceived;
							serialPort.PortName = settings.strPort_Name;
							serialPort.BaudRate = settings.iPort_BaudRate;
							serialPort.Parity = Parity.None;
							serialPort.DataBits = 8;
							serialPort.StopBits = StopBits.One;
							serialPort.DtrEnable = true;
							serialPort.RtsEnable = true;
							serialPort.Open();
						}
						catch (Exception ex)
						{
							// On failure the port is dropped and the error reported; the return
							// value below then reads false.
							serialPort = null;
							errorRaised?.Invoke(EnumError.Open, ex.Message);
						}
					}
				}

				bool r;
				if (IsPortOpen ())
				{
					r = true;
				}
				else
				{
					r = false;
				}

				return r;
			}

			public void Disconnect ()
			{
				if (IsPortOpen())
				{
					try
					{
						serialPort.Close();
					}
					catch
					{}
					try
					{
						serialPort.Dispose();
					}
					catch
					{}
				}
			}

			public void QueueWrite (EnumWriteType writeType, int valueInt0, int valueInt1)
			{
				bool useCommand = false;
				sDev_Video_Write newCommand = default(sDev_Video_Write);

				switch (writeType)
				{
				case EnumWriteType.Preset:
					if (valueInt0 >= 1 && valueInt0 <= PresetCount)
					{
						useCommand = true;
					}
					break;
				case EnumWriteType.Preview:
					// Preview commands are never queued.
					break;
				default:
					// Routes need an input in 1..InputCount and an output in 1..OutputCount;
					// anything else is dropped without an error.
					if (valueInt0 >= 1 && valueInt0 <= InputCount && valueInt1 >= 1 && valueInt1 <= OutputCount)
					{
						useCommand = true;
					}
					break;
				}
				if (useCommand)
				{
					newCommand.eType = EnumCommandType.Change;
					newCommand.cWriteType = writeType;
					newCommand.iSource = valueInt0;
					newCommand.iDestination = valueInt1;
					settings.list_sWriteCache.Add(newCommand);
				}
			}

			public void Poll ()
			{
				sDev_Video_Write command = default(sDev_Video_Write);
				bool doWrite = false;

				try
				{
					if (settings.list_sWriteCache.Count < 1)
					{
						if (TimeoutMs > 0)
						{
							//Query Only When Idling
							command.eType = EnumCommandType.Check;
							doWrite = true;
						}
					}
					else if (settings.iTimeout == 0 || MillisSince (settings.dtWrite) >= settings.iTimeout)
					{
						command = settings.list_sWriteCache [0];
						// The command leaves the queue before sending, so it is sent once with no
						// retry and is lost if the write fails.
						settings.list_sWriteCache.RemoveAt (0);
						doWrite = true;
					}

					if (doWrite)
					{
						switch (command.eType)
						{
						case EnumCommandType.Check:
							ProcessResponse ();
							break;
						case EnumCommandType.Change:
							ApplyRoute (command);
							// After a route the read phase returns to Idle and the stopwatch is
							// stopped.
							readState.eWriteMode = EnumWriteMode.Idle;
							settings.Stopwatch.Reset ();
							break;
						}
					}
				}
				catch {}
			}

			#endregion
		}
		#endregion
	}
}
