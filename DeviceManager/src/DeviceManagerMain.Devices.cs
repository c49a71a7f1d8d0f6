/*
 * Loads this machine's instance of devices and tags from the database, opens the device drivers
 * and runs two timers. The 50 ms device timer lets each driver do its periodic work. The 10 ms
 * command timer handles a requested reload, the delayed commands that have come due and the UDP
 * commands queued by the receive handler, then sends changed statuses. Driver status and error
 * events write the new status into G_Device and flag it for sending and saving. Start must run
 * first: it reads the licence, reads and opens devices before the device timer starts, and
 * subscribes the UDP handler before the command timer starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using DeviceManagerDB;
using Microsoft.EntityFrameworkCore;
using WelsaLio._File;
using WelsaLio._String;
using WelsaLio._Udp;
using WelsaLio.Key._HwKey;

namespace DeviceManager {
    public sealed partial class DeviceManagerMain : IDisposable {

        #region Fields

        /// <summary>
        /// Run-time flags kept in one struct field. Status events set bSendNewStatus and
        /// _Status_Send clears it. The constructor sets bInternalRead, bScheduleRead and
        /// bRoutingRead, and _Configuration_Reload sets bRoutingRead again.
        /// </summary>
        private struct S_Private {
            public bool bSendNewStatus;
            public bool bForceSaveStatus;
            public bool bExit;
            public bool bLicChanged;
            public bool bSharedFolderChanged;
            public bool bCommonRead;
            public bool bInternalRead;
            public bool bScheduleRead;
            public bool bRoutingRead;
            public bool bTagRead;
            public Stopwatch swSharedFolderChanged;
            public string lastSharedFolder;
            public DateTime dLogLastDate;
            public CCheckKey.S_Key oKeyData;
            public List<S_Sender> oSender;
        }

        /// <summary>
        /// A struct field, so its members are changed in place through stPrivate; a local copy of
        /// it would change only the copy.
        /// </summary>
        private S_Private stPrivate;
        private modGeneral.S_Configuration G_Configuration;
        private S_ConfigurationInternal stConfigurationInternal;
        /// <summary>
        /// A list of structs: to change a device, read the element, change it and write it back
        /// (G_Device[i] = stDevice). _Devices_Read replaces the whole list in one assignment.
        /// </summary>
        private List<modGeneral.S_Device> G_Device = new List<modGeneral.S_Device>();
        private List<modGeneral.S_Tag> G_Tag = new List<modGeneral.S_Tag>();
        private List<S_Routing> vRouting = new List<S_Routing>();
        /// <summary>
        /// Filled by the UDP receive handler and by _Schedule_Execute, and drained first-in
        /// first-out by _Execute_Commands, always under a lock on the list itself.
        /// </summary>
        private readonly List<S_ReceiveCommand> _commandsQueue = new List<S_ReceiveCommand>();
        /// <summary>
        /// Delayed commands, each with its start stopwatch and delay; _Execute_Commands runs and
        /// removes them under _runningLock.
        /// </summary>
        private readonly List<S_CmdAsync> oCmdAsync = new List<S_CmdAsync>();
        private readonly CCheckKey oKey = new CCheckKey();
        private readonly CLogToFile oLogToFile;
        private CCheckFile fileWatcher;
        private CReceive oUdpReceive;
        private Thread thr_ThreadGarbage;
        private Thread thr_ThreadBackground;
        private Timer _runningTimer;
        private Timer _deviceTimer;
        /// <summary>
        /// Separate locks, so device polling and command running can overlap, but a slow tick of
        /// either timer makes the next tick of the same timer return at once instead of piling up.
        /// </summary>
        private readonly object _runningLock = new object();
        private readonly object _deviceLock = new object();
        /// <summary>
        /// 1 asks for a reload. Interlocked.Exchange in _Execute_Commands resets it to 0
        /// atomically, so one request gives one reload.
        /// </summary>
        private int _forceReloadFlag;
        /// <summary>
        /// _Maintenance_Execute uses this to skip the minute the program started in.
        /// </summary>
        private readonly DateTime dStarted = DateTime.Now;
        private bool disposedValue;

        #endregion

        #region Start

        public DeviceManagerMain(modGeneral.S_Configuration oConfiguration) {
            G_Configuration = oConfiguration;
            stPrivate.oSender = new List<S_Sender>();
            stPrivate.lastSharedFolder = G_Configuration.SharedFolder;
            stPrivate.swSharedFolderChanged = Stopwatch.StartNew();
            stPrivate.bInternalRead = true;
            stPrivate.bScheduleRead = true;
            stPrivate.bRoutingRead = true;
            // A null SharedFolder becomes "", so the log path is then relative:
            // Log/DeviceManager/<machine name>.
            oLogToFile = new CLogToFile(Path.Combine(G_Configuration.SharedFolder ?? "", "Log", "DeviceManager", Environment.MachineName));
        }

        /// <summary>
        /// Reads the licence, loads and opens the instance's devices and tags from the database, then
        /// listens for UDP commands and runs them.
        /// </summary>
        public void Start() {
            // The licence is read before anything else and watched for changes; _MaxDevices
            // depends on its Mode.
            stPrivate.oKeyData = oKey._Read();
            oKey._evChanged += oKey__evChanged;
            _KeyInfo_Show();

            using (var db = new DeviceManagerContext(G_Configuration.ConnectionString)) {
                Util.CheckAndCreateDBAsync(db);
                // Devices and tags are both filtered by this instance id, taken from the instance
                // name.
                long idInstance = Util.GetInstanceId(GetInstanceName(), db);
                _Devices_Read(db, idInstance);
                _Tags_Read(db, idInstance);
            }
            // Opening happens after the database context is disposed. The device timer starts only
            // after that, so drivers are opened before their first _TimerExecute.
            _Devices_Open();
            _deviceTimer = new Timer(_Execute_Devices, null, 50, 50);

            SharedFolderVerifier.LastExists = Directory.Exists(G_Configuration.SharedFolder);
            _Watcher_Start();
            _Background_Start();

            // Listens on every local interface on the configured port.
            oUdpReceive = new CReceive(new IPEndPoint(IPAddress.Any, G_Configuration.UdpPort));
            oUdpReceive._evReceive += oUdpReceive__evReceive;
            // Started after the receive handler is attached, so the first ticks already find any
            // queued commands.
            _runningTimer = new Timer(_Execute_Commands, null, 10, 10);

            _AddLog(new modGeneral.S_Log() { Value = modGeneral.GetMSG("Started") + " : " + G_Device.Count + " " + modGeneral.GetMSG("devices") + ", UDP " + oUdpReceive._Local.Port });
        }

        /// <summary>
        /// Each device is a row of m_devices; its settings (KEY1) are Key, Type (DeviceType),
        /// Enabled ("1"), SubType (the driver type), Port, BaudRate, WaitAfterWrite,
        /// TimeoutReadStatus, Address (TCP and UDP), Exe and Arguments (Application).
        /// </summary>
        private void _Devices_Read(DeviceManagerContext db, long idInstance) {
            // Built apart and swapped in at the end. A device whose settings fail to parse is
            // logged and left out, and the rest still load.
            List<modGeneral.S_Device> vDevices = new List<modGeneral.S_Device>();

            foreach (var oRow in db.Devices.Include(d => d.DeviceSettings).Where(d => d.ID_INSTANCE == idInstance).OrderBy(d => d.ID).ToList()) {
                var vSettings = oRow.DeviceSettings;
                // A missing setting reads as "", never null.
                string sSetting(string sKey) => Util.GetDeviceSettingsKeyValue<string>(sKey, vSettings) ?? "";
                // A missing, zero or negative number keeps the driver's default. For example,
                // BaudRate 0 or absent leaves oAudioProcessor._BaudRate as the driver set it, and
                // 19200 replaces it.
                int iSetting(string sKey, int iDefault) {
                    long lValue = Util.GetDeviceSettingsKeyValue<long?>(sKey, vSettings) ?? 0;
                    return lValue > 0 ? (int)lValue : iDefault;
                }

                var stDevice = new modGeneral.S_Device() { Description = oRow.DESCRIPTION, Status = "", StatusRouting = "" };
                try {
                    stDevice.Key = sSetting(nameof(stDevice.Key));
                    // Case-insensitive. An empty or unknown Type throws, so the catch below logs
                    // the row and skips it; SubType behaves the same way.
                    stDevice.Type = Enum.Parse<DeviceType>(sSetting(nameof(stDevice.Type)), true);
                    stDevice.Enabled = sSetting(nameof(stDevice.Enabled)) == "1";
                    string sSubType = sSetting("SubType");
                    string sPort = sSetting("Port");

                    switch (stDevice.Type) {
                        case DeviceType.AudioProcessor:
                            var oAudioProcessor = new AlriRia.AudioProcessor() { _Key = stDevice.Key, _Port = sPort };
                            oAudioProcessor._Type = Enum.Parse<AlriRia.AudioProcessor.ProcessorType>(sSubType, true);
                            oAudioProcessor._BaudRate = iSetting("BaudRate", oAudioProcessor._BaudRate);
                            oAudioProcessor._WaitAfterWrite = iSetting("WaitAfterWrite", oAudioProcessor._WaitAfterWrite);
                            oAudioProcessor._TimeoutReadStatus = iSetting("TimeoutReadStatus", (int)oAudioProcessor._TimeoutReadStatus);
                            // Handlers are attached before the driver is opened in _Devices_Open,
                            // so no early status or error is lost.
                            oAudioProcessor._evStatus += _Event_AudioProcessor_Status;
                            oAudioProcessor._evError += _Event_AudioProcessor_Error;
                            oAudioProcessor._evLog += _Event_AudioProcessor_Log;
                            stDevice.oAudioProcessor = oAudioProcessor;
                            break;

                        case DeviceType.Projector:
                            var oProjector = new AlriRia.CProjector() { _Key = stDevice.Key, _Port = sPort };
                            oProjector._Type = Enum.Parse<AlriRia.CProjector.EnumType>(sSubType, true);
                            oProjector._BaudRate = iSetting("BaudRate", oProjector._BaudRate);
                            oProjector._WaitAfterWrite = iSetting("WaitAfterWrite", oProjector._WaitAfterWrite);
                            oProjector._TimeoutReadStatus = iSetting("TimeoutReadStatus", (int)oProjector._TimeoutReadStatus);
                            oProjector._evStatus += _Event_Projector_Status;
                            oProjector.PlayStatus += _Event_Projector_PlayStatus;
                            oProjector._evError += _Event_Projector_Error;
                            oProjector._evLog += _Event_Projector_Log;
                            stDevice.oProjector = oProjector;
                            break;

                        case DeviceType.Gpi:
                            var oGpi = new AlriRia.CGpi() { _Key = stDevice.Key };
                            oGpi._Type = Enum.Parse<AlriRia.CGpi.EnumType>(sSubType, true);
                            oGpi._Port = sPort;
                            oGpi._BaudRate = iSetting("BaudRate", oGpi._BaudRate);
                            oGpi._WaitAfterWrite = iSetting("WaitAfterWrite", oGpi._WaitAfterWrite);
                            oGpi._evStatus += _Event_Gpi_Status;
                            oGpi._evError += _Event_Gpi_Error;
                            stDevice.oGpi = oGpi;
                            break;

                        case DeviceType.VideoRouter:
                            var oVideoRouter = new AlriRia.VideoRouter() { _Key = stDevice.Key };
                            oVideoRouter._Type = Enum.Parse<AlriRia.VideoRouter.EnumType>(sSubType, true);
                            oVideoRouter._Port = sPort;
                            oVideoRouter._BaudRate = iSetting("BaudRate", oVideoRouter._BaudRate);
                            oVideoRouter._WaitAfterWrite = iSetting("WaitAfterWrite", oVideoRouter._WaitAfterWrite);
                            oVideoRouter._TimeoutReadStatus = iSetting("TimeoutReadStatus", (int)oVideoRouter._TimeoutReadStatus);
                            oVideoRouter._evStatus += _Event_VideoRouter_Status;
                            oVideoRouter._evError += _Event_VideoRouter_Error;
                            // the log handler is the same for every device
                            oVideoRouter._evLog += _Event_AudioProcessor_Log;
                            stDevice.oVideoRouter = oVideoRouter;
                            break;

                        case DeviceType.Serial:
                            // Only created here, with 9600 when BaudRate is missing or not
                            // positive; _Devices_Open opens it.
                            stDevice.oSerial = new SerialPort(sPort, iSetting("BaudRate", 9600));
                            break;

                        case DeviceType.Tcp_Ip:
                            stDevice.TcpIp.Address = sSetting("Address");
                            stDevice.TcpIp.Port = iSetting("Port", 0);
                            // The sender holds no address; the target is kept in stDevice.TcpIp.
                            stDevice.oTcpIp = new WelsaLio._TcpIp.CSend(Encoding.Default);
                            break;

                        case DeviceType.Udp:
                            stDevice.TcpIp.Address = sSetting("Address");
                            stDevice.TcpIp.Port = iSetting("Port", 0);
                            // Unlike TCP, the UDP sender is tied to its address and port for the
                            // device's life. A missing port gives 0.
                            stDevice.oUdp = new WelsaLio._Udp.CSend(stDevice.TcpIp.Address, stDevice.TcpIp.Port);
                            break;

                        case DeviceType.Application:
                            // An application device only stores what to run; nothing is opened for
                            // it.
                            stDevice.Application.Exe = sSetting("Exe");
                            stDevice.Application.Arguments = sSetting("Arguments");
                            break;
                    }
                    // Reached only when every parse above succeeded.
                    vDevices.Add(stDevice);
                }
                catch (Exception ex) {
                    _AddLog(new modGeneral.S_Log() { Type = modGeneral.EnumLogType.Error, Value = oRow.DESCRIPTION + " : " + modGeneral.GetMSG("Device not loaded") + " " + ex.Message });
                }
            }

            G_Device = vDevices;
        }

        /// <summary>
        /// A tag's details are its m_device_tag_details rows grouped by ID_DETAIL; KEY1 is the
        /// S_TagDetails field name. A detail without Enabled is enabled.
        /// </summary>
        private void _Tags_Read(DeviceManagerContext db, long idInstance) {
            List<modGeneral.S_Tag> vTags = new List<modGeneral.S_Tag>();

            foreach (var oRow in db.DeviceTags.Include(t => t.DeviceTagDetails).Where(t => t.ID_INSTANCE == idInstance).ToList()) {
                // The tag's id, description and enabled flag come from columns, and its details
                // from the child rows.
                var oTag = new modGeneral.S_Tag() { Id = oRow.ID_UNIVERSAL, Description = oRow.DESCRIPTION, Enabled = oRow.ENABLED, vDetails = new List<modGeneral.S_TagDetails>() };
                // Rows sharing an ID_DETAIL make one detail, kept in ID_DETAIL order.
                foreach (var oGroup in oRow.DeviceTagDetails.GroupBy(d => d.ID_DETAIL).OrderBy(g => g.Key)) {
                    // Boxed as object so FieldInfo.SetValue changes this one box. Calling SetValue
                    // on an unboxed struct would change a temporary copy.
                    object oDetails = new modGeneral.S_TagDetails() { Enabled = true };
                    // Each public field is looked up by its own name. A field with no row keeps
                    // its default, and Enabled keeps true.
                    foreach (var oField in typeof(modGeneral.S_TagDetails).GetFields()) {
                        string sValue = Util.GetDeviceTagDetailKeyValue<string>(oField.Name, oGroup);
                        if (sValue != null) {
                            // Strings are stored as read, and bool is true only for "1". Other
                            // types come from the long value through Convert.ChangeType; a value
                            // out of the field's range throws OverflowException, which ends this
                            // read.
                            oField.SetValue(oDetails, oField.FieldType == typeof(string) ? sValue
                                : oField.FieldType == typeof(bool) ? sValue == "1"
                                : Convert.ChangeType(Util.GetDeviceTagDetailAsLong(oField.Name, oGroup), oField.FieldType));
                        }
                    }
                    oTag.vDetails.Add((modGeneral.S_TagDetails)oDetails);
                }
                vTags.Add(oTag);
            }

            G_Tag = vTags;
        }

        private void _Devices_Open() {
            // A failed open is logged for that device only, and the loop goes on with the next.
            // TCP, UDP and application devices have no case and are not opened here.
            for (int i = 0; i < G_Device.Count; i++) {
                var stDevice = G_Device[i];
                try {
                    switch (stDevice.Type) {
                        case DeviceType.AudioProcessor:
                            stDevice.oAudioProcessor._Open();
                            break;
                        case DeviceType.Projector:
                            stDevice.oProjector._Open();
                            break;
                        case DeviceType.Gpi:
                            // The GPI driver takes its port as an argument, although it was also
                            // set on the driver when read.
                            stDevice.oGpi._Open(stDevice.oGpi._Port);
                            break;
                        case DeviceType.VideoRouter:
                            stDevice.oVideoRouter._Open();
                            break;
                        case DeviceType.Serial:
                            stDevice.oSerial.Open();
                            break;
                    }
                }
                catch (Exception ex) {
                    // The log's device type is the DeviceType value plus one.
                    _AddLog(new modGeneral.S_Log() { Type = modGeneral.EnumLogType.Error, DeviceType = (EnumLogDevice)((int)stDevice.Type + 1), Value = stDevice.Description + " : " + modGeneral.GetMSG("Opening") + " " + ex.Message });
                }
            }
        }

        private void _Devices_Close() {
            // Closes whatever driver object the entry holds. One try covers all the calls for a
            // device, so a throw skips that device's remaining calls but not the other devices.
            foreach (var stDevice in G_Device.ToArray()) {
                try {
                    stDevice.oAudioProcessor?._Close();
                    stDevice.oProjector?._Close();
                    stDevice.oGpi?._Close();
                    stDevice.oVideoRouter?._Close();
                    stDevice.oSerial?.Close();
                    stDevice.oTcpIp?.Dispose();
                    stDevice.oUdp?.Dispose();
                }
                catch (Exception) { }
            }
        }

        #endregion

        #region Timers

        /// <summary>
        /// Reloads the devices and tags when asked, runs the delayed commands that have come due
        /// (GPI hold, TCP retry), then the received ones in their order, and sends the changed status.
        /// </summary>
        private void _Execute_Commands(object state) {
            // If the previous tick is still running, this tick does nothing.
            if (!Monitor.TryEnter(_runningLock)) {
                return;
            }
            try {
                // The reload runs inside the lock, before any command, so no command runs against
                // a half-replaced device list.
                if (Interlocked.Exchange(ref _forceReloadFlag, 0) == 1) {
                    _Configuration_Reload();
                }

                List<S_CmdAsync> vDue = new List<S_CmdAsync>();
                // Walks backward so RemoveAt does not shift entries not yet visited. Insert(0)
                // restores the original order: with A and C due out of [A, B, C], C is taken
                // first, then A goes in front, giving [A, C].
                for (int j = oCmdAsync.Count - 1; j >= 0; j--) {
                    if (oCmdAsync[j].swStart.ElapsedMilliseconds >= oCmdAsync[j].ElapsedMilliseconds) {
                        vDue.Insert(0, oCmdAsync[j]);
                        oCmdAsync.RemoveAt(j);
                    }
                }
                // Due commands are run only after the scan has finished changing oCmdAsync.
                foreach (var stCmdAsync in vDue) {
                    Execute_Cmd(stCmdAsync.oCmd);
                }

                // The queue lock is held only to take the head, so the receive handler can add
                // while a command runs. bExit stops the draining and leaves the rest queued.
                while (!stPrivate.bExit) {
                    S_ReceiveCommand oCmd;
                    lock (_commandsQueue) {
                        if (_commandsQueue.Count == 0) {
                            break;
                        }
                        oCmd = _commandsQueue[0];
                        _commandsQueue.RemoveAt(0);
                    }
                    Execute_Cmd(oCmd);
                }

                // Statuses changed by this tick's commands go out in the same tick.
                _Status_Send();
            }
            catch (Exception) { }
            finally {
                // Released even after an exception, which the empty catch drops so the timer keeps
                // running.
                Monitor.Exit(_runningLock);
            }
        }

        private void _Execute_Devices(object state) {
            if (!Monitor.TryEnter(_deviceLock)) {
                return;
            }
            try {
                // Works on a snapshot, so a reload replacing G_Device on the other timer does not
                // disturb this loop.
                foreach (var stDevice in G_Device.ToArray()) {
                    try {
                        stDevice.oAudioProcessor?._TimerExecute();
                        stDevice.oProjector?._TimerExecute();
                        stDevice.oGpi?._TimerExecute();
                        stDevice.oVideoRouter?._TimerExecute();
                    }
                    catch (Exception) { }
                }
            }
            finally {
                Monitor.Exit(_deviceLock);
            }
        }

        private void oUdpReceive__evReceive(string sData, string sAddress, int iPort) {
            // Only enqueues; the command timer runs it. The arrival time is stored in UTC.
            var oCmd = new S_ReceiveCommand() { sData = sData, dArrival = DateTime.UtcNow, Sender_IP = sAddress, Sender_Port = iPort };
            lock (_commandsQueue) {
                _commandsQueue.Add(oCmd);
            }
        }

        #endregion

        #region Gpi and VideoRouter events

        private void _Event_Gpi_Status(string Key, bool[] vInput, bool[] vOutput) {
            // One character per line; for example inputs [true, false, true] give "101".
            string sInput = string.Concat(vInput.Select(b => b ? "1" : "0"));
            string sOutput = string.Concat(vOutput.Select(b => b ? "1" : "0"));
            _Event_Device_Status(Key, ("/INPUT:" + sInput)._DoubleQuoteEnclose() + " " + ("/OUTPUT:" + sOutput)._DoubleQuoteEnclose());
        }

        private void _Event_Gpi_Error(string Key, AlriRia.CGpi.EnumError Type, string Description) {
            _Event_Device_Error(Key, Type.ToString(), "GPI", Description);
        }

        /// <summary>
        /// One entry per output, from output 1 (the drivers' index 0 is unused): the input routed to
        /// it, 0 when unknown.
        /// </summary>
        private void _Event_VideoRouter_Status(string Key, AlriRia.VideoRouter.S_OutputInput[] vVideoAudio) {
            // Skip(1) drops the drivers' unused index 0. With entries for index 0 and outputs 1
            // and 2, the text lists two inputs, for example "/VIDEO:3 1".
            _Event_Device_Status(Key, ("/VIDEO:" + string.Join(" ", vVideoAudio.Skip(1).Select(o => o.Video)))._DoubleQuoteEnclose() + " "
                + ("/AUDIO:" + string.Join(" ", vVideoAudio.Skip(1).Select(o => o.Audio)))._DoubleQuoteEnclose());
        }

        private void _Event_VideoRouter_Error(string Key, AlriRia.VideoRouter.EnumError Type, string Description) {
            _Event_Device_Error(Key, Type.ToString(), "video router", Description);
        }

        /// <summary>
        /// A new status is stored, logged, marked to be sent and saved, and checked against the
        /// routing rules; the same status again does nothing.
        /// </summary>
        private void _Event_Device_Status(string Key, string strValue) {
            int i = _KeyToIndex(Key);
            // An unknown key is ignored. An equal status returns before any log or flag, so
            // repeated reports stay quiet.
            if (i < 0 || string.Compare(strValue, G_Device[i].Status) == 0) {
                return;
            }

            var stDevice = G_Device[i];
            stDevice.bStatusUpdated = true;
            stDevice.bStatusShow = true;
            stDevice.Status = strValue;
            // Writes the changed copy back into the list; without this the flags and status would
            // be lost.
            G_Device[i] = stDevice;
            stPrivate.bSendNewStatus = true;

            _AddLog(new modGeneral.S_Log() {
                Type = modGeneral.EnumLogType.None,
                DeviceType = (EnumLogDevice)((int)stDevice.Type + 1),
                Value = stDevice.Description + " : " + modGeneral.GetMSG("Status changed") + " " + strValue
            });
            stPrivate.bForceSaveStatus = true;

            // Routing rules are checked only on a real change and only for this device's key.
            _Routing_Execute(Key);
        }

        private void _Event_Device_Error(string Key, string sType, string sDevice, string Description) {
            int i = _KeyToIndex(Key);
            modGeneral.S_Log stLog = new modGeneral.S_Log() { Type = modGeneral.EnumLogType.Error, Value = "" };
            string strShow;
            // The four known error types get a fixed message. Any other type is shown by its own
            // name.
            switch (sType) {
                case "Open":
                    strShow = "Unable to open " + sDevice;
                    break;
                case "Read":
                    strShow = "Unable to read data from " + sDevice;
                    break;
                case "Write":
                    strShow = "Unable to write data to " + sDevice;
                    break;
                case "StatusNotReceived":
                    strShow = "Status not received";
                    break;
                default:
                    strShow = sType;
                    break;
            }

            // For an unknown key the error is still logged, but without a device prefix and
            // without touching any status.
            if (i > -1) {
                stLog.Value = G_Device[i].Description + " : ";
                stLog.DeviceType = (EnumLogDevice)((int)G_Device[i].Type + 1);
            }
            stLog.Value += modGeneral.GetMSG(strShow) + " " + Description;
            _AddLog(stLog);

            // The status becomes the error text, for example "/ERROR:Unable to open GPI" after
            // _DoubleQuoteEnclose. It is sent only when it differs from the current status, so the
            // same error repeated is not resent.
            strShow = ("/ERROR:" + strShow)._DoubleQuoteEnclose();
            if (i > -1 && !string.Equals(strShow, G_Device[i].Status, StringComparison.Ordinal)) {
                var stDevice = G_Device[i];
                stDevice.bStatusUpdated = true;
                stDevice.bStatusShow = true;
                stDevice.Status = strShow;
                G_Device[i] = stDevice;
                stPrivate.bSendNewStatus = true;
            }
        }

        #endregion

        #region Helpers

        private int _KeyToIndex(string key) {
            // Case-insensitive; gives the first match, or -1 when no device has the key.
            return G_Device.FindIndex(d => string.Equals(d.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Console (unless bShowLog is false) and the day's log file.</summary>
        private void _AddLog(modGeneral.S_Log oLog, bool bShowLog = true) {
            // Any exception is dropped, so logging never breaks its caller. G_LogLastWrite is set
            // only after the file write succeeds.
            string sLine = oLog.Type + " " + oLog.DeviceType + " : " + oLog.Value;
            try {
                if (bShowLog) {
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + sLine);
                }
                oLogToFile._Write(sLine);
                modGeneral.G_LogLastWrite = DateTime.Now;
            }
            catch (Exception) { }
        }

        /// <summary>The key holds no device count: a valid licence runs every device, none runs none.</summary>
        private int _MaxDevices() {
            return stPrivate.oKeyData.Mode == CCheckKey.EnumMessage.keSucceed ? G_Device.Count : 0;
        }

        private string _DeviceStatusToStr(string Machine, in modGeneral.S_Device oDevice) {
            // The device status text is appended as it is stored, after the quoted machine and
            // device parameters.
            return "/COMMAND:READSTATUS " + ("/MACHINETO:" + Machine)._DoubleQuoteEnclose() + " " + ("/DEVICE:" + oDevice.Key)._DoubleQuoteEnclose() + " " + oDevice.Status;
        }

        /// <summary>Sends the text as one UDP datagram; nothing without an address and port.</summary>
        private void _AddSendCommand(string IP, int Port, string Command) {
            // Without an address or port nothing is sent. A new UDP client is made and disposed
            // for each message, and send errors are dropped.
            if (string.IsNullOrEmpty(IP) || Port <= 0) {
                return;
            }
            try {
                using (var oSend = new WelsaLio._Udp.CSend(IP, Port)) {
                    oSend._Send(Encoding.Default.GetBytes(Command));
                }
            }
            catch (Exception) { }
        }

        private XDocument GetStatusXml() {
            var oRoot = new XElement("DeviceManager", new XAttribute("Machine", Environment.MachineName), new XAttribute("Instance", GetInstanceName()));
            foreach (var oDevice in G_Device.ToArray()) {
                // Null keys, descriptions and statuses become "", and the status is the element's
                // text.
                oRoot.Add(new XElement("Device", new XAttribute("Key", oDevice.Key ?? ""), new XAttribute("Description", oDevice.Description ?? ""),
                    new XAttribute("Type", oDevice.Type), new XAttribute("Enabled", oDevice.Enabled), oDevice.Status ?? ""));
            }
            return new XDocument(oRoot);
        }

        /// <summary>
        /// Runs each enabled detail of each tag named in /TAGS (joined with '+') as a WRITE to its
        /// device; what ran goes to oLogCmdNotExecutedApp with its device type in oLogCmdType.
        /// </summary>
        private void ExecuteTags(in S_ReceiveCommand oCmd, ref bool bWriteLog, in S_TranslateCommand oTranslate, List<string> oLogCmdNotExecutedApp, List<string> oLogCmdNotExecuted, List<DeviceType> oLogCmdType) {
            if (string.IsNullOrEmpty(oTranslate.Tags)) {
                return;
            }

            // For example "OPEN+LIGHTS" runs two tags. Each is matched case-insensitively, and a
            // missing or disabled tag is reported as not found.
            foreach (string sTag in oTranslate.Tags.Split('+')) {
                int iTag = G_Tag.FindIndex(t => string.Equals(t.Id, sTag, StringComparison.OrdinalIgnoreCase));
                if (iTag < 0 || !G_Tag[iTag].Enabled) {
                    oLogCmdNotExecuted.Add(modGeneral.GetMSG("Tag not found") + " : " + sTag);
                    continue;
                }

                foreach (var oDetails in G_Tag[iTag].vDetails) {
                    int i = _KeyToIndex(oDetails.Key);
                    // A disabled detail or one whose device key matches no device is skipped
                    // without a report.
                    if (!oDetails.Enabled || i < 0) {
                        continue;
                    }
                    // A copy of the readonly in parameter, so the device, command and parameters
                    // can be set for this detail alone.
                    var oDeviceCommand = oTranslate;
                    oDeviceCommand.Device = oDetails.Key;
                    oDeviceCommand.Command = "WRITE";
                    oDeviceCommand.Parameters = _TagDetails_ToParameters(G_Device[i].Type, oDetails);
                    bool bShowLog = true;
                    // A retry (a TCP device still connecting) repeats this detail's own WRITE, not the whole tag.
                    var oDetailCmd = oCmd;
                    oDetailCmd.sData = ("/DEVICE:" + oDetails.Key)._DoubleQuoteEnclose() + " /COMMAND:WRITE " + ("/PARAM:" + oDeviceCommand.Parameters)._DoubleQuoteEnclose();
                    ExecuteCommand(oDeviceCommand, oDetailCmd, ref bWriteLog, ref bShowLog, oLogCmdNotExecuted, oLogCmdType);
                    // Recorded after ExecuteCommand returns, whatever it did.
                    oLogCmdNotExecutedApp.Add(G_Device[i].Description + " : " + oDeviceCommand.Parameters);
                    oLogCmdType.Add(G_Device[i].Type);
                }
            }
        }

        private static string _TagDetails_ToParameters(DeviceType Type, in modGeneral.S_TagDetails oDetails) {
            switch (Type) {
                case DeviceType.AudioProcessor:
                    return oDetails.AudioProcessor_Param + " " + oDetails.AudioProcessor_Value;
                case DeviceType.Projector:
                    return oDetails.Projector_Param + " " + oDetails.Projector_Value;
                case DeviceType.Gpi:
                    // For example mode SET, port 2, value 1 and HoldFor 500 give "SET 2 1 500";
                    // with HoldFor 0 the hold is left off, giving "SET 2 1".
                    return oDetails.Gpi_Mode + " " + oDetails.Gpi_Port + " " + oDetails.Gpi_Value + (oDetails.Gpi_HoldFor > 0 ? " " + oDetails.Gpi_HoldFor : "");
                case DeviceType.VideoRouter:
                    return oDetails.VideoRouter_Mode + " " + oDetails.VideoRouter_Input + " " + oDetails.VideoRouter_Output;
                case DeviceType.Serial:
                    return oDetails.Serial_Mode + " " + oDetails.Serial_Command;
                case DeviceType.Tcp_Ip:
                    return oDetails.TcpIp_Command;
                case DeviceType.Udp:
                    return oDetails.Udp_Command;
                default:
                    // Application devices and any type without its own case use the application
                    // arguments.
                    return oDetails.Application_Arguments;
            }
        }

        #endregion
    }
}
