/*
 * Reads the maintenance and schedule files from this machine's folder under the shared folder.
 * Schedule entries whose minute comes are queued as tag commands on the same queue UDP commands
 * use, and the maintenance script and planned restart run at their time. Changed device statuses
 * are sent over UDP to every sender and saved to the database, and devices and tags can be
 * reloaded from it. vSchedule keeps each entry's last run across re-reads, and CleanApp.dExecute
 * keeps maintenance to once a day.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DeviceManagerDB;
using Microsoft.VisualBasic;
using WelsaLio._Config;
using WelsaLio._File;
using WelsaLio._String;

namespace DeviceManager {
    public sealed partial class DeviceManagerMain : IDisposable {

        #region Schedule, maintenance and status

        private struct S_Schedule {
            public modGeneral.S_Tag oTag;
            public int Hour;
            public int Minute;
            public string Days;
            public DateTime dLastRun;
        }

        /// <summary>
        /// Replaced as a whole by _Schedule_Read; entries are written back by index after their
        /// last run changes.
        /// </summary>
        private List<S_Schedule> vSchedule = new List<S_Schedule>();

        /// <summary>&lt;shared folder&gt;/Config/DeviceManager/&lt;machine name&gt;, where the routing, schedule and maintenance files are.</summary>
        private string _DeviceFolder() {
            return Path.Combine(G_Configuration.SharedFolder, "Config", "DeviceManager", Environment.MachineName);
        }

        /// <summary>
        /// CFG-COMMON is the settings file, CFG-INTERNAL Maintenance{Suffix}.xml; the schedule and
        /// routing files are pointed at again when the shared folder is read.
        /// </summary>
        private void _Watcher_Start() {
            fileWatcher = new CCheckFile(1000);
            fileWatcher._evFileChanged += oCheckFile__evFileChanged;
            // Each file is registered under its own id, which oCheckFile__evFileChanged receives
            // when that file changes.
            fileWatcher._ItemModify("CFG-COMMON", G_Configuration.FileName);
            fileWatcher._ItemModify("CFG-INTERNAL", Path.Combine(_DeviceFolder(), $"Maintenance{G_Configuration.Suffix}.xml"));
            fileWatcher._ItemModify("CFG-SCHEDULE", Path.Combine(_DeviceFolder(), $"Schedule{G_Configuration.Suffix}.xml"));
            fileWatcher._ItemModify("CFG-ROUTING", Path.Combine(_DeviceFolder(), $"Routing{G_Configuration.Suffix}.xml"));
        }

        /// <summary>Reads the shared folder again from the settings file.</summary>
        private void LoadSharedFolder() {
            // Only SharedFolder is taken from the new read; the rest of G_Configuration stays as
            // it was.
            G_Configuration.SharedFolder = modGeneral.ReadConfiguration(G_Configuration.FileName).SharedFolder;
        }

        /// <summary>
        /// Maintenance{Suffix}.xml, header CleanApp: Enable ("1"), Hour, Minute, Days (the days of
        /// the week as digits, 0 = Sunday; empty: every day), Script (run at that time) and Restart
        /// ("1": the program ends then, for its service manager to start it again).
        /// </summary>
        private void LoadMaintenanceSettings() {
            using (var v_DataConfig = new CConfig()) {
                v_DataConfig._FileName = Path.Combine(_DeviceFolder(), $"Maintenance{G_Configuration.Suffix}.xml");
                stConfigurationInternal.CleanApp.bEnable = v_DataConfig._Read("CleanApp", "Enable") == "1";
                // Conversion.Val takes the leading number and gives 0 for text without one: "7h"
                // gives 7, and a missing value reads as "0".
                stConfigurationInternal.CleanApp.Hour = (int)Conversion.Val(v_DataConfig._Read("CleanApp", "Hour", "0"));
                stConfigurationInternal.CleanApp.Minute = (int)Conversion.Val(v_DataConfig._Read("CleanApp", "Minute", "0"));
                stConfigurationInternal.CleanApp.Days = v_DataConfig._Read("CleanApp", "Days");
                stConfigurationInternal.CleanApp.Script = v_DataConfig._Read("CleanApp", "Script");
                stConfigurationInternal.CleanApp.bRestart = v_DataConfig._Read("CleanApp", "Restart") == "1";
            }
        }

        /// <summary>
        /// Schedule{Suffix}.xml: each "Schedule_" header is one entry with Id, Description, Enabled
        /// ("1"), ExecuteTag, Hour, Minute and Days (as for maintenance).
        /// </summary>
        private void _Schedule_Read() {
            List<S_Schedule> vItems = new List<S_Schedule>();
            using (var v_DataConfig = new CConfig()) {
                v_DataConfig._FileName = Path.Combine(_DeviceFolder(), $"Schedule{G_Configuration.Suffix}.xml");
                // Only headers starting with "Schedule_", such as "Schedule_1", are entries;
                // others are ignored.
                foreach (string sHeader in v_DataConfig._ReadHeaders().Where(h => h.StartsWith("Schedule_"))) {
                    S_Schedule oSchedule = new S_Schedule();
                    oSchedule.oTag.Id = v_DataConfig._Read(sHeader, nameof(oSchedule.oTag.Id));
                    oSchedule.oTag.Description = v_DataConfig._Read(sHeader, nameof(oSchedule.oTag.Description));
                    oSchedule.oTag.Enabled = v_DataConfig._Read(sHeader, nameof(oSchedule.oTag.Enabled)) == "1";
                    oSchedule.oTag.TagToExecute = v_DataConfig._Read(sHeader, "ExecuteTag");
                    oSchedule.Hour = (int)Conversion.Val(v_DataConfig._Read(sHeader, nameof(oSchedule.Hour), "0"));
                    oSchedule.Minute = (int)Conversion.Val(v_DataConfig._Read(sHeader, nameof(oSchedule.Minute), "0"));
                    oSchedule.Days = v_DataConfig._Read(sHeader, nameof(oSchedule.Days));
                    // The last run is carried over by Id, so re-reading the file within the minute
                    // does not run an entry twice. A new Id finds the default struct, whose
                    // dLastRun is DateTime.MinValue.
                    oSchedule.dLastRun = vSchedule.FirstOrDefault(s => s.oTag.Id == oSchedule.oTag.Id).dLastRun;
                    vItems.Add(oSchedule);
                }
            }
            vSchedule = vItems;
            oLogToFile._Write(modGeneral.GetMSG("Schedule loaded") + " : " + vSchedule.Count);
        }

        private static bool _IsDue(int iHour, int iMinute, string sDays, DateTime dNow) {
            // Hour and minute must match exactly. Days is matched by digit: "135" is due on
            // Monday, Wednesday and Friday.
            return iHour == dNow.Hour && iMinute == dNow.Minute && (string.IsNullOrEmpty(sDays) || sDays.Contains(((int)dNow.DayOfWeek).ToString()));
        }

        /// <summary>An entry whose minute has come queues its tag once, as routing does.</summary>
        private void _Schedule_Execute(DateTime dNow) {
            for (int i = 0; i < vSchedule.Count; i++) {
                var oSchedule = vSchedule[i];
                if (!oSchedule.oTag.Enabled || string.IsNullOrEmpty(oSchedule.oTag.TagToExecute) || !_IsDue(oSchedule.Hour, oSchedule.Minute, oSchedule.Days, dNow)
                    || oSchedule.dLastRun > dNow.AddMinutes(-1)) {
                    continue;
                }
                oSchedule.dLastRun = dNow;
                // Saved before queueing, because oSchedule is a copy of the list element.
                vSchedule[i] = oSchedule;

                // Shaped like a received command, so _Execute_Commands handles it through the same
                // path as UDP input.
                var oCmd = new S_ReceiveCommand() {
                    Sender_IP = "",
                    dArrival = DateTime.UtcNow,
                    sData = modString._DoubleQuoteEnclose("/MACHINEFROM:" + Environment.MachineName) + " " + modString._DoubleQuoteEnclose("/TAGS:" + oSchedule.oTag.TagToExecute)
                        + " " + modString._DoubleQuoteEnclose("/FROM_APPLICATION:DEVICE MANAGER")
                };
                lock (_commandsQueue) {
                    _commandsQueue.Add(oCmd);
                }
            }
        }

        /// <summary>
        /// Runs the maintenance script at its hour and days, once a day and not in the minute the
        /// program started in, then a planned restart; a restart logs why and ends the process with code 1, for its service manager.
        /// </summary>
        private void _Maintenance_Execute(DateTime dNow) {
            // Runs only when enabled, not yet run today and due. A start within the target minute
            // skips it: started at 03:00:20 with maintenance at 03:00, the check fails until the
            // minute has passed, so it waits for the next day.
            if (stConfigurationInternal.CleanApp.bEnable && stConfigurationInternal.CleanApp.dExecute.Date != dNow.Date
                && !(dNow - dStarted < TimeSpan.FromMinutes(1) && dNow.Minute == dStarted.Minute)
                && _IsDue(stConfigurationInternal.CleanApp.Hour, stConfigurationInternal.CleanApp.Minute, stConfigurationInternal.CleanApp.Days, dNow)) {
                // Marked before the script runs, so a failing script is not retried the same day.
                stConfigurationInternal.CleanApp.dExecute = dNow;
                try {
                    if (!string.IsNullOrEmpty(stConfigurationInternal.CleanApp.Script)) {
                        modFile._Run(stConfigurationInternal.CleanApp.Script, "", ProcessWindowStyle.Hidden);
                    }
                }
                catch (Exception ex) {
                    _AddLog(new modGeneral.S_Log() { Type = modGeneral.EnumLogType.Error, Value = modGeneral.GetMSG("Maintenance") + " : " + ex.Message });
                }
                if (stConfigurationInternal.CleanApp.bRestart) {
                    stConfigurationInternal.CleanApp.WhyRestart = "planned restart";
                    stConfigurationInternal.CleanApp.bRestartImmediately = true;
                }
            }

            // Checked on every call, not only at the maintenance time, so a restart asked for
            // anywhere ends the process on the next call.
            if (stConfigurationInternal.CleanApp.bRestartImmediately) {
                _AddLog(new modGeneral.S_Log() { Type = modGeneral.EnumLogType.Error, Value = modGeneral.GetMSG("Restart") + " : " + stConfigurationInternal.CleanApp.WhyRestart });
                Environment.Exit(1);
            }
        }

        /// <summary>Each changed device status goes to every known sender as the READSTATUS text.</summary>
        private void _Status_Send() {
            if (!stPrivate.bSendNewStatus) {
                return;
            }
            // Cleared before the loop; each device's own bStatusUpdated decides what is sent.
            stPrivate.bSendNewStatus = false;
            for (int i = 0; i < G_Device.Count; i++) {
                var oDevice = G_Device[i];
                if (!oDevice.bStatusUpdated) {
                    continue;
                }
                oDevice.bStatusUpdated = false;
                // Written back so the device is not sent again on the next tick.
                G_Device[i] = oDevice;
                foreach (var oSender in stPrivate.oSender.ToArray()) {
                    _AddSendCommand(oSender.IP, oSender.Port, _DeviceStatusToStr(oSender.Machine, oDevice));
                    // Restarts this sender's swSend stopwatch after each message to it.
                    oSender.swSend.Restart();
                }
            }
        }

        /// <summary>Keeps one m_status row per device: KEY1 instance, KEY2 device key, KEY3 "STATUS".</summary>
        private void _Status_Save() {
            try {
                using (var db = new DeviceManagerContext(G_Configuration.ConnectionString)) {
                    string sInstance = GetInstanceName();
                    // The instance's existing rows are loaded once, then updated or added in
                    // memory, and written with one SaveChanges. Device keys are compared
                    // case-sensitively here.
                    var vSaved = db.DevicesStatus.Where(s => s.Key1 == sInstance && s.Key3 == "STATUS").ToList();
                    foreach (var oDevice in G_Device.ToArray()) {
                        var oRow = vSaved.FirstOrDefault(s => s.Key2 == oDevice.Key);
                        if (oRow == null) {
                            oRow = new DeviceStatus() { Key1 = sInstance, Key2 = oDevice.Key, Key3 = "STATUS" };
                            db.DevicesStatus.Add(oRow);
                        }
                        oRow.StringValue = oDevice.Status;
                        // Local time, as DateTime.Now.
                        oRow.Timestamp = DateTime.Now;
                    }
                    db.SaveChanges();
                }
            }
            catch (Exception ex) {
                _AddLog(new modGeneral.S_Log() { Type = modGeneral.EnumLogType.Error, Value = modGeneral.GetMSG("Status not saved") + " : " + ex.Message });
            }
        }

        /// <summary>The instance's tags again from the database.</summary>
        private void _Tags_Reload() {
            using (var db = new DeviceManagerContext(G_Configuration.ConnectionString)) {
                // Reloads only the tags; devices stay open as they are.
                _Tags_Read(db, Util.GetInstanceId(GetInstanceName(), db));
            }
        }

        /// <summary>ReloadConfiguration: the devices and tags again from the database.</summary>
        private void _Configuration_Reload() {
            // Drivers are closed before the read so their ports are free to open again. A device
            // that fails to load is simply missing afterwards.
            _Devices_Close();
            using (var db = new DeviceManagerContext(G_Configuration.ConnectionString)) {
                long idInstance = Util.GetInstanceId(GetInstanceName(), db);
                _Devices_Read(db, idInstance);
                _Tags_Read(db, idInstance);
            }
            _Devices_Open();
            // The routing is marked to be read again for the new devices.
            stPrivate.bRoutingRead = true;
        }

        #endregion
    }
}
