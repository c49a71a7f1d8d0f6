/*
 * Wraps a projector driver and picks it by device type, so callers work with one API whatever
 * projector is attached. Setting _Type closes any current driver and builds a _Barco, _Sony or
 * _Null instance. It subscribes to that driver's events and copies the stored timeout and
 * always-connected settings into it. The later _Write, _Open, _Close, _TimerExecute and _IsOpen
 * calls pass straight through to that driver. Driver events are raised again on this class's
 * public events with _Key added, and any exception thrown by a subscriber is swallowed.
 */
using System;
using System.Collections.Generic;

namespace AlriRia
{
    public partial class CProjector
    {
        /// <summary>
        /// The chosen value decides which driver class the _Type setter builds and which entry of
        /// the device list is selected.
        /// </summary>
        public enum EnumType
        {
            /// <summary>
            /// No certain WelsaLio_IO Protocol
            /// </summary>
            NULL = 0,
            /// <summary>
            /// Protocol For Communication with Barco Projectors
            /// </summary>
            BARCO = 1,
            /// <summary>
            /// Http communication with Sony Projectors
            /// </summary>
            SONY = 2,
            /// <summary>
            /// No driver in this code: runs as NULL
            /// </summary>
            Optoma = 3,
        }

        /// <summary>
        /// Describes one supported device kind; addLists fills Type, Description, PortType,
        /// PortDefault and WaitAfterWrite, leaving BaudRate at 0 for both entries.
        /// </summary>
        public struct S_TypeList
        {
            /// <summary>
            /// Type of Communication
            /// </summary>
            public EnumType Type;

            /// <summary>
            /// Description of Device for user
            /// </summary>
            public string Description;

            /// <summary>
            /// Baud-Rate for Serial Communication. Not used at yet for TcpIp Communication.
            /// </summary>
            public int BaudRate;

            /// <summary>
            /// Waiting in ms after a Operation. Be carefull for performance reasons.
            /// </summary>
            public long WaitAfterWrite;

            /// <summary>
            /// Type of Port
            /// </summary>
            public EnumPortType PortType;

            /// <summary>
            /// Default Port
            /// </summary>
            public int PortDefault;
        }
        /// <summary>
        /// Backing state for the public properties; Data is a struct field, so assignments through
        /// Data change the stored values in place.
        /// </summary>
        private struct S_DataInternal
        {
            public EnumType vType;
            public bool vTimerInternal;
            /// <summary>
            /// Starts at 4000 from the constructor and is copied into each new driver's
            /// TimeoutStatus.
            /// </summary>
            public long vTimeoutReadStatus;
            public bool AlwaysConnected;
            public List<S_TypeList> vList;
            /// <summary>
            /// Index into vList of the entry whose Type equals vType, or 0 when no entry matches.
            /// </summary>
            public int vSelectedItem;
        }
        public enum EnumPortType
        {
            /// <summary>
            /// Serial Port. RS232.
            /// </summary>
            Serial = 0,
            /// <summary>
            /// Ethernet compatible TcpIp Type
            /// </summary>
            TcpIp = 1,
            /// <summary>
            /// Ethernet compatible Udp Type
            /// </summary>
            Udp = 2
        }

        /// <summary>
        /// Each public event hands subscribers the instance _Key first, followed by what the driver
        /// reported.
        /// </summary>
        public delegate void _evStatusEventHandler(
            string Key,
            S_Status[] vStatus);
        public delegate void _evErrorEventHandler(
            string Key,
            EnumError Type,
            string Description);
        public delegate void _evLogEventHandler(
            string Key,
            string Description);
        public delegate void PlayStatusEventHandler(
            string Key,
            string currentShowXml,
            string schdeuleNext);
        public struct S_Status
        {
            public string Param;
            public string Value;
        }
        /// <summary>
        /// The -ing names are aliases, so Opening equals Open (0), Reading equals Read (1) and
        /// Writing equals Write (2).
        /// </summary>
        public enum EnumError
        {
            Open = 0,
            Read = 1,
            Write = 2,
            StatusNotReceived = 3,
            Opening = Open,
            Reading = Read,
            Writing = Write
        }

        private S_DataInternal Data;

