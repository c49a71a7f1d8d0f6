/*
 * Turns events from audio processor and projector modules into log entries and quoted status
 * strings stored in G_Device, raising stPrivate.bSendNewStatus and bForceSaveStatus as it goes. It
 * also executes received text commands. Execute_Cmd passes each command through TranslateCommand,
 * which splits it into fields, then CheckSender, which updates the reply endpoints in
 * stPrivate.oSender, then the tags, then ExecuteCommand, which dispatches to a deviceless handler
 * or to per-device READ and WRITE handlers. Those handlers write to device objects, queue delayed
 * follow-up commands in oCmdAsync, or queue replies through _AddSendCommand. Most exceptions are
 * caught locally: some become log lines and others are dropped.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Net.Sockets;
using System.Net.Security;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;

using System.Collections.Generic;

using System.Diagnostics;
using WelsaLio;
using WelsaLio._String;
using WelsaLio.Key._HwKey;

using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using WelsaLio._Udp;
using WelsaLio._File;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Tracing;
using Conversion = Microsoft.VisualBasic.Conversion;

namespace DeviceManager {
    public sealed partial class DeviceManagerMain : IDisposable {

        #region Event from device module

        #region AudioProcessor

        /// <summary>
        /// Turns an audio processor error into an error log line and a quoted "/ERROR:" status for
        /// the device. For Opening, Reading and Writing errors, an unresolved key (negative index)
        /// still produces the log, only without the description prefix and device type.
        /// </summary>
        private void _Event_AudioProcessor_Error(string Key, AlriRia.AudioProcessor.EnumError Type, string Description) {
            int i = _KeyToIndex(Key);
            bool bWriteLog = true;
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Value = "" };

            if (i > -1) {
                try {
                    stLog.Value = G_Device[i].Description + " : ";
                    // The log device is the device type's numeric value plus one; for example,
                    // type value 2 maps to log device 3.
                    stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
                } catch (Exception) { }
            }

            string strShow = "";
            switch(Type) {
                case AlriRia.AudioProcessor.EnumError.Opening:
                    stLog.Value += modGeneral.GetMSG("Opening") + " ";
                    strShow += "Unable to open audio device";
                    break;
                case AlriRia.AudioProcessor.EnumError.Reading:
                    stLog.Value += modGeneral.GetMSG("Reading") + " ";
                    strShow += "Unable to read data from audio device";
                    break;
                case AlriRia.AudioProcessor.EnumError.Writing:
                    stLog.Value += modGeneral.GetMSG("Writing") + " ";
                    strShow += "Unable to write data to audio device";
                    break;
                // "Status not received" is shown on the device but logged only for NWiP1, NWiP8
                // and Easycomm processors. For other processor types, or when the device entry
                // cannot be read, bWriteLog stays false.
                case AlriRia.AudioProcessor.EnumError.StatusNotReceived:
                    stLog.Value += modGeneral.GetMSG("Status not received") + " ";
                    strShow += "Status not received";
                    bWriteLog = false;
                    try {
                        switch (G_Device[i].Type) {
                            case DeviceType.AudioProcessor:
                                switch (G_Device[i].oAudioProcessor._Type) {
                                    case AlriRia.AudioProcessor.ProcessorType.NWiP1:
                                    case AlriRia.AudioProcessor.ProcessorType.NWiP8:
                                    case AlriRia.AudioProcessor.ProcessorType.Easycomm:
                                        bWriteLog = true;
                                        break;
                                }
                                break;
                        }
                    } catch (Exception) { }
                    break;
            }

            // The module's Description is added only to the log; the shown status carries just the
            // short fixed text built in strShow.
            if (bWriteLog) {
                stLog.Type = modGeneral.EnumLogType.Error;
                stLog.Value += Description;
                _AddLog(stLog);
            }

            // The status becomes the text "/ERROR:<text>" passed through _DoubleQuoteEnclose; an
            // error type not listed above yields "/ERROR:" with empty text.
            strShow = ("/ERROR:" + strShow)._DoubleQuoteEnclose();
            if (i > -1) {
                try {
                    // Only a status that differs under ordinal comparison marks the device updated
                    // and raises bSendNewStatus, so a repeated identical error raises nothing new.
                    if (!string.Equals(strShow, G_Device[i].Status, StringComparison.Ordinal)) {
                        // The fields are changed on a copy of the entry, and the copy is written
                        // back into G_Device[i].
                        var stDevice = G_Device[i];
                        stDevice.bStatusUpdated = true;
                        stDevice.bStatusShow = true;
                        stDevice.Status = strShow;
                        G_Device[i] = stDevice;
                        stPrivate.bSendNewStatus = true;
                    }
                } catch (Exception) { }
            }
        }

        /// <summary>
        /// Builds the device status from the reported parameters and stores it when it changed or
        /// when forceStatusUpdate is set. It then logs the change, marks the status for saving and
        /// runs the routing for this key.
        /// </summary>
        private void _Event_AudioProcessor_Status(string Key, AlriRia.AudioProcessor.S_Status[] vStatus, bool forceStatusUpdate) {
            int i = _KeyToIndex(Key);
            string strValue = "";
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Value = "" };

            if (i > -1) {
                try {
                    stLog.Value = G_Device[i].Description + " : ";
                    stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
                }
                catch (Exception) { }
            }

            // Each pair becomes a quoted "/PARAM:name=value" item, with items separated by spaces.
            // For gain=3 and mute=0 the result is the quoted "/PARAM:gain=3" followed by the
            // quoted "/PARAM:mute=0". TrimStart drops the space added before the first item, and
            // an empty array gives an empty status.
            for (int j = 0; j < vStatus.Count(); j++) {
                strValue = strValue + " " + ("/PARAM:" + vStatus[j].Param + "=" + vStatus[j].Value)._DoubleQuoteEnclose();
            }
            strValue = strValue.TrimStart();

            if (i > -1) {
                try {
                    // forceStatusUpdate stores and flags the status even when it equals the
                    // current one. This comparison uses culture-aware string.Compare, while the
                    // error handler compares ordinally.
                    if (forceStatusUpdate || string.Compare(strValue, G_Device[i].Status) != 0) {
                        var stDevice = G_Device[i];
                        stDevice.bStatusUpdated = true;
                        stDevice.bStatusShow = true;
                        stDevice.Status = strValue;
                        G_Device[i] = stDevice;
                        stPrivate.bSendNewStatus = true;
                    }
                } catch (Exception) { }
            }

            stLog.Type = modGeneral.EnumLogType.None;
            // In the log each "/PARAM:" prefix is replaced by two spaces, leaving the name=value
            // pairs.
            stLog.Value += modGeneral.GetMSG("Status changed") + " " + strValue.Replace("/PARAM:", "  ");
            _AddLog(stLog);
            // bForceSaveStatus is set on every status event, even when the status text did not
            // change.
            stPrivate.bForceSaveStatus = true;

            // Routing runs last, after G_Device already holds the new status for this key.
            _Routing_Execute(Key);
        }

        /// <summary>
        /// Passes a module log message on as a plain log entry, prefixed with the device
        /// description when the key resolves.
        /// </summary>
        private void _Event_AudioProcessor_Log(string Key, string Description) {
            int i = _KeyToIndex(Key);
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Value = "" };

            if (i > -1) {
                try {
                    stLog.Value = G_Device[i].Description + " : ";
                    stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
                } catch (Exception) { }
            }

            stLog.Type = modGeneral.EnumLogType.None;
            stLog.Value += Description;
            _AddLog(stLog);
        }

        #endregion

        #region Projector

        /// <summary>
        /// Projector counterpart of the audio error handler: the same log and "/ERROR:" status
        /// handling, with projector-specific texts.
        /// </summary>
        private void _Event_Projector_Error(string Key, AlriRia.CProjector.EnumError Type, string Description) {
            int i = _KeyToIndex(Key);
            bool bWriteLog = true;
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Value = "" };

            if (i > -1) {
                try {
                    stLog.Value = G_Device[i].Description + " : ";
                    stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
                } catch (Exception) { }
            }

            string strShow = "";
            switch (Type) {
                case AlriRia.CProjector.EnumError.Opening:
                    stLog.Value += modGeneral.GetMSG("Opening") + " ";
                    strShow += "Unable to open projector";
                    break;
                case AlriRia.CProjector.EnumError.Reading:
                    stLog.Value += modGeneral.GetMSG("Reading") + " ";
                    strShow += "Unable to read data from projector";
                    break;
                case AlriRia.CProjector.EnumError.Writing:
                    stLog.Value += modGeneral.GetMSG("Writing") + " ";
                    strShow += "Unable to write data to projector";
                    break;
                // For projectors a missing status is logged only when the projector type is
                // Optoma; the status text is still stored when the key resolves.
                case AlriRia.CProjector.EnumError.StatusNotReceived:
                    stLog.Value += modGeneral.GetMSG("Status not received") + " ";
                    strShow += "Status not received";
                    bWriteLog = false;
                    try {
                        switch (G_Device[i].Type) {
                            case DeviceType.Projector:
                                switch (G_Device[i].oProjector._Type) {
                                    case AlriRia.CProjector.EnumType.Optoma:
                                        bWriteLog = true;
                                        break;
                                }
                                break;
                        }
                    }
                    catch (Exception) { }
                    break;
            }

            if (bWriteLog) {
                stLog.Type = modGeneral.EnumLogType.Error;
                stLog.Value += Description;
                _AddLog(stLog);
            }

            strShow = ("/ERROR:" + strShow)._DoubleQuoteEnclose();
            if (i > -1) {
                try {
                    if (!string.Equals(strShow, G_Device[i].Status, StringComparison.Ordinal)) {
                        var stDevice = G_Device[i];
                        stDevice.bStatusUpdated = true;
                        stDevice.bStatusShow = true;
                        stDevice.Status = strShow;
                        G_Device[i] = stDevice;
                        stPrivate.bSendNewStatus = true;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Works like the audio status handler but has no force flag, so the status is stored and
        /// flagged only when its text differs.
        /// </summary>
        private void _Event_Projector_Status(string Key, AlriRia.CProjector.S_Status[] vStatus) {
            int i = _KeyToIndex(Key);
            string strValue = "";
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Value = "" };

            if (i > -1) {
                try {
                    stLog.Value = G_Device[i].Description + " : ";
                    stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
                }
                catch (Exception) { }
            }

            for (int j = 0; j < vStatus.Count(); j++) {
                strValue = strValue + " " + ("/PARAM:" + vStatus[j].Param + "=" + vStatus[j].Value)._DoubleQuoteEnclose();
            }
            strValue = strValue.TrimStart();

            if (i > -1) {
                try {
                    if (string.Compare(strValue, G_Device[i].Status) != 0) {
                        var stDevice = G_Device[i];
                        stDevice.bStatusUpdated = true;
                        stDevice.bStatusShow = true;
                        stDevice.Status = strValue;
                        G_Device[i] = stDevice;
                        stPrivate.bSendNewStatus = true;
                    }
                }
                catch (Exception) { }
            }

            stLog.Type = modGeneral.EnumLogType.None;
            stLog.Value += modGeneral.GetMSG("Status changed") + " " + strValue.Replace("/PARAM:", "  ");
            _AddLog(stLog);
            // As with audio, the save flag and routing follow every event, whether or not the
            // status text changed.
            stPrivate.bForceSaveStatus = true;

            _Routing_Execute(Key);
        }

        /// <summary>
        /// Writes dataString to filePath as UTF-8 and replaces any existing file. FileShare.Read
        /// lets other readers open the file during the write. Any failure calls Debugger.Break and
        /// is otherwise swallowed, so callers get no error.
        /// </summary>
        private void SimpleWriteStringOnFile(String filePath, String dataString) {
            try {
                using (
                    StreamWriter writer = new StreamWriter( //  Scrive un file di testo
                        new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read) //  Apre il file in scrittura
                        , System.Text.Encoding.UTF8
                    )
                ) {
                    writer.Write(dataString); //   Scrive il contenuto di dataString nel flusso
                }
            }
            catch (Exception) {
                Debugger.Break();
            }
        }

        private void _Event_Projector_PlayStatus(string Key, string showXml, string scheduleXml) {
        }

        /// <summary>
        /// Passes a projector log message on as a plain log entry, with the device description
        /// prefix when the key resolves.
        /// </summary>
        private void _Event_Projector_Log(string Key, string Description) {
            int i = _KeyToIndex(Key);
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Value = "" };

            if (i > -1) {
                try {
                    stLog.Value = G_Device[i].Description + " : ";
                    stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
                } catch (Exception) { }
            }

            stLog.Type = modGeneral.EnumLogType.None;
            stLog.Value += Description;
            _AddLog(stLog);
        }

        #endregion

        #endregion

        #region Execute command

        /// <summary>
        /// Entry point for one received text command. Unless the key mode is Registrato, the
        /// command is only logged as not executed. Otherwise it is parsed once, the sender is
        /// tracked, the tags run and then the command itself runs, and the collected messages are
        /// logged. bWriteLog and bShowLog travel by ref so the handlers can silence the final line;
        /// READSTATUS, for example, clears both.
        /// </summary>
        private void Execute_Cmd(in S_ReceiveCommand oCmd) {
            bool bWriteLog = true;
            bool bShowLog = true;
            modGeneral.S_Log stLog = new modGeneral.S_Log();
            List<string> oLogCmdNotExecuted = new List<string>();
            List<string> oLogCmdNotExecutedApp = new List<string>();
            List<DeviceType> oLogCmdType = new List<DeviceType>();

            if (stPrivate.oKeyData.Mode != CCheckKey.EnumMessage.Registrato) {
                stLog.Type = modGeneral.EnumLogType.Error;
                stLog.Value = modGeneral.GetMSG("DEMO MODE. Not executed") + " : " + oCmd.sData;
                _AddLog(stLog);
                return;
            }

            try {
                var oTranslate = TranslateCommand(oCmd.sData);
                var command = oTranslate.Command;
                var ipToAnswer = oTranslate.IPToAnswer;

                stLog.Value = oCmd.sData;

                // STATUS, CONNECTION ON and REMOTE_IS_ACTIVE are not logged on arrival. This check
                // ignores case, while the handlers' switch statements are case-sensitive, so
                // "status" skips the log here yet matches no handler case.
                if (!(StringComparer.OrdinalIgnoreCase.Equals(command, "STATUS") || StringComparer.OrdinalIgnoreCase.Equals(command, "CONNECTION ON") || StringComparer.OrdinalIgnoreCase.Equals(command, "REMOTE_IS_ACTIVE"))) {
                    this._AddLog(stLog, bShowLog);
                }

                // Sender tracking runs only when the command names a reply address with
                // /SEND_TO_IP.
                if (!string.IsNullOrEmpty(ipToAnswer)) {
                    CheckSender(oTranslate, ref bShowLog);
                }

                // Tags run before the command. ExecuteTags receives the three lists, whose
                // contents are logged below.
                ExecuteTags(oCmd, ref bWriteLog, oTranslate, oLogCmdNotExecutedApp, oLogCmdNotExecuted, oLogCmdType);

                ExecuteCommand(oTranslate, oCmd, ref bWriteLog, ref bShowLog, oLogCmdNotExecuted, oLogCmdType);

                // Each not-executed text is logged as an error from the UDP server source,
                // whatever the value of bWriteLog.
                stLog.Type = modGeneral.EnumLogType.Error;
                stLog.DeviceType = EnumLogDevice.UDPServer;
                try {
                    for (int j = 0; j < oLogCmdNotExecuted.Count; j++) {
                        stLog.Value = oLogCmdNotExecuted[j];
                        _AddLog(stLog, bShowLog);
                    }
                }
                catch (Exception) { }

                if (bWriteLog) {
                    stLog.Type = modGeneral.EnumLogType.Executed;
                    // oLogCmdNotExecutedApp and oLogCmdType are read with the same index. A
                    // shorter type list throws and ends in the "Not executed" path. Each entry is
                    // logged as executed, with its device type plus one.
                    for (int j = 0; j < oLogCmdNotExecutedApp.Count; j++) {
                        stLog.Value = oLogCmdNotExecutedApp[j];
                        stLog.DeviceType = (EnumLogDevice)(oLogCmdType[j] + 1);
                        _AddLog(stLog, bShowLog);
                    }
                    stLog.DeviceType = EnumLogDevice.UDPServer;
                    // After the loop the entry is reset to the original command text, so the final
                    // line records the command as executed.
                    stLog.Value = oCmd.sData;
                }
            }
            catch (Exception) {
                // Any exception while parsing or dispatching forces a "Not executed" error line
                // with the raw command, even if a handler had cleared bWriteLog.
                bWriteLog = true;
                stLog.Type = modGeneral.EnumLogType.Error;
                stLog.Value = modGeneral.GetMSG("Not executed") + " : " + oCmd.sData;
            }
            if (bWriteLog) {
                this._AddLog(stLog, bShowLog);
            }
        }

        /// <summary>
        /// Dispatches a parsed command. An empty command does nothing, and a missing device goes to
        /// HandleDevicelessCommand. Otherwise the device must resolve to an index below _MaxDevices
        /// and be enabled. The switch is case-sensitive and acts only on READSTATUS, READ and
        /// WRITE; exceptions inside it are swallowed.
        /// </summary>
        private void ExecuteCommand(in S_TranslateCommand command, in S_ReceiveCommand sourceCommand, ref bool bWriteLog, ref bool bShowLog, List<string> oLogCmdNotExecuted, List<DeviceType> oLogCmdType) {
            if (string.IsNullOrEmpty(command.Command)) {
                return;
            }

            if (string.IsNullOrEmpty(command.Device)) {
                HandleDevicelessCommand(command, sourceCommand, ref bWriteLog, ref bShowLog);
                return;
            }

            var deviceIndex = _KeyToIndex(command.Device);
            // An index at or above _MaxDevices is reported with a one-based position: index 5 with
            // a maximum of 5 reads "exceed max 6/5". A negative index reports "Device not found".
            if (deviceIndex < 0 || deviceIndex >= _MaxDevices()) {
                try {
                    if (deviceIndex >= 0) {
                        oLogCmdNotExecuted.Add(String.Format("Device selected {0} exceed max {1}/{2}", G_Device[deviceIndex].Description, deviceIndex + 1, _MaxDevices()));
                    }
                    else {
                        oLogCmdNotExecuted.Add("Device not found");
                    }
                }
                catch (Exception) {
                }
                return;
            }

            var device = G_Device[deviceIndex];
            // Disabled devices are skipped with no not-executed message.
            if (!device.Enabled) {
                return;
            }

            try {
                switch (command.Command) {
                    case "READSTATUS":
                        bWriteLog = false;
                        bShowLog = false;
                        // READSTATUS replies to the /SEND_TO_IP address and port and turns off
                        // both logs.
                        var strDS = _DeviceStatusToStr(command.Machine, device);
                        _AddSendCommand(command.IPToAnswer, command.PortToAnswer, strDS);
                        break;

                    case "READ":
                        HandleReadCommand(command, device);
                        break;

                    case "WRITE":
                        HandleWriteCommand(deviceIndex, command, device, sourceCommand, ref bWriteLog, oLogCmdNotExecuted);
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies a WRITE to the device according to its type. Each branch splits the /PARAM text
        /// in its own way, and short or malformed parameters are ignored without a message. Changes
        /// to the device record, such as CountRetry, are made on a copy written back into
        /// G_Device[deviceIndex].
        /// </summary>
        private void HandleWriteCommand(int deviceIndex, in S_TranslateCommand command, in modGeneral.S_Device device, in S_ReceiveCommand sourceCommand, ref bool bWriteLog, List<string> oLogCmdNotExecuted) {
            switch (device.Type) {
                case DeviceType.AudioProcessor: {
                        // "gain 5" calls _Write("gain", "5"). Further tokens are ignored, and
                        // fewer than two tokens do nothing.
                        string[] vParams = command.Parameters.Split(" ");
                        if (vParams.Length >= 2) {
                            device.oAudioProcessor._Write(vParams[0], vParams[1]);
                        }
                        break;
                    }

                case DeviceType.Projector: {
                        // Projector parameters are split at the first space only, so the value
                        // keeps its inner spaces: "input HDMI 2" writes "HDMI 2" to "input". With
                        // no space, or a leading space (j == 0), nothing is written.
                        int j = command.Parameters.IndexOf(" ");
                        if (j > 0) {
                            var strPara = command.Parameters.Substring(0, j);
                            var strValue = command.Parameters.Substring(j + 1);
                            device.oProjector._Write(strPara, strValue);
                        }
                        break;
                    }

                case DeviceType.Gpi: {
                        // VB Split on one space keeps empty tokens where spaces are doubled.
                        // Conversion.Val reads leading digits and gives 0 for text, so "BIT x 1"
                        // targets bit 0. The first token selects the operation only when at least
                        // two tokens exist.
                        var vParams = Microsoft.VisualBasic.Strings.Split(command.Parameters, " ", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        switch (vParams.Length >= 2 ? vParams[0] : "") {
                            case "BIT":
                                if (vParams.Length >= 3)
                                    device.oGpi._WriteBit(Convert.ToInt32(Conversion.Val(vParams[1])), Conversion.Val(vParams[2]) == 1);
                                // A fourth token above zero makes a pulse. "BIT 3 1 500" sets bit
                                // 3 on now and queues "BIT 3 0" in oCmdAsync with a 500 ms wait.
                                // The queued value is 0 only when the third token is exactly 1;
                                // otherwise it is 1.
                                if (vParams.Length >= 4) {
                                    if (Conversion.Val(vParams[3]) > 0) {
                                        S_CmdAsync stCmdAsync = new S_CmdAsync();
                                        // The queued text uses the same /DEVICE, /COMMAND:WRITE
                                        // and /PARAM form that TranslateCommand parses.
                                        stCmdAsync.oCmd.sData = ("/DEVICE:" + device.Key)._DoubleQuoteEnclose() + " /COMMAND:WRITE " + ("/PARAM:" + "BIT" + " " + Conversion.Val(vParams[1]).ToString() + " " + (Conversion.Val(vParams[2]) == 1 ? 0.ToString() : 1.ToString()))._DoubleQuoteEnclose();
                                        stCmdAsync.swStart = new Stopwatch();
                                        stCmdAsync.swStart.Restart();
                                        stCmdAsync.ElapsedMilliseconds = Convert.ToInt64(Conversion.Val(vParams[3]));
                                        try {
                                            oCmdAsync.Add(stCmdAsync);
                                        } catch (Exception) { }
                                    }
                                }
                                break;

                            case "BYTE":
                                if (vParams.Length >= 3)
                                    device.oGpi._WriteByte(Convert.ToInt32(Conversion.Val(vParams[1])), Convert.ToInt32(Conversion.Val(vParams[2])));
                                break;
                        }

                        break;
                    }

                case DeviceType.VideoRouter: {
                        // A, V and AFV pass two numbers to the router, with AFV taking them as
                        // input and output; P and PVW pass one number. Convert.ToInt32 rounds a
                        // Val result to even at halves, so 2.5 becomes 2 and 3.5 becomes 4.
                        var vParams = Microsoft.VisualBasic.Strings.Split(command.Parameters, " ", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        switch (vParams.Length >= 2 ? vParams[0] : "") {
                            case "A":
                                if (vParams.Length >= 3)
                                    device.oVideoRouter._WriteAudio(Convert.ToInt32(Conversion.Val(vParams[1])), Convert.ToInt32(Conversion.Val(vParams[2])));
                                break;
                            case "V":
                                if (vParams.Length >= 3)
                                    device.oVideoRouter._WriteVideo(Convert.ToInt32(Conversion.Val(vParams[1])), Convert.ToInt32(Conversion.Val(vParams[2])));
                                break;
                            case "AFV":
                                if (vParams.Length >= 3) {
                                    var iInput = Convert.ToInt32(Conversion.Val(vParams[1]));
                                    var iOutput = Convert.ToInt32(Conversion.Val(vParams[2]));
                                    device.oVideoRouter._WriteAudioFollowVideo(iInput, iOutput);
                                }
                                break;
                            case "P":
                                if (vParams.Length >= 2)
                                    device.oVideoRouter._PresetSelect(Convert.ToInt32(Conversion.Val(vParams[1])));
                                break;
                            case "PVW":
                                if (vParams.Length >= 2)
                                    device.oVideoRouter._Preview(Convert.ToInt32(Conversion.Val(vParams[1])));
                                break;
                        }
                        break;
                    }

                case DeviceType.Serial:
                    // Serial writes happen only on an existing, open port; otherwise the command
                    // is dropped silently.
                    if (device.oSerial != null && device.oSerial.IsOpen) {
                        List<byte> vByteSend = new List<byte>();
                        // A split limit of 2 keeps the rest of the text whole as the second token.
                        // "ASC Hello world" gives "ASC" and "Hello world", which lets ASC send
                        // spaces.
                        var vParams = Microsoft.VisualBasic.Strings.Split(command.Parameters, " ", 2, Microsoft.VisualBasic.CompareMethod.Binary);
                        string[] vHex = new string[] { };

                        vByteSend.Clear();
                        if (vParams.Length >= 2) {
                            switch (vParams[0] ?? "") {
                                // HEX tokens are parsed in base 16, so "HEX 1A FF" sends 0x1A and
                                // 0xFF. A token that is not hex or is above FF throws inside the
                                // loop and only that token is skipped.
                                case "HEX":
                                    vHex = Microsoft.VisualBasic.Strings.Split(vParams[1], " ", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                    for (var i = 0; i <= vHex.Count() - 1; i++) {
                                        if (vHex[i] != "") {
                                            try {
                                                int iByte = Convert.ToInt32(vHex[i], 16);
                                                vByteSend.Add(Convert.ToByte(iByte));
                                            } catch (Exception) { }
                                        }
                                    }
                                    break;
                                // BYTE reads decimal values through Val and keeps only 0 to 255:
                                // "BYTE 10 300 20" sends 10 and 20. A non-numeric token becomes 0
                                // and is sent.
                                case "BYTE":
                                    vHex = Microsoft.VisualBasic.Strings.Split(vParams[1], " ", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                    for (var i = 0; i <= vHex.Count() - 1; i++) {
                                        if (vHex[i] != "") {
                                            var dTmp = Convert.ToInt64(Conversion.Val(vHex[i]));
                                            if (dTmp >= 0 && dTmp <= 255) {
                                                vByteSend.Add((byte)dTmp);
                                            }
                                        }
                                    }
                                    break;
                                // ASC sends one byte per character from Strings.Asc. A character
                                // whose code does not fit in a byte throws in Convert.ToByte and
                                // is skipped.
                                case "ASC":
                                    var j = 0;
                                    while (j < vParams[1].Length) {
                                        try {
                                            long intASC = Microsoft.VisualBasic.Strings.Asc(vParams[1].Substring(j, 1));
                                            vByteSend.Add(Convert.ToByte(intASC));
                                        }
                                        catch (Exception) { }
                                        j += 1;
                                    }
                                    break;
                            }
                        }

                        if (vByteSend.Count > 0) {
                            byte[] vData = vByteSend.ToArray();
                            // ReadExisting discards whatever was already waiting in the receive
                            // buffer before the write, so a later READ returns only data received
                            // after it.
                            device.oSerial.ReadExisting();
                            device.oSerial.Write(vData, 0, vData.Count());
                        }
                    }
                    break;

                // TCP writes depend on the oTcpIp state. CountRetry allows one connection attempt
                // on a closed port. The first WRITE sets CountRetry to 1, starts _Connect and
                // queues the same command with a 10 ms wait. If the port is still closed at the
                // next attempt, CountRetry returns to 0 and "Port disconnected (C)" is reported.
                case DeviceType.Tcp_Ip:
                    switch (device.oTcpIp._Status) {
                        case WelsaLio._TcpIp.CSend.EnumIpStatus.Closed:
                            if (device.CountRetry == 0) {
                                var d = device;
                                d.CountRetry = 1;
                                G_Device[deviceIndex] = d;
                                device.oTcpIp._Connect(device.TcpIp.Address, device.TcpIp.Port, 2000, true);
                                try {
                                    S_CmdAsync stCmdAsync = new S_CmdAsync();
                                    stCmdAsync.oCmd = sourceCommand;
                                    stCmdAsync.swStart = new Stopwatch();
                                    stCmdAsync.swStart.Restart();
                                    stCmdAsync.ElapsedMilliseconds = 10;
                                    oCmdAsync.Add(stCmdAsync);
                                }
                                catch (Exception) { }
                                bWriteLog = false;
                            }
                            else {
                                modGeneral.S_Device d = device;
                                d.CountRetry = 0;
                                G_Device[deviceIndex] = d;

                                bWriteLog = false;
                                try {
                                    oLogCmdNotExecuted.Add(modGeneral.GetMSG("Port disconnected (C)"));
                                }
                                catch (Exception) { }
                            }
                            break;

                        // While a connection is in progress the command is dropped without
                        // logging.
                        case WelsaLio._TcpIp.CSend.EnumIpStatus.Connecting:
                            bWriteLog = false;
                            break;

                        // ReadyToConnect requeues the command with a 10 ms wait and does not count
                        // a retry.
                        case WelsaLio._TcpIp.CSend.EnumIpStatus.ReadyToConnect:
                            try {
                                S_CmdAsync stCmdAsync = new S_CmdAsync();
                                stCmdAsync.oCmd = sourceCommand;
                                stCmdAsync.swStart = new Stopwatch();
                                stCmdAsync.swStart.Restart();
                                stCmdAsync.ElapsedMilliseconds = 10;
                                oCmdAsync.Add(stCmdAsync);
                            }
                            catch (Exception) { }
                            bWriteLog = false;
                            break;

                        // An open port clears any retry count, so a later disconnect again gets
                        // one connection attempt. The parameters are then sent after
                        // _SendCommand_ParseString.
                        case WelsaLio._TcpIp.CSend.EnumIpStatus.Open:
                            if (device.CountRetry != 0) {
                                var d = device;
                                d.CountRetry = 0;
                                G_Device[deviceIndex] = d;
                            }
                            device.oTcpIp._Send(_SendCommand_ParseString(command.Parameters));
                            break;
                    }
                    break;

                case DeviceType.Udp:
                    // UDP sends without any state check or retry.
                    device.oUdp._Send(_SendCommand_ParseString(command.Parameters));
                    break;

                case DeviceType.Application:
                    // The parameters are appended to the configured arguments and the result is
                    // trimmed. Arguments "-a" with parameters "x" give "-a x", and empty
                    // parameters leave just "-a".
                    var strArg = (device.Application.Arguments + " " + command.Parameters).Trim();
                    modFile._Run(device.Application.Exe, strArg, ProcessWindowStyle.Normal);
                    break;
            }
        }

        /// <summary>
        /// Answers READ by sending the serial receive buffer as a quoted /VALUE inside a
        /// /COMMAND:READ reply to the reply address. All listed types share this branch, which
        /// replies only when device.oSerial exists and is open. A read failure sends an empty
        /// value, and Gpi gets no reply.
        /// </summary>
        private void HandleReadCommand(in S_TranslateCommand command, in modGeneral.S_Device device) {
            switch (device.Type) {
                case DeviceType.Serial:
                case DeviceType.Tcp_Ip:
                case DeviceType.Udp:
                case DeviceType.Application:
                case DeviceType.VideoRouter:
                case DeviceType.AudioProcessor:
                case DeviceType.Projector:
                    string text = "";
                    if (device.oSerial != null && device.oSerial.IsOpen) {
                        try {
                            text = device.oSerial.ReadExisting();
                        }
                        catch (Exception) {
                            text = "";
                        }

                        text = "/COMMAND:READ " + ("/MACHINETO:" + command.Machine)._DoubleQuoteEnclose() + " " + ("/DEVICE:" + device.Key)._DoubleQuoteEnclose() + " "
                                                + ("/VALUE:" + text)._DoubleQuoteEnclose();
                        _AddSendCommand(command.IPToAnswer, command.PortToAnswer, text);
                    }

                    break;
            }
        }

        /// <summary>
        /// Handles commands that have no /DEVICE. The switch is case-sensitive, and unknown
        /// commands do nothing.
        /// </summary>
        private void HandleDevicelessCommand(in S_TranslateCommand command, in S_ReceiveCommand sourceCommand, ref bool bWriteLog, ref bool bShowLog) {
            string strMessage;

            switch (command.Command) {
                case "STATUS":
                    bWriteLog = false;
                    XDocument doc = GetStatusXml();
                    strMessage = doc.ToString();
                    // STATUS replies to the address and port the packet came from, not to
                    // /SEND_TO_IP, with the text of the GetStatusXml document. Only the final log
                    // line is suppressed.
                    _AddSendCommand(sourceCommand.Sender_IP, sourceCommand.Sender_Port, strMessage);
                    break;

                case "REMOTE_IS_ACTIVE":
                    // The REMOTE_ACTIVE reply carries this machine's name and the local address
                    // and port of oUdpReceive; /PORT_TO_SEND is left unquoted.
                    strMessage = "/COMMAND:REMOTE_ACTIVE " + ("/MACHINETO:" + command.Machine)._DoubleQuoteEnclose() + " " + ("/NAME_TO_SEND:" + Environment.MachineName)._DoubleQuoteEnclose() + " " + ("/HOST_TO_SEND:" + this.oUdpReceive._Local.Address)._DoubleQuoteEnclose() + " /PORT_TO_SEND:" + this.oUdpReceive._Local.Port.ToString();
                    _AddSendCommand(command.IPToAnswer, command.PortToAnswer, strMessage);
                    bShowLog = false;
                    bWriteLog = false;
                    break;

                // CONNECTION ON has no effect beyond silencing both logs.
                case "CONNECTION ON":
                    bShowLog = false;
                    bWriteLog = false;
                    break;

                // EXIT has no action here; the matching sender entry is removed in CheckSender.
                case "EXIT":
                    break;
            }
        }

        /// <summary>
        /// Maintains stPrivate.oSender, the list of reply endpoints, matching entries by port plus
        /// IP compared without regard to case. It is called only when /SEND_TO_IP is present, and
        /// errors are swallowed.
        /// </summary>
        private void CheckSender(in S_TranslateCommand oTranslate, ref bool bShowLog) {
            try {
                int iSender = -1;
                switch (oTranslate.Command) {
                    // REMOTE_IS_ACTIVE restarts the arrival stopwatch of a sender already in the
                    // list, never adds one, and hides the log.
                    case "REMOTE_IS_ACTIVE":
                        bShowLog = false;
                        for (var j = 0; j < stPrivate.oSender.Count; j++) {
                            if (stPrivate.oSender[j].Port == oTranslate.PortToAnswer && string.Compare(stPrivate.oSender[j].IP, oTranslate.IPToAnswer, true) == 0) {
                                stPrivate.oSender[j].swArrival.Restart();
                                break;
                            }
                        }
                        break;
                    case "EXIT":
                        // EXIT removes every matching entry. Iterating backwards keeps RemoveAt
                        // from shifting entries not yet visited.
                        for (var j = stPrivate.oSender.Count - 1; j >= 0; j--) {
                            if (stPrivate.oSender[j].Port == oTranslate.PortToAnswer && string.Compare(stPrivate.oSender[j].IP, oTranslate.IPToAnswer, true) == 0) {
                                stPrivate.oSender.RemoveAt(j);
                            }
                        }
                        break;

                    default:
                        // Any other command finds the first matching sender, or appends a new one
                        // with fresh stopwatches, and restarts its arrival time. PortToAnswer is 0
                        // when /SEND_TO_PORT was missing or not numeric, and entries are matched
                        // on that 0 too.
                        for (var j = 0; j < stPrivate.oSender.Count && iSender < 0; j++) {
                            if (stPrivate.oSender[j].Port == oTranslate.PortToAnswer && string.Compare(stPrivate.oSender[j].IP, oTranslate.IPToAnswer, true) == 0) {
                                iSender = j;
                            }
                        }

                        if (iSender < 0) {
                            S_Sender stSender = new S_Sender();
                            stSender.Machine = oTranslate.Machine;
                            stSender.IP = oTranslate.IPToAnswer;
                            stSender.Port = oTranslate.PortToAnswer;
                            stSender.swSend = new Stopwatch();
                            stSender.swArrival = new Stopwatch();
                            stPrivate.oSender.Add(stSender);
                            iSender = stPrivate.oSender.Count - 1;
                        }
                        stPrivate.oSender[iSender].swArrival.Restart();
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Splits a raw command line into named arguments with modString._ExtractArg. value is
        /// passed by ref, so each call works on the text the previous calls left.
        /// </summary>
        private S_TranslateCommand TranslateCommand(string value) {
            S_TranslateCommand oTranslate = new S_TranslateCommand();

            oTranslate.Machine = modString._ExtractArg(ref value, "/MACHINEFROM", ":");

            oTranslate.IPToAnswer = modString._ExtractArg(ref value, "/SEND_TO_IP", ":");

            var sTmp = modString._ExtractArg(ref value, "/SEND_TO_PORT", ":");
            // A missing or non-numeric /SEND_TO_PORT gives port 0.
            if (!int.TryParse(sTmp, out oTranslate.PortToAnswer)) {
                oTranslate.PortToAnswer = 0;
            }

            oTranslate.Source = modString._ExtractArg(ref value, "/SOURCE", ":");

            oTranslate.Device = modString._ExtractArg(ref value, "/DEVICE", ":");

            oTranslate.Command = modString._ExtractArg(ref value, "/COMMAND", ":");

            oTranslate.Tags = "";
            // /TAGS is extracted repeatedly until _ExtractArg returns an empty string, and the
            // tags are joined with "+": /TAGS:A then /TAGS:B gives "A+B".
            while (true) {
                string strTags = modString._ExtractArg(ref value, "/TAGS", ":");
                if (string.IsNullOrEmpty(strTags)) {
                    break;
                }
                if (!string.IsNullOrEmpty(oTranslate.Tags)) {
                    oTranslate.Tags += "+";
                }
                oTranslate.Tags += strTags;
            }

            oTranslate.Parameters = modString._ExtractArg(ref value, "/PARAM", ":");

            // /FROM_APPLICATION is read last, after /PARAM.
            oTranslate.FromApplication = modString._ExtractArg(ref value, "/FROM_APPLICATION", ":");
            return oTranslate;
        }

        #endregion
    }
}
