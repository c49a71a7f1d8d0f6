namespace AlriRia
{
  public partial class VideoRouter
  {
    private sealed partial class QueuedSerialRouter
    {
      /// <summary>
      /// Builds one header-prefixed frame for a routing, preset or preview command, sends it and
      /// mirrors the result into the cached output table. Does nothing while disconnected.
      /// </summary>
      private void Write_Command(VideoRouter.QueuedSerialRouter.WriteCommand command)
      {
        byte[] data;
        int code = 0;
        bool changed = false;
        data = new byte[0];
        if (this.IsOpen())
        {
          VideoRouter.S_OutputInput output;
          int index;
          // Default frame after the header is a lead byte, type code, input, output and end byte,
          // so the last index is Header.Length + 4 and the array is Header.Length + 5 long. With a
          // 2-byte header that is 7 bytes.
          int lastIndex = this.sStatus.Header.Length + 5;
          VideoRouter.EnumWriteType writeType = command.WriteType;
          switch (writeType)
          {
            case VideoRouter.EnumWriteType.Video:
              code = System.Convert.ToInt32(u.ib(-1556850652));
              break;
            case VideoRouter.EnumWriteType.Audio:
              code = System.Convert.ToInt32(u.ib(-1556850631));
              break;
            case VideoRouter.EnumWriteType.AudioFollowVideo:
              code = System.Convert.ToInt32(u.ib(-1556850226));
              break;
            case VideoRouter.EnumWriteType.Preset:
              // A preset frame carries no input/output pair and is one byte shorter than the
              // routing frame.
              lastIndex = this.sStatus.Header.Length + 4;
              // The preset number is padded to two digits before it joins the prefix and is parsed
              // as one integer. Input 7 gives the text "07" after the prefix.
              code = System.Convert.ToInt32(u.ib(-1556850237) + command.Input.ToString(u.ib(-1556850214)).PadLeft(2, '0'));
              break;
            case VideoRouter.EnumWriteType.Preview:
              code = System.Convert.ToInt32(u.ib(-1556850226));
              // A preview always targets a fixed output, whatever output the caller gave.
              command.Output = System.Convert.ToInt32(u.ib(-1556850641));
              break;
            default:
              break;
          }
          // Must come after the switch, because a preset shortens lastIndex.
          data = new byte[lastIndex + 1];
          for (index = 0; index <= this.sStatus.Header.Length - 1; index++)
          {
            data[index] = this.sStatus.Header[index];
          }
          switch (command.WriteType)
          {
            case VideoRouter.EnumWriteType.Preset:
              {
                data[this.sStatus.Header.Length] = System.Convert.ToByte(u.ib(-1556850222));
                data[this.sStatus.Header.Length + 1] = 3;
                data[this.sStatus.Header.Length + 2] = (byte)code;
                data[this.sStatus.Header.Length + 3] = System.Convert.ToByte(u.ib(-1556850201));
                break;
              }
            default:
              {
                data[this.sStatus.Header.Length] = System.Convert.ToByte(u.ib(-1556850180));
                data[this.sStatus.Header.Length + 1] = (byte)code;
                data[this.sStatus.Header.Length + 2] = (byte)command.Input;
                data[this.sStatus.Header.Length + 3] = (byte)command.Output;
                data[this.sStatus.Header.Length + 4] = System.Convert.ToByte(u.ib(-1556850201));
                break;
              }
          }
          // Drains bytes already waiting so that leftover replies are not read as the answer to
          // this command.
          this.ReadExisting();
          this.Send(data, true);
          // The cached crosspoints are updated from the command itself, not from a device reply.
          // Outputs is indexed by output number, so Output must lie in 1..OutputCount.
          output = this.sStatus.Outputs[command.Output];
          switch (command.WriteType)
          {
            case VideoRouter.EnumWriteType.Audio:
              {
                if (output.Audio != command.Input)
                {
                  output.Audio = command.Input;
                  changed = true;
                }

                break;
              }
            case VideoRouter.EnumWriteType.Video:
              {
                if (output.Video != command.Input)
                {
                  output.Video = command.Input;
                  changed = true;
                }

                break;
              }
            case VideoRouter.EnumWriteType.AudioFollowVideo:
              {
                if (output.Video != command.Input)
                {
                  output.Video = command.Input;
                  changed = true;
                }

                if (output.Audio != command.Input)
                {
                  output.Audio = command.Input;
                  changed = true;
                }

                break;
              }
          }
          // S_OutputInput is copied out of the array and must be written back, or the changes are
          // lost.
          this.sStatus.Outputs[command.Output] = output;
          // Listeners are told only when a crosspoint actually differs from the cached value.
          if (changed)
          {
            this.event_hvr?.Invoke(this.sStatus.Outputs);
          }
        }
      }
      /// <summary>
      /// Status poll state machine: Idle -&gt; Request (once StatusInterval has elapsed) -&gt;
      /// WaitReply -&gt; Idle. It alternates video and audio requests and must be called
      /// repeatedly. A StatusInterval of 0 or less stops new polls.
      /// </summary>
      private void Write_Check()
      {
        int index = default;
        byte[] buffer = new byte[this.sStatus.Header.Length + 1];
        try
        {
          if (this.IsOpen())
          {
            if (this.sWrite_Current.Step == VideoRouter.QueuedSerialRouter.PollStep.Idle && this.CheckTime > 0L && DateTimeDifference(this.sStatus.LastPoll) >= this.CheckTime)
            {
              this.sWrite_Current.Step = VideoRouter.QueuedSerialRouter.PollStep.Request;
            }
            if (this.sWrite_Current.Step == VideoRouter.QueuedSerialRouter.PollStep.Request)
            {
              // The request waits until WriteInterval has passed since the last write so it does
              // not crowd a routing command.
              if (this.sStatus.WriteInterval == 0L || DateTimeDifference(this.sStatus.LastWrite) >= this.sStatus.WriteInterval)
              {
                this.ReadExisting();
                // Clearing here means any bytes in Received afterwards belong to this request.
                this.sStatus.Received.Clear();
                buffer = new byte[this.sStatus.Header.Length + 2 + 1];
                for (index = 0; index <= this.sStatus.Header.Length - 1; index++)
                {
                  buffer[index] = this.sStatus.Header[index];
                }
                buffer[this.sStatus.Header.Length] = System.Convert.ToByte(u.ib(-1556850191));
                switch (this.sStatus.PollTarget)
                {
                  case VideoRouter.QueuedSerialRouter.PollKind.Video:
                    {
                      buffer[this.sStatus.Header.Length + 1] = System.Convert.ToByte(u.ib(-1556850652));
                      break;
                    }
                  case VideoRouter.QueuedSerialRouter.PollKind.Audio:
                    {
                      buffer[this.sStatus.Header.Length + 1] = System.Convert.ToByte(u.ib(-1556850631));
                      break;
                    }
                }
                buffer[this.sStatus.Header.Length + 2] = System.Convert.ToByte(u.ib(-1556850201));
                this.Send(buffer, false);
                this.sWrite_Current.Step = VideoRouter.QueuedSerialRouter.PollStep.WaitReply;
                this.sWrite_Current.RequestTime = System.DateTime.UtcNow;
              }
            }
            if (this.sWrite_Current.Step == VideoRouter.QueuedSerialRouter.PollStep.WaitReply)
            {
              int offset, value;
              bool changed;
              VideoRouter.S_OutputInput output;
              bool valid = false;
              buffer = this.sStatus.Received.ToArray();
              offset = 0;
              // A valid reply frame is OutputCount + 7 bytes long. If exactly 7 extra bytes
              // arrived ahead of it, the frame starts at offset 7. With 16 outputs, 30 received
              // bytes are read from offset 7.
              if (buffer.Length == this.VideoOutput_Count + 14)
              {
                offset = 7;
              }
              // The frame is checked for five fixed lead bytes and a terminator at offset +
              // OutputCount + 6. A shorter buffer stays unmatched until more bytes arrive or the
              // wait times out.
              if (buffer.Length >= this.VideoOutput_Count + 7 && buffer[offset] == System.Convert.ToInt32(u.ib(-1556850565)) && buffer[offset + 1] == System.Convert.ToInt32(u.ib(-1556850576)) && buffer[offset + 2] == System.Convert.ToInt32(u.ib(-1556850662)) && buffer[offset + 3] == System.Convert.ToInt32(u.ib(-1556850683)) && buffer[offset + 4] == System.Convert.ToInt32(u.ib(-1556850298)) && buffer[offset + (this.VideoOutput_Count + 7) - 1] == System.Convert.ToInt32(u.ib(-1556850201)))
              {
                valid = true;
              }
              if (valid)
              {
                changed = false;
                index = 1;
                for (; index <= this.VideoOutput_Count; index++)
                {
                  output = this.sStatus.Outputs[index];
                  // Byte offset + 5 holds the reply type. The input for output n follows at offset
                  // + 5 + n, for n from 1 to OutputCount.
                  value = buffer[offset + 5 + index];
                  // An input number outside 1..InputCount is stored as 0, meaning no valid source.
                  if (value < 1 || value > this.VideoInput_Count)
                  {
                    value = 0;
                  }
                  // A type byte other than 1 (video) or 2 (audio) leaves every output unchanged.
                  switch (buffer[offset + 5])
                  {
                    case 1:
                      {
                        if (output.Video != value)
                        {
                          output.Video = value;
                          changed = true;
                        }

                        break;
                      }
                    case 2:
                      {
                        if (output.Audio != value)
                        {
                          output.Audio = value;
                          changed = true;
                        }

                        break;
                      }
                  }
                  this.sStatus.Outputs[index] = output;
                }
                if (changed)
                {
                  this.event_hvr?.Invoke(this.sStatus.Outputs);
                }
                this.sWrite_Current.Step = VideoRouter.QueuedSerialRouter.PollStep.Idle;
                this.sStatus.LastPoll = System.DateTime.UtcNow;
                switch (this.sStatus.PollTarget)
                {
                  case VideoRouter.QueuedSerialRouter.PollKind.Video:
                    {
                      this.sStatus.PollTarget = VideoRouter.QueuedSerialRouter.PollKind.Audio;
                      // After a video reply, LastPoll is moved back so the audio poll becomes due
                      // about 300 ms later instead of a whole interval. With StatusInterval 5000,
                      // LastPoll = now - 4700, which reaches 5000 elapsed after 300 ms.
                      this.sStatus.LastPoll = this.sStatus.LastPoll.AddMilliseconds((double)(-this.CheckTime + 300L));
                      break;
                    }
                  case VideoRouter.QueuedSerialRouter.PollKind.Audio:
                    {
                      this.sStatus.PollTarget = VideoRouter.QueuedSerialRouter.PollKind.Video;
                      break;
                    }
                }
              }
              else if (DateTimeDifference(this.sWrite_Current.RequestTime) >= this.CheckTime)
              {
                // No valid reply arrived within StatusInterval, so the same request is sent again
                // on the next call and a missing-status error is raised.
                this.sWrite_Current.Step = VideoRouter.QueuedSerialRouter.PollStep.Request;
                this.event_vr?.Invoke(VideoRouter.EnumError.StatusNotReceived, string.Empty);
              }
            }
          }
        }
        catch (System.Exception)
        {
        }
      }
      /// <summary>
      /// Runs on the serial port's event thread. It only appends to Received, and Write_Check reads that
      /// list from its own call.
      /// </summary>
      private void DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
      {
        try
        {
          this.sStatus.Received.AddRange((System.Collections.Generic.IEnumerable<byte>)this.ReadBytes());
        }
        catch (System.Exception)
        {
        }
      }
      /// <summary>
      /// reportError is false for status polls, so a failed poll write stays silent and only the
      /// missing reply is reported later.
      /// </summary>
      private bool Send(byte[] data, bool reportError)
      {
        bool result = default;
        try
        {
          this.serialPort_port.Write(data, 0, data.Length);
          // LastWrite is set only after a successful write and drives the WriteInterval spacing in
          // Write_Check.
          this.sStatus.LastWrite = System.DateTime.UtcNow;
          result = true;
        }
        catch (System.Exception ex)
        {
          if (reportError)
          {
            this.event_vr?.Invoke(VideoRouter.EnumError.Write, ex.Message);
          }
          result = false;
        }
        return result;
      }
      private string ReadExisting()
      {
        string text = string.Empty;
        if (this.IsOpen())
        {
          try
          {
            text = this.serialPort_port.ReadExisting();
          }
          catch (System.Exception)
          {
          }
        }
        return text;
      }
      private byte[] ReadExisting(ref string text)
      {
        text = this.ReadExisting();
        return this.ToBytes(text);
      }
      private byte[] ReadBytes()
      {
        int count = default;
        byte[] data = new byte[0];
        if (this.IsOpen())
        {
          try
          {
            count = this.serialPort_port.BytesToRead;
            if (count > 0)
            {
              // Allocates exactly count bytes.
              data = new byte[count - 1 + 1];
              this.serialPort_port.Read(data, 0, count);
            }
          }
          catch (System.Exception)
          {
          }
        }
        return data;
      }
      private byte[] ReadBytes(ref string text)
      {
        byte[] data = new byte[0];
        data = this.ReadBytes();
        text = this.ToText(data);
        return data;
      }
      private byte[] ToBytes(string text)
      {
        byte[] data = new byte[0];
        if (!string.IsNullOrEmpty(text))
        {
          data = this.serialPort_port.Encoding.GetBytes(text);
        }
        return data;
      }
      private string ToText(byte[] data)
      {
        string text = string.Empty;
        if (data.Length != 0)
        {
          text = this.serialPort_port.Encoding.GetString(data);
        }
        return text;
      }
      private long DateTimeDifference(System.DateTime since)
      {
        return DateTimeDifference(since, System.DateTime.UtcNow);
      }
      /// <summary>
      /// Always returns a non-negative value, so a clock step backwards still counts as elapsed
      /// time. If the subtraction throws, it returns one 365-day year in milliseconds
      /// (31,536,000,000), which makes every timeout look expired.
      /// </summary>
      private long DateTimeDifference(System.DateTime from, System.DateTime to)
      {
        long result = 31536000000L;
        System.TimeSpan span;
        span = default(System.TimeSpan);
        try
        {
          span = to.Subtract(from);
          result = (long)System.Math.Truncate(span.TotalMilliseconds);
        }
        catch (System.Exception)
        {
        }
        span = default(System.TimeSpan);
        return System.Math.Abs(result);
      }
      internal struct PollState
      {
        public VideoRouter.QueuedSerialRouter.PollStep Step;
        public System.DateTime RequestTime;
        public int Retries;
        public int Errors;
      }
      internal struct PortState
      {
        public int InputCount;
        public int OutputCount;
        public bool IsOpen;
        public VideoRouter.EnumType Type;
        public string PortName;
        public int BaudRate;
        public long WriteInterval;
        public VideoRouter.QueuedSerialRouter.PollKind PollTarget;
        public System.Collections.Generic.List<byte> Received;
        public byte[] Header;
        public System.Collections.Generic.List<VideoRouter.QueuedSerialRouter.WriteCommand> Queue;
        public bool Busy;
        public System.DateTime LastWrite;
        public System.DateTime LastPoll;
        public VideoRouter.S_OutputInput[] Outputs;
      }
      internal struct WriteCommand
      {
        public VideoRouter.QueuedSerialRouter.CommandKind Kind;
        public VideoRouter.EnumWriteType WriteType;
        public int Input;
        public int Output;
      }
    }
    private sealed partial class NetworkDevice : IRouterDriver
    {
      private VideoRouter.NetworkDevice.ReceiveState receive;
      private VideoRouter.NetworkDevice.ConnectionState connection;
      private WelsaLio._TcpIp.CSend client;
      private long statusInterval;
      private bool active;
      private int deviceId;
      private bool locked;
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
        // Outputs is indexed from 1, so slot 0 is never a real output.
        this.connection.Outputs = new VideoRouter.S_OutputInput[this.OutputCount + 1];
      }
      public event StatusCallback OutputsChanged;
      public event ErrorCallback Error;
      public event LogCallback StatusChanged;
      /// <summary>
      /// The client is disconnected and disposed before the timers are released. Every step
      /// tolerates a partly built object.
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
        set
        {
          if (this.connection.OutputCount != value)
          {
            this.connection.OutputCount = value;
            VideoRouter.S_OutputInput[] previous = this.connection.Outputs;
            // Resizing keeps the existing crosspoints up to the smaller of the old and new sizes,
            // plus the unused slot 0.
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
      public bool IsConnected()
      {
        bool connected = false;
        if ((object)this.client != null)
        {
          try
          {
            WelsaLio._TcpIp.CSend.EnumIpStatus status = this.client._Status;
            // Only client status values 2 and 3 count as connected. Any exception during the check
            // counts as not connected.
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
      public bool Open(string address, int port, long writeInterval)
      {
        string[] parts = new string[0];
        this.connection.WriteInterval = writeInterval;
        // Changing the port or the address (case-insensitive) drops the current link before the
        // new target is stored.
        if (this.connection.Port != port || string.Compare(this.connection.Address, address, true) != 0)
        {
          this.Close();
          this.connection.Port = port;
          this.connection.Address = address;
        }
        bool result;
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
            if (!string.IsNullOrEmpty(address))
            {
              parts = address.Split(':', System.StringSplitOptions.None);
              // The address text is split on ':'. The first part is converted to an integer and
              // passed first, the second part is passed as text, with 2000 as the third argument.
              this.client._Connect(parts[1], System.Convert.ToInt32(parts[0]), 2000, true);
            }
            this.connection.ConnectTimer.Restart();
          }
          catch (System.Exception ex)
          {
            // A failed connect discards the client so the next Open creates a new one.
            this.client = null;
            this.Error?.Invoke(VideoRouter.EnumError.Open, ex.Message);
          }
        }
        result = false;
        if (this.IsConnected())
        {
          // JustConnected lets the next Process call switch to Ready before any job runs.
          this.connection.JustConnected = true;
          result = true;
        }
        else
        {
          result = false;
        }
        return result;
      }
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
      public void Write(VideoRouter.EnumWriteType writeType, int input, int output)
      {
        bool valid = false;
        VideoRouter.NetworkDevice.Job job;
        job = default(VideoRouter.NetworkDevice.Job);
        if (writeType != VideoRouter.EnumWriteType.Preset)
        {
          // Only video, audio and audio-follow-video writes with input and output in range are
          // queued. Presets, previews and out-of-range values are dropped without an error.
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
      /// Runs one step per call: it finishes a fresh connection, then either polls status when the
      /// queue is empty or advances the head job. If no connection comes up within 30 s, it raises
      /// a missing-status error and closes.
      /// </summary>
      public void Process()
      {
        VideoRouter.NetworkDevice.Job job;
        job = default(VideoRouter.NetworkDevice.Job);
        bool due = false;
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
            // Status is polled only while no write is pending and StatusInterval is positive.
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
              VideoRouter.NetworkDevice.JobState state = job.State;
              // A job already sent is always due, so the next call removes it without waiting for
              // WriteInterval.
              if (state == VideoRouter.NetworkDevice.JobState.Sent)
              {
                due = true;
              }
              else if (this.connection.WriteInterval == 0L || !this.connection.WriteTimer.IsRunning || this.connection.WriteTimer.ElapsedMilliseconds >=
                this.connection.WriteInterval)
              {
                // The write timer is reset here and restarted only in the disconnect step, so
                // WriteInterval spacing depends on that step.
                this.connection.WriteTimer.Reset();
                due = true;
              }
            }
            if (due)
            {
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
                    // A sent job stays at the head of the queue for one more call before it is
                    // removed. The queue therefore sends one job at a time.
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
          this.connection.ConnectTimer.Reset();
          this.Error?.Invoke(VideoRouter.EnumError.StatusNotReceived, string.Empty);
          this.Close();
        }
        job = default(VideoRouter.NetworkDevice.Job);
      }
    }
  }
}