        /// <summary>
        /// Set by the constructor through _Type; every pass-through method and both write-through
        /// setters dereference it.
        /// </summary>
        private cInterface vIO;

        /// <summary>
        /// Order matters: vList must exist and be filled before _Type is set, because the setter
        /// searches it, and the timeout and connection defaults must be set first so they are
        /// copied into the new driver.
        /// </summary>
        public CProjector()
        {
            Data.AlwaysConnected = true;

            Data.vTimeoutReadStatus = 4000;
            Data.vSelectedItem = 0;

            Data.vList = new List<S_TypeList>();

            addLists();

            Data.vTimerInternal = true;

            // vIO is still null here, so the setter always builds the driver; SONY matches the
            // second list entry, giving vSelectedItem 1.
            _Type = EnumType.SONY;
        }
        /// <summary>
        /// Triggers when Status is received 
        /// </summary>
        public event _evStatusEventHandler _evStatus;
        public event PlayStatusEventHandler PlayStatus;
        /// <summary>
        /// Triggers for LogInformations
        /// </summary>
        public event _evLogEventHandler _evLog;
        /// <summary>
        /// Trigger for Errors
        /// </summary>
        public event _evErrorEventHandler _evError;

        /// <summary>
        /// Adds Barco at index 0 and Sony at index 1; the setter falls back to index 0, so
        /// unmatched types select the Barco entry.
        /// </summary>
        private void addLists()
        {
            S_TypeList tList;

            tList = new S_TypeList();

            tList.Type = EnumType.BARCO;
            tList.Description = "Barco";
            tList.PortType = EnumPortType.TcpIp;
            tList.PortDefault = 43728;
            tList.WaitAfterWrite = 30;

            Data.vList.Add(tList);

            tList = new S_TypeList();

            tList.Type = EnumType.SONY;
            tList.Description = "Sony";
            tList.PortType = EnumPortType.TcpIp;
            tList.PortDefault = 443;
            tList.WaitAfterWrite = 30;

            Data.vList.Add(tList);
        }

