using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using Microsoft.VisualBasic;

namespace AlriRia
{
    /// <summary>
    /// 切换矩阵
    /// </summary>
    public partial class VideoRouter
    {
        private sealed partial class RouterConnection
        {
            #region 指令

            /// <summary>
            /// 写入切换指令
            /// </summary>
            /// <param name="sWrite">写入内容</param>
            private void ApplyRoute(sDev_Video_Write sWrite)
            {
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
                        iEnd = 3;
                        iOrder = 82;
                        break;
                }

                // The frame is the command byte, the digit pairs and a closing CR. A switch frame
                // has 5 + 1 = 6 bytes: the command, two destination digits, two source digits and
                // CR. A preset frame has 3 + 1 = 4 bytes: the command, two preset digits and CR.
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

                // Pending input is dropped before the switch command is sent, so old bytes are not
                // read with the device's answer.
                Port_Clear();
                // show is true, so a failed switch write raises the Write error with the exception
                // message.
                Port_Write(cSend, true);

                // The routing table is updated from the request itself rather than from a device
                // reply. The next status poll overwrites it with what the device reports.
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
                // The entry is written back after the changes, so the table holds them even if
                // S_OutputInput is a value type.
                settings.sChannel[sWrite.iDestination] = sOutput;

                //  触发事件
                if (bChanged)
                {
                    // The event fires only when a value actually changed. Repeating the same
                    // routing is silent.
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
                // Only the first two characters of the formatted number are used, and each must be
                // a decimal digit. Otherwise Convert.ToInt32 throws or the value is cut short.
                string num = iContent.ToString(u.ib(-1556850277));
                byte[] array = null;
                bContent = array;
                bContent = null;
                bContent = new byte[2];
                // Adding 48 turns a digit back into its ASCII code. For "07" this gives bytes 48
                // and 55.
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
                            // Each pair of ASCII digits becomes one number. For bytes 49 and 50:
                            // (49-48)*10 + (50-48) = 12. A trailing odd byte makes num + 1 go out
                            // of range, and the inner catch skips it.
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
                            // iTimeout of 0 means polls need no spacing after the last write.
                            // Otherwise the poll waits until iTimeout ms have passed since
                            // dtWrite.
                            if (settings.iTimeout == 0L || MillisSince(settings.dtWrite) >= settings.iTimeout)
                            {
                                //  清缓冲和将把写入内容清空
                                Port_Clear();
                                settings.list_receive_byte.Clear();
                                readState.list_receive.Clear();

                                //  发送状态查询指令
                                strSend = new byte[] { 68, 13 };
                                // show is false, so a failed poll write raises no error event. The
                                // missing reply is reported through the timeout branch instead.
                                Port_Write(strSend, false);
                                // The mode cycles Idle -> Write -> Read -> Idle. Read is left only
                                // when a CR arrives or when the reply times out.
                                readState.eWriteMode = EnumWriteMode.Read;
                                readState.dtReceive = DateTime.UtcNow;
                            }
                        }

                        #region 线程数据读取

