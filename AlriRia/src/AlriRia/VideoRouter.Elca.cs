/*
 * Drives a serial-port video and audio switching matrix through a command queue and periodic
 * status polling. Video_Write checks each requested switch against the channel counts and appends
 * it to a queue. Each call to Thread_Run either sends the oldest queued command through
 * Write_Command, once WriteInterval has passed since the last write, or, when the queue is empty,
 * runs one step of the Write_Check poll. Replies arrive on the serial event thread through
 * DataReceived into a shared byte list, which Write_Check copies and parses into the cached output
 * table. Port_Open must succeed before anything is written, and changes to the cache are reported
 * through event_hvr.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using Microsoft.VisualBasic;

namespace AlriRia
{
    public partial class VideoRouter
    {
        private sealed partial class QueuedSerialRouter : IRouterDriver
        {
            /// <summary>
            /// Holds the poll state-machine step and the time its request was sent; Thread_Run puts
            /// it back to Idle after every switch command.
            /// </summary>
            private PollState sWrite_Current;
            /// <summary>
            /// Mutable struct with all port, queue, receive-buffer and output-cache state; it is a
            /// field, so its members are updated in place rather than through copies.
            /// </summary>
            private PortState sStatus;
            private SerialPort serialPort_port;
            /// <summary>
            /// Poll interval in milliseconds; Thread_Run only schedules polls when it is greater
            /// than 0, and Write_Check also uses it as the reply timeout.
            /// </summary>
            private long iCheckTime;
            private bool bIsRunning;
            private bool bDual;
            private int iPreset_Count;

            /// <summary>
            /// 切换矩阵
            /// </summary>
            /// <param name="eType">设备型号</param>
            public QueuedSerialRouter(EnumType eType)
            {
                // An hour in the past, so DateTimeDifference gives at least 3,600,000 ms and the
                // first queued command is not held back by WriteInterval.
                sStatus.LastWrite = DateTime.UtcNow.AddHours(-1);
                sStatus.Received = new List<byte>();
                sStatus.IsOpen = true;
                sStatus.Type = eType;
                // A day in the past, so the first Write_Check with CheckTime above 0 starts a poll
                // request at once.
                sStatus.LastPoll = DateTime.UtcNow.AddDays(-1);
                sStatus.Queue = new List<WriteCommand>();

                // These four fixed bytes start every frame sent by Write_Command and Write_Check;
                // replies are checked against different marker values.
                sStatus.Header = new byte[4];
                sStatus.Header[0] = Convert.ToByte(Strings.ChrW(65));
                sStatus.Header[1] = Convert.ToByte(Strings.ChrW(67));
                sStatus.Header[2] = Convert.ToByte(Strings.ChrW(88));
                sStatus.Header[3] = Convert.ToByte(Strings.ChrW(120));

                serialPort_port = null;

                // Arrays are sized count + 1 so outputs are indexed 1..count directly; here
                // OutputCount is still 0, giving length 1 until VideoOutput_Count is set.
                sStatus.Outputs = new S_OutputInput[VideoOutput_Count + 1];
            }

            /// <summary>
            /// 通道变化
            /// </summary>
            public event StatusCallback event_hvr;

            /// <summary>
            /// 错误
            /// </summary>
            public event ErrorCallback event_vr;

            /// <summary>
            /// 状态
            /// </summary>
            public event LogCallback event_status;

            /// <summary>
            /// 被销毁
            /// </summary>
            ~QueuedSerialRouter()
            {
                // Closes and disposes the port first, then releases the queue and port reference;
                // exceptions while releasing them are swallowed.
                Port_Close();

                try
                {
                    if (sStatus.Queue != null)
                    {
                        sStatus.Queue.Clear();
                        sStatus.Queue = null;
                    }
                    if (serialPort_port != null)
                    {
                        serialPort_port.Dispose();
                        serialPort_port = null;
                    }
                }
                catch (Exception ex)
                {
                }
                // The receive list and output cache are dropped after the port is gone, so
                // DataReceived is no longer attached to an open port.
                sStatus.Received.Clear();
                sStatus.Received = null;
                sStatus.Outputs = null;
                sStatus.Outputs = null;
            }

            /// <summary>
            /// 检查间隔时间，单位：毫秒
            /// </summary>
            public long CheckTime
            {
                get { return iCheckTime; }
                set { iCheckTime = value; }
            }

            /// <summary>
            /// 线程运行中
            /// </summary>
            public bool IsRunning
            {
                get { return bIsRunning; }
                set { bIsRunning = value; }
            }

            /// <summary>
            /// 输出通道数
            /// </summary>
            public int VideoOutput_Count
            {
                get { return sStatus.OutputCount; }
                set
                {
                    // The array is rebuilt only on a real change, and the overlapping entries are
                    // kept: going from 8 to 4 outputs copies slots 0..4 of the old 9, while going
                    // from 4 to 8 copies 0..4 and leaves 5..8 at default.
                    if (sStatus.OutputCount != value)
                    {
                        sStatus.OutputCount = value;
                        S_OutputInput[] infos_old = sStatus.Outputs;
                        sStatus.Outputs = new S_OutputInput[sStatus.OutputCount + 1];
                        if (infos_old != null)
                        {
                            Array.Copy(infos_old, sStatus.Outputs, Math.Min(sStatus.OutputCount + 1, infos_old.Length));
                        }
                    }
                }
            }

            /// <summary>
            /// 输入通道数
            /// </summary>
            public int VideoInput_Count
            {
                get { return sStatus.InputCount; }
                set
                {
                    // The input count bounds sources in Video_Write and the values accepted from
                    // poll replies.
                    if (sStatus.InputCount != value)
                    {
                        sStatus.InputCount = value;
                    }
                }
            }

            /// <summary>
            /// 预设数
            /// </summary>
            public int VideoPreset_Count
            {
                get { return iPreset_Count; }
                set { iPreset_Count = value; }
            }

            /// <summary>
            /// 双头
            /// </summary>
            public bool VideoDual
            {
                get { return bDual; }
                set { bDual = value; }
            }

            /// <summary>
            /// 串口运行中
            /// </summary>
            public bool IsOpen()
            {
                // Reports false when no port exists or reading IsOpen throws.
                bool bResult = false;
                if (serialPort_port != null)
                {
                    try
                    {
                        bResult = serialPort_port.IsOpen;
                    }
                    catch (Exception ex)
                    {
                    }
                }
                return bResult;
            }

            /// <summary>
            /// 打开串口
            /// </summary>
            /// <param name="strPortName">名称</param>
            /// <param name="iBaudRate">波特率</param>
            /// <param name="iDelay">通讯约束时间，单位 毫秒</param>
            /// <returns></returns>
            public bool Port_Open(string strPortName, int iBaudRate, long iDelay)
            {
                // The write spacing is updated on every call, even when the port is already open
                // with the same settings.
                sStatus.WriteInterval = iDelay;

                // A different baud rate or port name (names compared case-insensitively) closes
                // the current port so it is reopened with the new settings.
                if (sStatus.BaudRate != iBaudRate
                    || string.Compare(sStatus.PortName, strPortName, ignoreCase: true) != 0)
                {
                    Port_Close();
                    sStatus.BaudRate = iBaudRate;
                    sStatus.PortName = strPortName;
                }

                // No open is attempted without a port name, and then false is returned without an
                // error event.
                if (!IsOpen() && !string.IsNullOrEmpty(sStatus.PortName))
                {
                    try
                    {
                        // A new SerialPort is built for each open, with the receive handler
                        // attached before Open, 8 data bits, no parity, one stop bit and DTR/RTS
                        // raised.
                        serialPort_port = new SerialPort();
                        serialPort_port.DataReceived += DataReceived;
                        serialPort_port.PortName = sStatus.PortName;
                        serialPort_port.BaudRate = sStatus.BaudRate;
                        serialPort_port.Parity = Parity.None;
                        serialPort_port.DataBits = 8;
                        serialPort_port.StopBits = StopBits.One;
                        serialPort_port.DtrEnable = true;
                        serialPort_port.RtsEnable = true;
                        serialPort_port.Open();
                        // Resets the poll so a reply wait from an earlier connection does not
                        // carry over.
                        sWrite_Current.Step = PollStep.Idle;
                    }
                    catch (Exception ex)
                    {
                        // On failure the reference is dropped and the exception message is passed
                        // to event_vr, so the return value is false.
                        serialPort_port = null;
                        event_vr?.Invoke(EnumError.Open, ex.Message);
                    }
                }

                return IsOpen();
            }

            /// <summary>
            /// 关闭串口
            /// </summary>
            public void Port_Close()
            {
                // Does nothing unless the port is open; the reference is kept, and IsOpen() no
                // longer reports true afterwards, so Port_Open builds a new port.
                if (!IsOpen())
                {
                    return;
                }

                try
                {
                    serialPort_port.Close();
                }
                catch (Exception ex)
                {
                }

                // Dispose has its own try block, so it still runs when Close throws.
                try
                {
                    serialPort_port.Dispose();
                }
                catch (Exception ex2)
                {
                }
            }

            /// <summary>
            /// 视频切换
            /// </summary>
            /// <param name="cWriteType">写入类型</param>
            /// <param name="iSource">视频源</param>
            /// <param name="iDestination">视频目标</param>
            public void Video_Write(EnumWriteType cWriteType, int iSource, int iDestination)
            {
                // Presets need a source from 1 to VideoPreset_Count, and previews need an input
                // from 1 to VideoInput_Count; for both, the destination is not checked. Other
                // types need both ends in range. With 16 inputs and 8 outputs, a Video switch of 3
                // to 9 is dropped silently, with no event.
                bool flag = false;
                WriteCommand new_Video_Write = default(WriteCommand);
                switch (cWriteType)
                {
                    case EnumWriteType.Preset:
                        if (iSource >= 1 && iSource <= VideoPreset_Count)
                        {
                            flag = true;
                        }
                        break;
                    case EnumWriteType.Preview:
                        if (iSource >= 1 && iSource <= VideoInput_Count)
                        {
                            flag = true;
                        }
                        break;
                    default:
                        if (iSource >= 1 && iSource <= VideoInput_Count && iDestination >= 1 && iDestination <= VideoOutput_Count)
                        {
                            flag = true;
                        }
                        break;
                }
                if (flag)
                {
                    new_Video_Write.Kind = CommandKind.Change;
                    new_Video_Write.WriteType = cWriteType;
                    new_Video_Write.Input = iSource;
                    new_Video_Write.Output = iDestination;
                    // Only enqueues; Thread_Run sends commands in FIFO order, one per call.
                    sStatus.Queue.Add(new_Video_Write);
                }
                new_Video_Write = default(WriteCommand);
            }

            /// <summary>
            /// 线程处理
            /// </summary>
            public void Thread_Run()
            {
                WriteCommand sWrite = default(WriteCommand);
                bool bWrite = false;
                try
                {
                    // An empty queue turns into a Check when polling is enabled, and Write_Check
                    // then decides whether a poll is actually due; while commands are queued, no
                    // polling runs.
                    if (sStatus.Queue.Count < 1)
                    {
                        //  无待写内容时检查状态
                        if (CheckTime > 0L)
                        {
                            sWrite.Kind = CommandKind.Check;
                            bWrite = true;
                        }
                    }
                    else if (sStatus.WriteInterval == 0L || DateTimeDifference(sStatus.LastWrite) >= sStatus.WriteInterval)
                    {
                        sWrite = sStatus.Queue[0];
                        sStatus.Queue.RemoveAt(0);
                        bWrite = true;
                    }

                    if (bWrite)
                    {
                        switch (sWrite.Kind)
                        {
                            case CommandKind.Check:
                                Write_Check();
                                break;
                            case CommandKind.Change:
                                Write_Command(sWrite);
                                // After a switch, any pending poll is abandoned and LastPoll is
                                // set an hour back, so the next empty-queue call reads the
                                // router's state back at once (for CheckTime up to 3,600,000 ms).
                                sWrite_Current.Step = PollStep.Idle;
                                sStatus.LastPoll = DateTime.UtcNow.AddHours(-1);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                sWrite = default(WriteCommand);
            }

      private void Write_Command(VideoRouter.QueuedSerialRouter.WriteCommand command)
      {
        // Builds one frame of lastIndex + 1 bytes: the header, a lead byte, then either the type
        // code, input and output or the preset marker and code, then a terminator. Bytes after the
        // terminator keep the array's zero value.
        byte[] data;
        int code = 0;
        bool changed = false;
        data = new byte[0];
        if (this.IsOpen())
        {
          VideoRouter.S_OutputInput output;
          int index;
          // Switch frames get header + 6 bytes (10 with the four-byte header); presets shorten
          // this to header + 5 (9 bytes).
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
              lastIndex = this.sStatus.Header.Length + 4;
              // The preset number is formatted, padded on the left to at least two characters,
              // appended to a prefix string and parsed to an int; the cast at the frame write
              // keeps only its low 8 bits.
              code = System.Convert.ToInt32(u.ib(-1556850237) + command.Input.ToString(u.ib(-1556850214)).PadLeft(2, '0'));
              break;
            case VideoRouter.EnumWriteType.Preview:
              code = System.Convert.ToInt32(u.ib(-1556850226));
              // Preview replaces the destination with a fixed value, which also selects the
              // Outputs entry read and written back below.
              command.Output = System.Convert.ToInt32(u.ib(-1556850641));
              break;
            // Any other type leaves code at 0.
            default:
              break;
          }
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
          // Drains pending input before sending; this command's reply is not read here.
          this.ReadExisting();
          this.Send(data, true);
          // The cache is updated from the command itself, whether or not Send succeeded, and the
          // poll that Thread_Run forces afterwards overwrites it with what the router reports. The
          // entry is a struct copy, so it must be stored back after the switch below.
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
            // Audio-follow-video updates both fields, and either one changing is enough to raise
            // the event.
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
          // Preset and Preview have no case above, so their entry is written back unchanged.
          this.sStatus.Outputs[command.Output] = output;
          if (changed)
          {
            // The whole output array is passed by reference, not a snapshot.
            this.event_hvr?.Invoke(this.sStatus.Outputs);
          }
        }
      }
      private void Write_Check()
      {
        int index = default;
        byte[] buffer = new byte[this.sStatus.Header.Length + 1];
        try
        {
          if (this.IsOpen())
          {
            // Idle becomes Request only when polling is enabled and at least CheckTime ms have
            // passed since LastPoll.
            if (this.sWrite_Current.Step == VideoRouter.QueuedSerialRouter.PollStep.Idle && this.CheckTime > 0L && DateTimeDifference(this.sStatus.LastPoll) >= this.CheckTime)
            {
              this.sWrite_Current.Step = VideoRouter.QueuedSerialRouter.PollStep.Request;
            }
            if (this.sWrite_Current.Step == VideoRouter.QueuedSerialRouter.PollStep.Request)
            {
              // The request also waits for the WriteInterval spacing; if that has not elapsed, the
              // step stays Request for a later call.
              if (this.sStatus.WriteInterval == 0L || DateTimeDifference(this.sStatus.LastWrite) >= this.sStatus.WriteInterval)
              {
                // Both the driver buffer and Received are emptied, so the parse below only sees
                // bytes that arrive after this request.
                this.ReadExisting();
                lock (this.sStatus.Received) this.sStatus.Received.Clear();
                // The request is seven bytes with the four-byte header: header, request byte,
                // target byte, terminator. If PollTarget matches neither case, the target byte
                // stays 0.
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
                // Poll write errors raise no event; the step still moves to WaitReply, and the
                // timeout below reports StatusNotReceived instead.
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
              // Takes a copy under the lock while DataReceived keeps appending, so each call
              // re-examines everything received since the request.
              lock (this.sStatus.Received) buffer = this.sStatus.Received.ToArray();
              offset = 0;
              // A reply is VideoOutput_Count + 7 bytes: five marker bytes, a type byte, one byte
              // per output and a terminator. With 8 outputs that is 15 bytes, with the terminator
              // at index 14. A length of exactly outputs + 14 means seven bytes, the size of the
              // request, come first, so parsing starts at offset 7.
              if (buffer.Length == this.VideoOutput_Count + 14)
              {
                offset = 7;
              }
              // Too short, or with wrong markers or terminator, the reply is treated as not yet
              // complete, and the step stays WaitReply.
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
                  // Output i's source is at offset + 5 + i, counting from 1; values of 0 or above
                  // VideoInput_Count are stored as 0.
                  value = buffer[offset + 5 + index];
                  if (value < 1 || value > this.VideoInput_Count)
                  {
                    value = 0;
                  }
                  // The reply's own type byte picks the field: 1 updates Video, 2 updates Audio,
                  // and any other value leaves the entry unchanged.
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
                // A parsed reply ends the poll, and LastPoll restarts the CheckTime wait.
                this.sWrite_Current.Step = VideoRouter.QueuedSerialRouter.PollStep.Idle;
                this.sStatus.LastPoll = System.DateTime.UtcNow;
                switch (this.sStatus.PollTarget)
                {
                  case VideoRouter.QueuedSerialRouter.PollKind.Video:
                    {
                      this.sStatus.PollTarget = VideoRouter.QueuedSerialRouter.PollKind.Audio;
                      // After a video reply, the audio poll is made due about 300 ms later instead
                      // of a full interval: with CheckTime 5000, LastPoll becomes now - 4700.
                      // After an audio reply, the next video poll waits the full CheckTime.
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
          // The serial event thread appends under the list's lock, as the poll clears and copies it.
          lock (this.sStatus.Received) this.sStatus.Received.AddRange((System.Collections.Generic.IEnumerable<byte>)this.ReadBytes());
        }
        catch (System.Exception)
        {
        }
      }
      /// <summary>
      /// Returns true after a complete write, or false on any exception, raising event_vr only when
      /// reportError is set; Write_Command sets it, Write_Check does not.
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
      /// <summary>
      /// Returns an empty string when the port is closed or the read throws; callers use it only to
      /// discard buffered input.
      /// </summary>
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
      /// <summary>
      /// Converts the drained text back to bytes with the port's encoding.
      /// </summary>
      private byte[] ReadExisting(ref string text)
      {
        text = this.ReadExisting();
        return this.ToBytes(text);
      }
      /// <summary>
      /// Reads the number of bytes waiting at the moment of the call; returns an empty array when
      /// closed, when nothing is waiting or when the read throws.
      /// </summary>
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
              // count - 1 + 1 is just count bytes.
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
      /// <summary>
      /// Uses the open port's Encoding, so a port object must exist; empty or null text gives an
      /// empty array.
      /// </summary>
      private byte[] ToBytes(string text)
      {
        byte[] data = new byte[0];
        if (!string.IsNullOrEmpty(text))
        {
          data = this.serialPort_port.Encoding.GetBytes(text);
        }
        return data;
      }
      /// <summary>
      /// The reverse of ToBytes with the same encoding; an empty array gives an empty string.
      /// </summary>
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
      /// Returns whole milliseconds between two times, truncated and made positive, so argument
      /// order does not matter: 10:00:00.000 and 10:00:01.750 give 1750 either way. If Subtract
      /// throws, the result is 31,536,000,000 ms (365 days), which passes every interval check.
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
      /// <summary>
      /// Step and RequestTime drive the Idle, Request, WaitReply cycle in Write_Check.
      /// </summary>
      internal struct PollState
      {
        public VideoRouter.QueuedSerialRouter.PollStep Step;
        public System.DateTime RequestTime;
        public int Retries;
        public int Errors;
      }
      /// <summary>
      /// Shared router state kept in a single struct field; Received is also the lock object shared
      /// with DataReceived.
      /// </summary>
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
      /// <summary>
      /// Kind makes Thread_Run choose between a poll step and a switch; Input and Output are
      /// 1-based channel numbers, or a preset number in Input.
      /// </summary>
      internal struct WriteCommand
      {
        public VideoRouter.QueuedSerialRouter.CommandKind Kind;
        public VideoRouter.EnumWriteType WriteType;
        public int Input;
        public int Output;
      }
        }
    }
}