        /// <summary>
        /// Changes are pushed to the driver only when the value actually differs.
        /// </summary>
        public bool _AlwaysConnected
        {
            get
            {
                return Data.AlwaysConnected;
            }
            set
            {
                if (Data.AlwaysConnected != value)
                {
                    Data.AlwaysConnected = value;
                    vIO.AlwaysConnected = Data.AlwaysConnected;
                }
            }
        }
        /// <summary>
        /// Like _AlwaysConnected, a changed value is copied to vIO.TimeoutStatus at once, and a
        /// later driver swap copies it again.
        /// </summary>
        public long _TimeoutReadStatus
        {
            get
            {
                return Data.vTimeoutReadStatus;
            }
            set
            {
                if (Data.vTimeoutReadStatus != value)
                {
                    Data.vTimeoutReadStatus = value;
                    vIO.TimeoutStatus = Data.vTimeoutReadStatus;
                }
            }
        }
        /// <summary>
        /// User Key of Instance
        /// </summary>
        public string _Key { get; set; }
        /// <summary>
        /// Baud Rate for Device Communication
        /// </summary>
        /// <remarks>Is only Used for Serial Port Instances</remarks>
        public int _BaudRate { get; set; } = 38400;
        /// <summary>
        /// Port for Communication
        /// </summary>
        /// <remarks>Is only used for TcpIp or Udp Instances</remarks>
        public string _Port { get; set; } = "COM9";
        /// <summary>
        /// Independent of S_TypeList.WaitAfterWrite (30 in both entries); _Open passes this value,
        /// not the list's.
        /// </summary>
        public int _WaitAfterWrite { get; set; } = 20;
        /// <summary>
        /// Enable for Internal Timer in Device for Readings
        /// </summary>
        public bool _TimerInternal
        {
            // The value is only stored in Data; no method here hands it to the driver.
            get
            {
                return Data.vTimerInternal;
            }
            set
            {
                if (Data.vTimerInternal != value)
                {
                    Data.vTimerInternal = value;
                }
            }
        }
        public EnumType _Type
        {
            get
            {
                return Data.vType;
            }
            set
            {
                // The vIO == null test forces a build on the first assignment even when the type
                // value is unchanged.
                if (Data.vType != value || vIO == null)
                {
                    Data.vType = value;

                    // Example: setting Optoma finds no entry, FindIndex returns -1, and the next
                    // lines reset the index to 0.
                    Data.vSelectedItem = Data.vList.FindIndex(FindDevice);
                    if (Data.vSelectedItem < 0)
                    {
                        Data.vSelectedItem = 0;
                    }

                    // Exceptions from closing the old driver are ignored so that the replacement
                    // still happens.
                    try
                    {
                        if (vIO != null)
                        {
                            vIO.Close();
                        }
                    }
                    catch (Exception)
                    {

                    }
                    // Clearing vIO before the switch means that if a constructor throws, vIO stays
                    // null rather than pointing at the closed driver.
                    vIO = null;

                    // An enum value with no driver of its own runs as NULL.
                    switch (Data.vType)
                    {
                        case EnumType.BARCO:
                            vIO = new _Barco(Data.vType);

                            break;

                        case EnumType.SONY:
                            vIO = new _Sony(Data.vType);

                            break;
                        case EnumType.NULL:
                        default:
                            vIO = new _Null(Data.vType);
                            break;
                    }

                    // Routes the new driver's reports to the private forwarders, which add _Key
                    // and raise the public events.
                    vIO.evPlay += projector_evPlay;
                    vIO.evError += projector_evLog;
                    vIO.evLogs += projector_evLogs;
                    vIO.evStatus += StatusAvailable;

                    // Carries settings made earlier over to the new driver so a type change keeps
                    // them.
                    vIO.TimeoutStatus = Data.vTimeoutReadStatus;
                    vIO.AlwaysConnected = Data.AlwaysConnected;
                }
            }
        }
        /// <summary>
        /// Returns a new array of struct copies, so callers cannot change the internal list through
        /// it.
        /// </summary>
        public S_TypeList[] _List_Devices()
        {
            return Data.vList.ToArray();
        }
        public void _Write(string Param, string value)
        {
            vIO.Write(Param, value);
        }
        public bool _Open()
        {
            // _Port is passed as-is; its default "COM9" applies until the caller sets one.
            return vIO.Open(_Port, _BaudRate, _WaitAfterWrite);
        }
        public void _Close()
        {
            vIO.Close();
        }
        public void _TimerExecute()
        {
            vIO.TimerExecute();
        }
        /// <summary>
        /// Forwards driver errors to _evError, despite the method name, prefixing the instance key.
        /// </summary>
        private void projector_evLog(EnumError vType, string vDescription)
        {
            try
            {
                if (_evError != null)
                {
                    _evError(_Key, vType, vDescription);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Forwards driver log text to _evLog with the instance key.
        /// </summary>
        private void projector_evLogs(string vDescription)
        {
            try
            {
                if (_evLog != null)
                {
                    _evLog(_Key, vDescription);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Forwards a received status array to _evStatus unchanged, adding only the key.
        /// </summary>
        private void StatusAvailable(S_Status[] vStatus)
        {
            try
            {
                if (_evStatus != null)
                {
                    _evStatus(_Key, vStatus);
                }
            }
            catch (Exception)
            {

            }
        }
        public bool _IsOpen()
        {
            return vIO.IsOpen();
        }

        /// <summary>
        /// Public parameter names for status entries; this class only exposes them and never
        /// compares statuses against them.
        /// </summary>
        public const string LampStatusName = "LAMP";
        public const string MacroStatusName = "MACRO";
        public const string DoUserStatusName = "DOUSER";
        public const string AlertLevelStatusName = "ALERTLEVEL";
        public const string MacroListStatusName = "MACROLIST";

        /// <summary>
        /// Forwards the driver's play report to PlayStatus with the key; the second argument keeps
        /// its name as given.
        /// </summary>
        private void projector_evPlay(string currentShowXml, string schdeuleNext)
        {
            try
            {
                if (PlayStatus != null)
                {
                    PlayStatus(_Key, currentShowXml, schdeuleNext);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Predicate for FindIndex; it reads Data.vType, so it must run after the setter assigns
        /// the new type.
        /// </summary>
        private bool FindDevice(S_TypeList tList)
        {
            return tList.Type == Data.vType;
        }
    }
}