                        if (readState.eWriteMode == EnumWriteMode.Read)
                        {
                            strSend = new byte[0];
                            strSend = settings.list_receive_byte.ToArray();
                            // The reply is handled only once a CR (13) has arrived. Until then the
                            // partial bytes stay in list_receive_byte.
                            num = Array.FindIndex(array: strSend, match: (byte c) => c == 13);
                            //  如果收到结束指令
                            if (num >= 0)
                            {
                                //  清缓冲
                                try
                                {
                                    readState.list_receive.AddRange(strSend);
                                    // The CR and anything after it are cut off, so only the reply
                                    // body is parsed.
                                    readState.list_receive.RemoveRange(num, readState.list_receive.Count - num);

                                    //  仅仅保留最近能用的数据
                                    if (readState.list_receive.Count > (InputCount + OutputCount) * 2)
                                    {
                                        readState.list_receive.RemoveRange(0, readState.list_receive.Count - ((InputCount + OutputCount) * 2));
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

                                // The reply is read as one (video, audio) pair per output. iResult
                                // starts at 1 because output slot 0 of sChannel is never filled.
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
                                        // If the reply has more pairs than there are outputs, the
                                        // index goes past sChannel. The catch skips that pair, and
                                        // the pairs after it are skipped the same way.
                                        if (settings.sChannel[iResult].Video != test)
                                        {
                                            settings.sChannel[iResult].Video = test;
                                            bChanged = true;
                                        }

                                        //  音频通道
                                        test = list_receive_char[num + 1];
                                        // Audio sources are checked against the video input count
                                        // as well.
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
                    // appends whatever bytes are waiting.
                    settings.list_receive_byte.AddRange(Port_Read());
                }
                catch (Exception ex)
                {
                }
            }

            #endregion

            #region 串口方法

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
                        iLength = serialPort.BytesToRead;
                        if (iLength > 0)
                        {
                            // iLength - 1 + 1 equals iLength, so the buffer fits exactly the bytes
                            // reported by BytesToRead.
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
                // The result is made absolute, so an earlier or a later time1 both give a positive
                // gap.
                return Math.Abs(value: num);
            }

            //  时间差(毫秒)
            private long MillisSince(DateTime time1, DateTime time2)
            {
                // If the subtraction throws, a default of one year in milliseconds is returned, so
                // any "waited long enough" test passes.
                long num = 31536000000L;
                TimeSpan timeSpan = default(TimeSpan);
                try
                {
                    TimeSpan timeSpan2 = time2.Subtract(time1);
                    timeSpan = timeSpan2;
                    // The fraction is truncated, so 2.9 ms counts as 2.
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

            internal struct sDev_Thread
            {
                public EnumWriteMode eWriteMode;
                public DateTime dtReceive;
                public List<byte> list_receive;
            }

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

            internal struct sDev_Video_Write
            {
                public EnumCommandType eType;
                public EnumWriteType cWriteType;
                public int iSource;
                public int iDestination;
            }

            #endregion
        }

        private sealed partial class QueuedSerialRouter : IRouterDriver
        {
            private PollState sWrite_Current;
            private PortState sStatus;
            private SerialPort serialPort_port;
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
                // dtWrite is set an hour back, so the first queued command is not held back by the
                // delay.
                sStatus.LastWrite = DateTime.UtcNow.AddHours(-1);
                sStatus.Received = new List<byte>();
                sStatus.IsOpen = true;
                sStatus.Type = eType;
                // dtCheck starts a day in the past, so the first check is not deferred.
                sStatus.LastPoll = DateTime.UtcNow.AddDays(-1);
                sStatus.Queue = new List<WriteCommand>();

                sStatus.Header = new byte[4];
                sStatus.Header[0] = Convert.ToByte(Strings.ChrW(65));
                sStatus.Header[1] = Convert.ToByte(Strings.ChrW(67));
                sStatus.Header[2] = Convert.ToByte(Strings.ChrW(88));
                sStatus.Header[3] = Convert.ToByte(Strings.ChrW(120));

                serialPort_port = null;

                // The table has one slot more than there are outputs, so outputs can be indexed
                // from 1 and slot 0 stays unused.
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
                Port_Close();

                try
                {
                    // The null checks let cleanup run even if the lists were never created.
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
                    // Setting the same count again keeps the existing table untouched.
                    if (sStatus.OutputCount != value)
                    {
                        sStatus.OutputCount = value;
                        S_OutputInput[] infos_old = sStatus.Outputs;
                        // The table is rebuilt to the new count + 1 slots, and existing routing is
                        // kept for as many slots as fit. Going from 8 to 4 outputs keeps slots
                        // 0..4.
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
                sStatus.WriteInterval = iDelay;

                // The port is reopened only when the baud rate or port name changes. Names are
                // compared ignoring case, so "com1" and "COM1" count as equal.
                if (sStatus.BaudRate != iBaudRate
                    || string.Compare(sStatus.PortName, strPortName, ignoreCase: true) != 0)
                {
                    Port_Close();
                    sStatus.BaudRate = iBaudRate;
                    sStatus.PortName = strPortName;
                }

                // An empty port name means the port is not opened, and the method returns false.
                if (!IsOpen() && !string.IsNullOrEmpty(sStatus.PortName))
                {
                    try
                    {
                        serialPort_port = new SerialPort();
                        // The handler is attached before Open, so bytes arriving right after
                        // opening are not missed.
                        serialPort_port.DataReceived += DataReceived;
                        serialPort_port.PortName = sStatus.PortName;
                        serialPort_port.BaudRate = sStatus.BaudRate;
                        serialPort_port.Parity = Parity.None;
                        serialPort_port.DataBits = 8;
                        serialPort_port.StopBits = StopBits.One;
                        // DTR and RTS are raised on open.
                        serialPort_port.DtrEnable = true;
                        serialPort_port.RtsEnable = true;
                        serialPort_port.Open();
                        sWrite_Current.Step = PollStep.Idle;
                    }
                    catch (Exception ex)
                    {
                        // On failure the field is cleared, so IsOpen reports false and the Open
                        // error carries the exception message.
                        serialPort_port = null;
                        event_vr?.Invoke(EnumError.Open, ex.Message);
                    }
                }

                // The return value is the real port state, so a port that was already open returns
                // true without being reopened.
                return IsOpen();
            }

            /// <summary>
            /// 关闭串口
            /// </summary>
            public void Port_Close()
            {
                // A port that is not open is left alone, so calling this twice is harmless.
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
                bool flag = false;
                WriteCommand new_Video_Write = default(WriteCommand);
                switch (cWriteType)
                {
                    case EnumWriteType.Preset:
                        // Presets must be within 1..VideoPreset_Count. Requests outside a range
                        // are dropped without an error.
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
                        // Switching needs both the source and the destination to be in range.
                        // Outputs count from 1, matching the table.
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
                    // Requests are only queued here. They are sent later by Thread_Run, one per
                    // call.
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
                    // With nothing queued, each call issues a status check, provided CheckTime is
                    // positive.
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
                        // The queue is first-in, first-out. The item is removed before it is sent,
                        // so a failed write is not retried.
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
                                sWrite_Current.Step = PollStep.Idle;
                                // dtCheck is pushed back after a switch, so a status check is not
                                // deferred by this write.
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
        }
    }
}
