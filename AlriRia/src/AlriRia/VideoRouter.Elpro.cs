/*
 * Drives a video matrix over a serial port: route, audio and preset commands are queued, sent one
 * at a time by Poll, and in idle gaps the device is asked for its status, whose reply updates a
 * per-output table of video and audio sources. Poll is meant to be called repeatedly, and each
 * call either sends the oldest queued command through ApplyRoute or advances the status-query
 * state machine in ProcessResponse through Idle, Write and Read. Incoming bytes arrive on the
 * port's receive event and are appended to a shared list under its lock. ProcessResponse copies
 * and parses that list once a 13 terminator appears. Table changes are reported through
 * OutputChanged, and open or write failures and missing replies through ErrorRaised.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace AlriRia
{
    public partial class VideoRouter
    {
		#region Router Connection
		private sealed partial class RouterConnection : IRouterDriver
		{
			/// <summary>
			/// State of the status-query cycle: the current mode, when the query was sent, and the
			/// reply bytes being assembled.
			/// </summary>
			private sDev_Thread readState;
			/// <summary>
			/// Port settings, the receive buffer filled by OnDataReceived, the queue of pending
			/// commands, the timers and the output table, all shared by Poll and its helpers.
			/// </summary>
			private sDev_Status settings;
			private SerialPort serialPort;
			private StatusCallback outputChanged;
			private ErrorCallback errorRaised;
			private LogCallback statusChanged;
			/// <summary>
			/// Serves both as the interval between status queries and as how long a reply is
			/// awaited; a value of zero or less stops status queries altogether.
			/// </summary>
			private long timeoutMs;
			private bool isBusy;
			private int presetCount;
			private bool isPolling;

			public RouterConnection (EnumType type)
			{
				// The list must exist before the first status query clears and fills it.
				readState.list_receive = new List<byte>();

				// Putting the last write an hour in the past lets the first command go out at
				// once, as long as the device wait is under an hour.
				settings.dtWrite = DateTime.UtcNow.AddHours(-1);
				settings.list_receive_byte = new List<byte>();
				settings.bRunning = true;

				settings.eType = type;

				settings.Stopwatch = new Stopwatch();
				settings.list_sWriteCache = new List<sDev_Video_Write>();
				serialPort = null;

				// OutputCount is still zero here, so the table starts with one unused slot at
				// index 0; the OutputCount setter grows it later.
				settings.sChannel = new S_OutputInput[OutputCount + 1];
			}

			/// <summary>
			/// These events wrap private delegate fields so the rest of the class can raise them
			/// with a null-conditional invoke.
			/// </summary>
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
				// Each step below is guarded or wrapped, but the receive list and stopwatch are
				// cleared without a null check, so they must still exist when this runs.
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

			/// <summary>
			/// The input count bounds queued sources and status values; any source outside
			/// 1..InputCount read back is stored as 0.
			/// </summary>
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
				// Resizing keeps the existing entries. For example, going from 8 to 4 outputs
				// creates a 5-slot array and copies the first 5 slots, while going from 4 to 8
				// copies all 5 old slots and leaves the new ones at their default.
				set
				{
					if (settings.iOutput_Count != value)
					{
						settings.iOutput_Count = value;
						S_OutputInput[] output = settings.sChannel;
						settings.sChannel = new S_OutputInput[settings.iOutput_Count + 1];
						if (output != null)
						{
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

			/// <summary>
			/// Any exception from reading IsOpen is treated as closed, so callers can test the port
			/// without their own try block.
			/// </summary>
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
			/// <summary>
			/// Returns whether the port is open afterwards. Open failures are reported through
			/// ErrorRaised rather than thrown.
			/// </summary>
			public bool Open (string comPort, int baudRate, long deviceWait)
			{
				// The device wait is stored on every call, even when the port stays as it is; Poll
				// and ProcessResponse hold each write back until this many ms have passed since
				// the previous one.
				settings.iTimeout = deviceWait;

				// A change of baud rate or port name (the name compared case-insensitively) closes
				// the current port first, so the reopen below uses the new values.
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
							// A fresh SerialPort is built whenever the port is not open, with 8
							// data bits, no parity, one stop bit, and DTR and RTS raised; the
							// receive handler is attached before Open so no incoming bytes are
							// missed.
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
							// Clearing the field makes IsPortOpen report false, so the method
							// returns false after a failed open.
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

			/// <summary>
			/// Close and Dispose are tried separately, so a failure in Close does not stop Dispose.
			/// </summary>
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

			/// <summary>
			/// Validates a command and appends it to the write queue; rejected commands are dropped
			/// without any error. valueInt0 is the source or preset number and valueInt1 the
			/// output.
			/// </summary>
			public void QueueWrite (EnumWriteType writeType, int valueInt0, int valueInt1)
			{
				bool useCommand = false;
				sDev_Video_Write newCommand = default(sDev_Video_Write);

				switch (writeType)
				{
				case EnumWriteType.Preset:
					// A preset is accepted only for numbers 1..PresetCount, and its output
					// argument is not checked.
					if (valueInt0 >= 1 && valueInt0 <= PresetCount)
					{
						useCommand = true;
					}
					break;
				case EnumWriteType.Preview:
					// Preview requests are never queued.
					break;
				default:
					// Video, audio and audio-follow-video routes need a source in 1..InputCount
					// and an output in 1..OutputCount. For example, with 8 inputs and 4 outputs,
					// (3, 4) is queued and (3, 5) is dropped.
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

			/// <summary>
			/// One step of the driver: queued commands take priority, and status is queried only
			/// when the queue is empty. Any exception ends the step silently.
			/// </summary>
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
							// Setting the mode back to Idle abandons any status read in progress.
							// Reset stops the stopwatch, so the next idle call starts a fresh
							// query at once and reads back the new routing.
							readState.eWriteMode = EnumWriteMode.Idle;
							settings.Stopwatch.Reset ();
							break;
						}
					}
				}
				catch {}
			}

			#endregion

            #region 指令

            /// <summary>
            /// 写入切换指令
            /// </summary>
            /// <param name="sWrite">写入内容</param>
            private void ApplyRoute(sDev_Video_Write sWrite)
            {
                // Builds a frame of a one-byte command code, two digit bytes per number and a
                // closing 13, sends it, and then updates the local table without waiting for a
                // reply.
                byte[] cSend = new byte[0];
                byte[] cValue = new byte[2];
                int iOrder = 0;
                bool bChanged = false;

                if (!IsPortOpen())
                {
                    return;
                }

                S_OutputInput sOutput;
                int iEnd = 5;
                switch (sWrite.cWriteType)
                {
                    case EnumWriteType.Video:
                        iOrder = 86;
                        break;
                    case EnumWriteType.Audio:
                        iOrder = 65;
                        break;
                    case EnumWriteType.AudioFollowVideo:
                        iOrder = 66;
                        break;
                    case EnumWriteType.Preset:
                        // A preset frame carries one number, so iEnd is 3 and the frame is 4
                        // bytes; route frames carry output then source, so they are 6 bytes.
                        iEnd = 3;
                        iOrder = 82;
                        break;
                }

                cSend = new byte[iEnd + 1];
                cSend[0] = (byte)iOrder;
                if (sWrite.cWriteType == EnumWriteType.Preset)
                {
                    ConvertIntToChar(ref cValue, sWrite.iSource);
                    cSend[1] = cValue[0];
                    cSend[2] = cValue[1];
                }
                else
                {
                    ConvertIntToChar(ref cValue, sWrite.iDestination);
                    cSend[1] = cValue[0];
                    cSend[2] = cValue[1];
                    ConvertIntToChar(ref cValue, sWrite.iSource);
                    cSend[3] = cValue[0];
                    cSend[4] = cValue[1];
                }
                cSend[iEnd] = 13;

                // Bytes still waiting in the port are discarded before the command is written;
                // errors on this write are reported because show is true.
                Port_Clear();
                Port_Write(cSend, true);

                // For a preset no case below matches, so the slot named by iDestination is written
                // back unchanged and no event is raised.
                sOutput = settings.sChannel[sWrite.iDestination];
                switch (sWrite.cWriteType)
                {
                    case EnumWriteType.Audio:
                        if (sOutput.Audio != sWrite.iSource)
                        {
                            sOutput.Audio = sWrite.iSource;
                            bChanged = true;
                        }
                        break;
                    case EnumWriteType.Video:
                        if (sOutput.Video != sWrite.iSource)
                        {
                            sOutput.Video = sWrite.iSource;
                            bChanged = true;
                        }
                        break;
                    // Audio-follow-video sets both sources, and the event fires if either one
                    // changed.
                    case EnumWriteType.AudioFollowVideo:
                        if (sOutput.Video != sWrite.iSource)
                        {
                            sOutput.Video = sWrite.iSource;
                            bChanged = true;
                        }
                        if (sOutput.Audio != sWrite.iSource)
                        {
                            sOutput.Audio = sWrite.iSource;
                            bChanged = true;
                        }
                        break;
                }
                settings.sChannel[sWrite.iDestination] = sOutput;

                //  触发事件
                if (bChanged)
                {
                    outputChanged?.Invoke(settings.sChannel);
                }
            }

            /// <summary>
            /// 将整数转化为双位字符
            /// </summary>
            /// <param name="bContent"></param>
            /// <param name="iContent"></param>
            private void ConvertIntToChar(ref byte[] bContent, int iContent)
            {
                // The number is formatted with the format string from the call, and only its first
                // two characters are used; each must be a decimal digit, or Convert.ToInt32
                // throws, and each becomes an ASCII digit byte by adding 48.
                string num = iContent.ToString(u.ib(-1556850277));
                byte[] array = null;
                bContent = array;
                bContent = null;
                bContent = new byte[2];
                bContent[0] = (byte)(Convert.ToInt32(num.Substring(0, 1)) + 48);
                bContent[1] = (byte)(Convert.ToInt32(num.Substring(1, 1)) + 48);
                num = null;
            }

            /// <summary>
            /// 提取视频
            /// </summary>
            private void ExtractSignal(byte[] bContent, ref List<int> lContent)
            {
                try
                {
                    lContent.Clear();
                    //  从头开始分割
                    for (int num = 0; num <= bContent.Length - 1; num += 2)
                    {
                        try
                        {
                            // Each pair of ASCII digits becomes one number; for example, bytes
                            // 48,53,49,50 give (0*10)+5 = 5 and (1*10)+2 = 12. An odd trailing
                            // byte makes bContent[num + 1] throw, and that last value is skipped.
                            int iLeft = (bContent[num] - 48) * 10;
                            int iRight = iLeft + (bContent[num + 1] - 48);
                            lContent.Add(iRight);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            #endregion

            #region 线程

            /// <summary>
            /// Called from Poll whenever the queue is empty. Each call moves the query at most one
            /// stage: Idle becomes Write when the interval has passed, Write sends the query, and
            /// Read parses a complete reply or times out.
            /// </summary>
            private void ProcessResponse()
            {
                byte[] strSend = new byte[0];
                int test = 0;
                int num = 0;
                List<int> list_receive_char = new List<int>();

                try
                {
                    if (IsPortOpen())
                    {
                        #region 线程准备信号

                        // A poll starts only when idle and TimeoutMs is positive. A stopwatch that
                        // is not running means no poll has finished yet, so the first poll starts
                        // at once.
                        if (readState.eWriteMode == EnumWriteMode.Idle && TimeoutMs > 0L)
                        {
                            if (!settings.Stopwatch.IsRunning || settings.Stopwatch.ElapsedMilliseconds >= TimeoutMs)
                            {
                                readState.eWriteMode = EnumWriteMode.Write;
                            }
                        }

                        #endregion

                        #region 线程写入信号

                        if (readState.eWriteMode == EnumWriteMode.Write)
                        {
                            // The query also respects the device wait since the last write, so it
                            // never follows a route command sooner than iTimeout ms.
                            if (settings.iTimeout == 0L || MillisSince(settings.dtWrite) >= settings.iTimeout)
                            {
                                //  清缓冲和将把写入内容清空
                                Port_Clear();
                                // Both the shared receive list and the reply buffer are emptied so
                                // stale bytes from an earlier reply cannot be mixed into this one.
                                lock (settings.list_receive_byte) settings.list_receive_byte.Clear();
                                readState.list_receive.Clear();

                                //  发送状态查询指令
                                strSend = new byte[] { 68, 13 };
                                // Errors on this write are not reported because show is false; if
                                // the write fails, the Read stage eventually times out and raises
                                // StatusNotReceived.
                                Port_Write(strSend, false);
                                readState.eWriteMode = EnumWriteMode.Read;
                                readState.dtReceive = DateTime.UtcNow;
                            }
                        }

                        #region 线程数据读取

                        if (readState.eWriteMode == EnumWriteMode.Read)
                        {
                            strSend = new byte[0];
                            // The shared list is copied under the lock, so the receive handler can
                            // keep appending while the copy is parsed.
                            lock (settings.list_receive_byte) strSend = settings.list_receive_byte.ToArray();
                            num = Array.FindIndex(array: strSend, match: (byte c) => c == 13);
                            //  如果收到结束指令
                            if (num >= 0)
                            {
                                //  清缓冲
                                try
                                {
                                    readState.list_receive.AddRange(strSend);
                                    // Everything from the first 13 onward is dropped, leaving only
                                    // the bytes before the terminator.
                                    readState.list_receive.RemoveRange(num, readState.list_receive.Count - num);

                                    //  仅仅保留最近能用的数据
                                    // The reply holds two digits of video and two of audio per
                                    // output, so the last OutputCount * 4 bytes are kept.
                                    if (readState.list_receive.Count > OutputCount * 4)
                                    {
                                        // For example, with 4 outputs and 20 bytes before the
                                        // terminator, the first 4 are removed, leaving 16 bytes,
                                        // which decode to 8 numbers, a video and audio source for
                                        // each of outputs 1 to 4.
                                        readState.list_receive.RemoveRange(0, readState.list_receive.Count - (OutputCount * 4));
                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                                //  提取信号
                                strSend = null;
                                strSend = new byte[0];
                                strSend = readState.list_receive.ToArray();
                                int iResult = 0;
                                bool bChanged = false;
                                list_receive_char.Clear();
                                ExtractSignal(strSend, ref list_receive_char);
                                iResult = 0;

                                // The values come in video/audio pairs, and iResult counts from 1
                                // so table slot 0 is never written. A pair that falls past the
                                // table raises an exception that is swallowed.
                                for (num = 0; num <= list_receive_char.Count - 1; num += 2)
                                {
                                    iResult++;
                                    try
                                    {
                                        //  视频通道
                                        test = list_receive_char[num];
                                        // A source outside 1..InputCount is stored as 0 (no
                                        // source), so a garbled reply cannot store an out-of-range
                                        // input.
                                        if (test < 1 || test > InputCount)
                                        {
                                            test = 0;
                                        }
                                        if (settings.sChannel[iResult].Video != test)
                                        {
                                            settings.sChannel[iResult].Video = test;
                                            bChanged = true;
                                        }

                                        //  音频通道
                                        test = list_receive_char[num + 1];
                                        if (test < 1 || test > InputCount)
                                        {
                                            test = 0;
                                        }
                                        if (settings.sChannel[iResult].Audio != test)
                                        {
                                            settings.sChannel[iResult].Audio = test;
                                            bChanged = true;
                                        }
                                    }
                                    catch (Exception ex3)
                                    {
                                    }
                                }
                                //  触发事件
                                if (bChanged)
                                {
                                    outputChanged?.Invoke(settings.sChannel);
                                }
                                readState.eWriteMode = EnumWriteMode.Idle;
                                // The stopwatch restarts after a complete reply, so the next poll
                                // comes TimeoutMs ms after this one finished.
                                settings.Stopwatch.Restart();
                            }
                            else if (MillisSince(readState.dtReceive) >= TimeoutMs)
                            {
                                // With no terminator within TimeoutMs of the query, the query is
                                // sent again on the next call and the miss is reported.
                                readState.eWriteMode = EnumWriteMode.Write;
                                errorRaised?.Invoke(EnumError.StatusNotReceived, string.Empty);
                            }
                        }

                        #endregion
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                }

                // The temporary buffers are released whether the step succeeded or not.
                strSend = null;
                list_receive_char.Clear();
                list_receive_char = null;
            }

            #endregion

            #region 事件方法

            /// <summary>
            /// 数据写入
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                try
                {
                    // This runs on the port's receive event, outside the polling thread, and
                    // appends whatever bytes are waiting, under the list's lock like the poll.
                    lock (settings.list_receive_byte) settings.list_receive_byte.AddRange(Port_Read());
                }
                catch (Exception ex)
                {
                }
            }

            #endregion

            #region 串口方法

            /// <summary>
            /// Returns whether the write succeeded. A successful write records its time in dtWrite,
            /// which paces both queued commands and status queries. Failures are raised only when
            /// show is true.
            /// </summary>
            private bool Port_Write(byte[] cSend, bool show)
            {
                bool result;
                try
                {
                    serialPort.Write(cSend, 0, cSend.Length);
                    settings.dtWrite = DateTime.UtcNow;
                    result = true;
                    return result;
                }
                catch (Exception ex)
                {
                    if (show)
                    {
                        errorRaised?.Invoke(EnumError.Write, ex.Message);
                    }
                    result = false;
                }

                return result;
            }

            /// <summary>
            /// Reads and discards whatever the port has buffered and returns it as text; when the
            /// port is closed or the read fails, the result is empty.
            /// </summary>
            private string Port_Clear()
            {
                string result = string.Empty;
                if (IsPortOpen())
                {
                    try
                    {
                        string port_Clear = serialPort.ReadExisting();
                        result = port_Clear;
                    }
                    catch (Exception ex)
                    {
                    }
                }

                return result;
            }

            /// <summary>
            /// Same as Port_Clear, but also hands back the discarded text through cReceive and
            /// returns it encoded with the port's encoding.
            /// </summary>
            private byte[] Port_Clear(ref string cReceive)
            {
                //  获取缓冲内容
                cReceive = Port_Clear();

                byte[] cData = Encode(cReceive);

                return cData;
            }

            private byte[] Port_Read()
            {
                int iLength = 0;
                byte[] cData = new byte[0];

                if (IsPortOpen())
                {
                    try
                    {
                        // The array is sized to the bytes waiting at this moment, and bytes
                        // arriving later are left for the next receive event.
                        iLength = serialPort.BytesToRead;
                        if (iLength > 0)
                        {
                            cData = new byte[iLength - 1 + 1];
                            serialPort.Read(cData, 0, iLength);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }

                return cData;
            }

            /// <summary>
            /// Returns the raw bytes like Port_Read and also decodes them into cReceive with the
            /// port's encoding.
            /// </summary>
            private byte[] Port_Read(ref string cReceive)
            {
                byte[] array = new byte[0];
                array = Port_Read();
                cReceive = Decode(array);
                return array;
            }

            //  数据转换：字符串编码成字节数组
            private byte[] Encode(string strSend)
            {
                byte[] result = new byte[0];
                // Null or empty text gives an empty array without touching the port.
                if (!string.IsNullOrEmpty(strSend))
                {
                    result = serialPort.Encoding.GetBytes(strSend);
                }
                return result;
            }

            //  数据转换：字节数组换成字符串
            private string Decode(byte[] strSend)
            {
                string result = string.Empty;
                // An empty array gives an empty string without touching the port.
                if (strSend.Length != 0)
                {
                    result = serialPort.Encoding.GetString(strSend);
                }
                return result;
            }

            //  时间差
            private long MillisSince(DateTime time1)
            {
                long num = 0L;
                DateTime dateTime = default(DateTime);
                dateTime = time1;
                DateTime dateTime2 = default(DateTime);
                dateTime2 = DateTime.UtcNow;
                num = MillisSince(dateTime, dateTime2);
                // The result is the absolute difference from now, so a time in the future counts
                // the same as one equally far in the past.
                return Math.Abs(value: num);
            }

            //  时间差(毫秒)
            private long MillisSince(DateTime time1, DateTime time2)
            {
                // If the subtraction throws, this fallback of 31536000000 ms (365 days) is
                // returned, which exceeds any practical timeout, so callers treat the wait as
                // over.
                long num = 31536000000L;
                TimeSpan timeSpan = default(TimeSpan);
                try
                {
                    TimeSpan timeSpan2 = time2.Subtract(time1);
                    timeSpan = timeSpan2;
                    // Fractions of a millisecond are dropped, so 2.9 ms counts as 2.
                    long num2 = (long)Math.Truncate(timeSpan.TotalMilliseconds);
                    num = num2;
                }
                catch (Exception)
                {
                }

                return Math.Abs(num);
            }

            #endregion

            #region 结构

            /// <summary>
            /// Read state for the status query; dtReceive is when the query was sent, used for the
            /// reply timeout.
            /// </summary>
            internal struct sDev_Thread
            {
                public EnumWriteMode eWriteMode;
                public DateTime dtReceive;
                public List<byte> list_receive;
            }

            /// <summary>
            /// Shared driver state; list_receive_byte is filled by the receive event and must be
            /// accessed under its own lock, and sChannel holds OutputCount + 1 slots indexed by
            /// output number.
            /// </summary>
            internal struct sDev_Status
            {
                public int iInput_Count;
                public int iOutput_Count;
                public bool bRunning;
                public EnumType eType;
                public string strPort_Name;
                public int iPort_BaudRate;
                public long iTimeout;
                public List<byte> list_receive_byte;
                public List<sDev_Video_Write> list_sWriteCache;
                public bool bDual;
                public DateTime dtWrite;
                public Stopwatch Stopwatch;
                public S_OutputInput[] sChannel;
            }

            /// <summary>
            /// A queued command: for routes iSource is the input and iDestination the output, and
            /// for presets iSource is the preset number.
            /// </summary>
            internal struct sDev_Video_Write
            {
                public EnumCommandType eType;
                public EnumWriteType cWriteType;
                public int iSource;
                public int iDestination;
            }

            #endregion
		}
		#endregion
    }
}
