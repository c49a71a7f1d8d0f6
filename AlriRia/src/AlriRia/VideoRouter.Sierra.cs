/*
 * Drives a video router over TCP through a WelsaLio CSend client, keeping a queue of switch jobs
 * and a table that records which input feeds each output. Write validates a request and queues it.
 * Process must be called repeatedly: it advances a small state machine that marks the link ready
 * after connecting, sends the head job, removes it on a later due tick, or polls status when the
 * queue is empty. RequestStatus sends a query and parses the reply text that OnReceive gathers
 * into Outputs. OutputsChanged is raised whenever a route changes. WriteTimer spaces out
 * transmissions, IdleTimer spaces out polls and ConnectTimer limits how long the link may stay
 * un-ready.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace AlriRia
{
    public partial class VideoRouter
    {
    private sealed partial class NetworkDevice : IRouterDriver
    {
      /// <summary>
      /// Both state holders are mutable structs stored in fields, so their members are changed in
      /// place. Copying one into a local would detach the changes.
      /// </summary>
      private VideoRouter.NetworkDevice.ReceiveState receive;
      private VideoRouter.NetworkDevice.ConnectionState connection;
      private WelsaLio._TcpIp.CSend client;
      private long statusInterval;
      private bool active;
      private int deviceId;
      private bool locked;
      /// <summary>
      /// Terminator is built from character code 13. The queue, the empty received text and the
      /// timers are created before first use, because the other methods dereference them without
      /// checks.
      /// </summary>
      public NetworkDevice(VideoRouter.EnumType type)
      {
        char terminator = (char)13;
        this.receive.Timer = new System.Diagnostics.Stopwatch();
        this.receive.Buffer = new System.Collections.Generic.List<byte>();
        this.connection.Terminator = terminator.ToString();
        this.connection.WriteTimer = new System.Diagnostics.Stopwatch();
        this.connection.IdleTimer = new System.Diagnostics.Stopwatch();
        this.connection.ConnectTimer = new System.Diagnostics.Stopwatch();
        this.connection.Received = string.Empty;
        this.connection.Enabled = true;
        this.connection.Type = type;
        this.connection.IdleTimer.Restart();
        this.connection.Queue = new System.Collections.Generic.List<VideoRouter.NetworkDevice.Job>();
        this.client = null;
        // Outputs is sized OutputCount + 1 so that outputs are indexed 1..OutputCount and slot 0
        // goes unused. Here OutputCount is still 0, which gives one slot until OutputCount is set.
        this.connection.Outputs = new VideoRouter.S_OutputInput[this.OutputCount + 1];
      }
      public event StatusCallback OutputsChanged;
      public event ErrorCallback Error;
      public event LogCallback StatusChanged;
      /// <summary>
      /// Closes the link, then clears the queue, disconnects and disposes any client left over, and
      /// drops the timers and tables.
      /// </summary>
      ~NetworkDevice()
      {
        this.Close();
        try
        {
          if (this.connection.Queue != null)
          {
            this.connection.Queue.Clear();
            this.connection.Queue = null;
          }
          if ((object)this.client != null)
          {
            this.client._Disconnect();
            this.client.Dispose();
            this.client = null;
          }
        }
        catch (System.Exception)
        {
        }
        this.receive.Timer.Reset();
        this.receive.Timer = null;
        this.connection.WriteTimer.Reset();
        this.connection.WriteTimer = null;
        this.connection.IdleTimer.Reset();
        this.connection.IdleTimer = null;
        this.connection.ConnectTimer.Reset();
        this.connection.ConnectTimer = null;
        this.connection.Received = null;
        this.connection.Outputs = null;
      }
      public long StatusInterval
      {
        get
        {
          return this.statusInterval;
        }
        set
        {
          this.statusInterval = value;
        }
      }
      public bool Active
      {
        get
        {
          return this.active;
        }
        set
        {
          this.active = value;
        }
      }
      public int InputCount
      {
        get
        {
          return this.connection.InputCount;
        }
        set
        {
          if (this.connection.InputCount != value)
          {
            this.connection.InputCount = value;
          }
        }
      }
      public int OutputCount
      {
        get
        {
          return this.connection.OutputCount;
        }
        // Resizing keeps the overlapping routes. Growing from 8 to 16 outputs copies slots 0..8
        // into a 17-slot array and leaves 9..16 at their defaults. Shrinking from 16 to 8 keeps
        // slots 0..8.
        set
        {
          if (this.connection.OutputCount != value)
          {
            this.connection.OutputCount = value;
            VideoRouter.S_OutputInput[] previous = this.connection.Outputs;
            this.connection.Outputs = new VideoRouter.S_OutputInput[this.connection.OutputCount + 1];
            if (previous != null)
            {
              System.Array.Copy((System.Array)previous, (System.Array)this.connection.Outputs, System.Math.Min(this.connection.OutputCount + 1,
                previous.Length));
            }
          }
        }
      }
      public int DeviceId
      {
        get
        {
          return this.deviceId;
        }
        set
        {
          this.deviceId = value;
        }
      }
      public bool Locked
      {
        get
        {
          return this.locked;
        }
        set
        {
          this.locked = value;
        }
      }
      /// <summary>
      /// Only the numeric client statuses 2 and 3 count as connected. A null client, or a status
      /// read that throws, gives false.
      /// </summary>
      public bool IsConnected()
      {
        bool connected = false;
        if ((object)this.client != null)
        {
          try
          {
            WelsaLio._TcpIp.CSend.EnumIpStatus status = this.client._Status;
            if ((int)status == 2 || (int)status == 3)
            {
              connected = true;
            }
          }
          catch (System.Exception)
          {
          }
        }
        return connected;
      }
      /// <summary>
      /// A change of port, or of address compared case-insensitively, closes the current link first
      /// so the new target is used. WriteInterval is updated on every call.
      /// </summary>
      public bool Open(string address, int port, long writeInterval)
      {
        string[] parts = new string[0];
        this.connection.WriteInterval = writeInterval;
        if (this.connection.Port != port || string.Compare(this.connection.Address, address, true) != 0)
        {
          this.Close();
          this.connection.Port = port;
          this.connection.Address = address;
        }
        bool result;
        // A connect is attempted only when not already connected and an address is known. The
        // received text and ready flags are cleared so nothing from an earlier session gets
        // parsed.
        if (!this.IsConnected() && !string.IsNullOrEmpty(this.connection.Address))
        {
          this.connection.Received = string.Empty;
          this.connection.Ready = false;
          this.connection.Response = string.Empty;
          try
          {
            if ((object)this.client == null)
            {
              this.client = new WelsaLio._TcpIp.CSend(System.Text.Encoding.Default);
              this.client._evReceive += this.OnReceive;
              this.client._evError += this.OnSendError;
            }
            // The address is split on ':'. Without a ':' or with a non-numeric first part, Split
            // indexing or Convert throws, and the catch drops the client and raises an Open error.
            if (!string.IsNullOrEmpty(address))
            {
              parts = address.Split(':', System.StringSplitOptions.None);
              this.client._Connect(parts[1], System.Convert.ToInt32(parts[0]), 2000, true);
            }
            // The 30-second readiness limit in Process counts from this restart.
            this.connection.ConnectTimer.Restart();
          }
          catch (System.Exception ex)
          {
            this.client = null;
            this.Error?.Invoke(VideoRouter.EnumError.Open, ex.Message);
          }
        }
        // The result reflects the state right after the connect call. JustConnected makes the next
        // Process tick switch the link to Ready.
        result = false;
        if (this.IsConnected())
        {
          this.connection.JustConnected = true;
          result = true;
        }
        else
        {
          result = false;
        }
        return result;
      }
      /// <summary>
      /// The client is disconnected and disposed only when it reports connected. Ready and
      /// ConnectTimer are cleared in every case, so Process stops sending and its 30-second check
      /// sees 0 elapsed.
      /// </summary>
      public void Close()
      {
        if (this.IsConnected())
        {
          try
          {
            this.client._Disconnect();
          }
          catch (System.Exception)
          {
          }
          try
          {
            this.client.Dispose();
          }
          catch (System.Exception)
          {
          }
          this.client = null;
        }
        this.connection.Ready = false;
        this.connection.ConnectTimer.Reset();
      }
      /// <summary>
      /// Preset and Preview requests are never queued. Audio, Video and AudioFollowVideo jobs need
      /// 1 &lt;= input &lt;= InputCount and 1 &lt;= output &lt;= OutputCount. On a 16x16 device,
      /// Write(Video, 17, 3) is dropped without an error. Queued jobs have no RawText, so SendJob
      /// generates their command text.
      /// </summary>
      public void Write(VideoRouter.EnumWriteType writeType, int input, int output)
      {
        bool valid = false;
        VideoRouter.NetworkDevice.Job job;
        job = default(VideoRouter.NetworkDevice.Job);
        if (writeType != VideoRouter.EnumWriteType.Preset)
        {
          if (writeType != VideoRouter.EnumWriteType.Preview && input >= 1 && input <= this.InputCount && output >= 1 && output <= this.OutputCount)
          {
            valid = true;
          }
        }
        if (valid)
        {
          job.State = VideoRouter.NetworkDevice.JobState.Write;
          job.WriteType = writeType;
          job.Input = input;
          job.Output = output;
          this.connection.Queue.Add(job);
        }
        job = default(VideoRouter.NetworkDevice.Job);
      }
      /// <summary>
      /// One tick runs exactly one branch: finish a fresh connection, work on the queue or poll
      /// once Ready, or otherwise check the readiness timeout.
      /// </summary>
      public void Process()
      {
        VideoRouter.NetworkDevice.Job job;
        job = default(VideoRouter.NetworkDevice.Job);
        bool due = false;
        // The first tick after a connect only sets Ready and stops ConnectTimer. Sending starts on
        // the next tick.
        if (this.connection.JustConnected)
        {
          this.connection.JustConnected = false;
          this.connection.Ready = true;
          this.connection.ConnectTimer.Reset();
        }
        else if (this.connection.Ready)
        {
          try
          {
            // With an empty queue, a poll is due on every tick while StatusInterval > 0.
            // RequestStatus itself checks whether the poll interval has passed.
            if (this.connection.Queue.Count < 1)
            {
              if (this.StatusInterval > 0L)
              {
                job.State = VideoRouter.NetworkDevice.JobState.Poll;
                due = true;
              }
            }
            else
            {
              try
              {
                job = this.connection.Queue[0];
              }
              catch (System.Exception)
              {
              }
              // A head job already marked Sent is always due, so it is removed on the next tick. A
              // Write job waits until WriteInterval ms have passed since the last send. With
              // WriteInterval 200 and the last send 150 ms ago, it waits about another 50 ms.
              VideoRouter.NetworkDevice.JobState state = job.State;
              if (state == VideoRouter.NetworkDevice.JobState.Sent)
              {
                due = true;
              }
              else if (this.connection.WriteInterval == 0L || !this.connection.WriteTimer.IsRunning || this.connection.WriteTimer.ElapsedMilliseconds >=
                this.connection.WriteInterval)
              {
                this.connection.WriteTimer.Reset();
                due = true;
              }
            }
            if (due)
            {
              // OnSendError sets DisconnectStep to 1. On the next due tick the client is
              // disconnected and the step moves to 2, and the due tick after that returns it to 0.
              // Step 0 does nothing.
              switch (this.connection.DisconnectStep)
              {
                case 1:
                  {
                    this.connection.DisconnectStep = 2;
                    try
                    {
                      if ((object)this.client != null)
                      {
                        this.client._Disconnect();
                      }
                      this.connection.WriteTimer.Reset();
                      if (job.State == VideoRouter.NetworkDevice.JobState.Sent)
                      {
                        this.connection.WriteTimer.Restart();
                      }
                    }
                    catch (System.Exception)
                    {
                    }
                    break;
                  }
                case 2:
                  {
                    this.connection.DisconnectStep = 0;
                    break;
                  }
                case 0:
                  {
                    break;
                  }
              }
              // Poll runs the status exchange. Write sends the job and marks it Sent. Sent removes
              // the job and resets the poll state.
              switch (job.State)
              {
                case VideoRouter.NetworkDevice.JobState.Poll:
                  {
                    this.RequestStatus();
                    break;
                  }
                case VideoRouter.NetworkDevice.JobState.Write:
                  {
                    this.SendJob(job);
                    // Job is a struct, so the Sent state exists only in this copy until it is
                    // written back into Queue[0]. Without the write-back the command would be sent
                    // again on the next tick.
                    job.State = VideoRouter.NetworkDevice.JobState.Sent;
                    try
                    {
                      this.connection.Queue[0] = job;
                    }
                    catch (System.Exception)
                    {
                    }
                    break;
                  }
                case VideoRouter.NetworkDevice.JobState.Sent:
                  {
                    // Resetting IdleTimer stops it, and RequestStatus treats a stopped IdleTimer
                    // as an expired interval. The first poll after a write is therefore requested
                    // at once.
                    this.connection.Queue.RemoveAt(0);
                    this.receive.Step = VideoRouter.NetworkDevice.ReceiveStep.Idle;
                    this.connection.IdleTimer.Reset();
                    break;
                  }
                default:
                  {
                    break;
                  }
              }
            }
          }
          catch (System.Exception)
          {
          }
        }
        else if (this.connection.ConnectTimer.ElapsedMilliseconds >= 30000L)
        {
          // This is reached only while not Ready. A stopped ConnectTimer reads 0, so it fires only
          // when an Open attempt has left the timer running for 30 s without readiness.
          this.connection.ConnectTimer.Reset();
          this.Error?.Invoke(VideoRouter.EnumError.StatusNotReceived, string.Empty);
          this.Close();
        }
        job = default(VideoRouter.NetworkDevice.Job);
      }

			/// <summary>
			/// Generated commands have the form "Input N &gt; Output M/". For output 2 and input 3,
			/// the text is "Input 3 &gt; Output 2/".
			/// </summary>
			private void SendJob(Job c)
			{
				bool flag = default(bool);
				string text;
				if (IsConnected())
				{
					text = string.Empty;
					// A command with its own text (RawText) is sent as-is and leaves the routing table
					// untouched. Only generated switch commands update Outputs.
					if (string.IsNullOrEmpty(c.RawText))
					{
						text = "Input " + c.Input + " > Output " + c.Output + "/";
						Send(text, true);
						// The route entry is copied out, changed and stored back at the end of the
						// block. Outputs is updated as soon as the command is sent, without
						// waiting for a reply. For a Video job with input 3 on output 2 where
						// Video was 1, Video becomes 3 and OutputsChanged fires. If Video was
						// already 3, nothing is raised.
						VideoRouter.S_OutputInput s_OutputInput = connection.Outputs[c.Output];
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
						// AudioFollowVideo sets both Video and Audio to the same input. A change
						// in either one raises the event.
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
						connection.Outputs[c.Output] = s_OutputInput;
						if (flag)
						{
							OutputsChanged?.Invoke(connection.Outputs);
						}
					}
					else
					{
						text = c.RawText;
						Send(text, true);
					}
				}
				text = null;
			}

			/// <summary>
			/// Runs the status exchange as steps across repeated calls: step 0 waits for the poll
			/// interval, Request sends the query, and WaitReply parses the reply or times out, then
			/// returns to 0.
			/// </summary>
			private void RequestStatus()
			{
				string text = default(string);
				bool flag = default(bool);
				int num = default(int);
				string text2 = string.Empty;
				List<int> list = new List<int>();
				string[] array = new string[0];
				string[] array2 = new string[0];
				int num3;
				int num2;
				try
				{
					if (IsConnected())
					{
						// A new poll starts when IdleTimer is stopped or StatusInterval ms have
						// passed since the last parsed reply. IdleTimer is restarted after each
						// successful parse.
						if (receive.Step == 0 && StatusInterval > 0)
						{
							if (!connection.IdleTimer.IsRunning || connection.IdleTimer.ElapsedMilliseconds >= StatusInterval)
							{
								receive.Step = ReceiveStep.Request;
							}
						}
						if (receive.Step == ReceiveStep.Request)
						{
							// WriteTimer restarts on every send in Send. The query therefore waits until
							// WriteInterval ms have passed since the last transmission, so it is never sent
							// right behind a switch command. An WriteInterval of 0 disables this wait.
							if (connection.WriteInterval == 0 || !connection.WriteTimer.IsRunning || connection.WriteTimer.ElapsedMilliseconds >= connection.WriteInterval)
							{
								// The receive buffer is emptied before the query, so only the
								// reply to this query is parsed. OnReceive keeps appending incoming data
								// to it.
								connection.Received = string.Empty;
								receive.Buffer.Clear();
								text = "@INST? ";
								Send(text, false);
								receive.Step = ReceiveStep.WaitReply;
								receive.Timer.Restart();
							}
						}
						if (receive.Step == ReceiveStep.WaitReply)
						{
							flag = false;
							text = connection.Received;
							if (!string.IsNullOrEmpty(text))
							{
								// A reply counts only when it is framed by Prefix + "ST:" at the
								// start and "/" + Prefix at the end. Anything else is treated as
								// still arriving.
								if (text.StartsWith(connection.Prefix + "ST:") && text.EndsWith("/" + connection.Prefix))
								{
									// The frame markers and the remaining '/' characters are
									// stripped, and the rest is split on spaces. The reply is
									// accepted only when it yields at least OutputCount tokens.
									text2 = text.Replace(connection.Prefix + "ST:", "ST:");
									text2 = text2.Replace("ST:", "");
									text2 = text2.Replace("/" + connection.Prefix, string.Empty);
									text2 = text2.Replace("/", string.Empty);
									array = text2.Split(' ');
									if (array.Length >= OutputCount)
									{
										flag = true;
									}
								}
							}
							if (flag)
							{
								bool flag2 = false;
								list.Clear();
								// Every output starts at input 0, so an output missing from the
								// reply is recorded as unrouted.
								for (num = 0; num <= OutputCount - 1; num++)
								{
									list.Add(0);
								}
								for (num = 0; num <= array.Length - 1; num++)
								{
									if (!array[num].StartsWith("P"))
									{
										continue;
									}
									// Tokens are read as "P<output>,<input>" with an optional
									// third field. With 8 outputs, "P3,5" sets output 3 to input
									// 5, while "P3,5,2" and "P9,1" are skipped. A non-numeric
									// field makes Convert throw into the outer catch, which ends
									// this call before the step changes.
									text2 = array[num].Substring(1);
									array2 = text2.Split(',');
									if (array2.Length < 2 || Convert.ToInt32(array2[0]) < 1 || Convert.ToInt32(array2[0]) > OutputCount)
									{
										continue;
									}
									if (array2.Length < 3 || Convert.ToInt32(array2[2]) <= 1)
									{
										list[Convert.ToInt32(array2[0]) - 1] = Convert.ToInt32(array2[1]);
									}
								}
								num3 = 0;
								for (num = 0; num <= list.Count - 1; num++)
								{
									try
									{
										num3 = num + 1;
										num2 = list[num];
										// An input outside 1..InputCount is stored as 0. Video and
										// Audio are both set to the reported input, but a change
										// is detected by comparing Video only.
										if (num2 < 1 || num2 > InputCount)
										{
											num2 = 0;
										}
										if (connection.Outputs[num3].Video != num2)
										{
											connection.Outputs[num3].Video = num2;
											connection.Outputs[num3].Audio = num2;
											flag2 = true;
										}
									}
									catch (Exception ex)
									{
									}
								}
								if (flag2)
								{
									OutputsChanged?.Invoke(connection.Outputs);
								}
								receive.Step = 0;
								connection.IdleTimer.Restart();
							}
							else if (receive.Timer.ElapsedMilliseconds >= StatusInterval)
							{
								receive.Step = ReceiveStep.Request;
								Error?.Invoke(VideoRouter.EnumError.StatusNotReceived, string.Empty);
								receive.Timer.Stop();
								Close();
							}
						}
					}
				}
				catch (Exception ex2)
				{
				}
				array = null;
				array2 = null;
				list.Clear();
				list = null;
				text2 = null;
				text = null;
			}

			/// <summary>
			/// The flag l decides whether a failed send raises a Write error. The poll passes
			/// false, so a failed query stays silent.
			/// </summary>
			private bool Send(string c, bool l)
			{
				try
				{
					client._Send(c);
					// Every successful send restarts WriteTimer, which the poll uses to keep its distance
					// from commands.
					connection.WriteTimer.Restart();
					return true;
				}
				catch (Exception ex)
				{
					if (l)
					{
						Error?.Invoke(VideoRouter.EnumError.Write, ex.Message);
					}
					return false;
				}
			}

			/// <summary>
			/// Only records the failure. Process disconnects the client on its next due tick
			/// through DisconnectStep.
			/// </summary>
			private void OnSendError(string c, WelsaLio._TcpIp.CSend.EnumSendError l, string r)
			{
				try
				{
					connection.DisconnectStep = 1;
				}
				catch (Exception ex)
				{
				}
			}

			/// <summary>
			/// Incoming text is appended, so a reply split across several receive events builds up.
			/// Received is cleared only in Open and before each status query.
			/// </summary>
			private void OnReceive(string c, WelsaLio._TcpIp.CSend.S_ReceiveData l)
			{
				try
				{
					connection.Received = connection.Received + l.Value;
				}
				catch (Exception ex)
				{
				}
			}

			/// <summary>
			/// Per-poll state: the current step, the timer started when the query is sent, and a
			/// byte buffer that is cleared before each query.
			/// </summary>
			internal struct ReceiveState
			{
				public ReceiveStep Step;

				public Stopwatch Timer;

				public List<byte> Buffer;
			}

			/// <summary>
			/// Shared link state: device size, target, pacing interval, the job queue, ready flags,
			/// timers, the route table indexed from 1, and the framing text.
			/// </summary>
			internal struct ConnectionState
			{
				public int InputCount;

				public int OutputCount;

				public bool Enabled;

				public VideoRouter.EnumType Type;

				public string Address;

				public int Port;

				public long WriteInterval;

				public string Received;

				public List<Job> Queue;

				public bool Busy;

				public bool Ready;

				public bool JustConnected;

				public string Response;

				public Stopwatch WriteTimer;

				public Stopwatch IdleTimer;

				public Stopwatch ConnectTimer;

				public VideoRouter.S_OutputInput[] Outputs;

				public string Terminator;

				public string Prefix;

				public int DisconnectStep;
			}

			/// <summary>
			/// A queued command. State moves from Write to Sent. A non-empty RawText is sent
			/// verbatim in place of a generated switch command.
			/// </summary>
			internal struct Job
			{
				public JobState State;

				public VideoRouter.EnumWriteType WriteType;

				public int Input;

				public int Output;

				public string RawText;
			}
    }
    }
}
