/*
 * Implements three projector drivers behind cInterface, each driven by repeated TimerExecute calls
 * after Open. _Sony talks to the device over HTTP: a login request provides cookies, queued writes
 * become ip_control GET requests, status is polled one query per step, and a separate play round
 * fetches the current show and the next schedule, with request callbacks moving a shared vStage
 * field that TimerExecute then acts on. _Barco sends binary frames over a WelsaLio TCP connection
 * that is either kept open or opened per command, holds each write at the head of vCmdWrites until
 * it is acknowledged or times out, and parses received frames into its status array. _Null keeps
 * written values in memory and reports them at once. Status, play, error and log output reaches
 * callers only through the four events.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace AlriRia
{
    partial class CProjector
    {
        /// <summary>
        /// Error event signature with an EnumError category and a text. _Barco raises it through
        /// FireError, which also marks a pending error for the next status evaluation.
        /// </summary>
        internal delegate void _evProcErrorEventHandler(EnumError vType, string vDescription);
        /// <summary>
        /// Play event signature. _Sony passes the XML text of the stored CurrentShow and
        /// ScheduleNext elements, and an empty string for either one that has never been received.
        /// </summary>
        internal delegate void _evProcPlayEventHandler(string currentShowXml, string schdeuleNext);
        /// <summary>
        /// Status event signature carrying Param/Value pairs. _Sony builds a new array from a
        /// snapshot on every call, while _Barco and _Null pass their own Data.vStatus array, whose
        /// values they later update in place.
        /// </summary>
        internal delegate void _evProcStatusEventHandler(S_Status[] vStatus);
        internal delegate void _evLogsEventHandler(string vDescription);

        /// <summary>
        /// Contract shared by the drivers. A caller sets AlwaysConnected and TimeoutStatus, calls
        /// Open, queues values with Write, and calls TimerExecute repeatedly; the work is done by
        /// TimerExecute or by request callbacks, not by Write itself.
        /// </summary>
        internal interface cInterface
        {
            /// <summary>
            /// _Barco reads this flag to choose between one persistent TCP connection and
            /// connections opened per command; the other two drivers only store it.
            /// </summary>
            bool AlwaysConnected { get; set; }
            /// <summary>
            /// Status poll interval in milliseconds. _Barco polls only while it is positive, _Sony
            /// starts a new status cycle only while it is positive, and _Sony also uses it as the
            /// pause between play rounds.
            /// </summary>
            long TimeoutStatus { get; set; }

            bool IsOpen();
            /// <summary>
            /// vPort carries the device address; its format differs per driver and is parsed in
            /// each Open. WaitAfterWrite is the pause in milliseconds that follows each write.
            /// </summary>
            bool Open(string vPort, int vBaudRate, long WaitAfterWrite);
            void Close();

            void Write(string Param, string value);
            /// <summary>
            /// Must be called periodically, for example from a timer. Each call advances the
            /// driver's state machine by at most one step, so one write or status cycle spans
            /// several calls.
            /// </summary>
            void TimerExecute();

            event _evProcStatusEventHandler evStatus;
            event _evProcPlayEventHandler evPlay;
            event _evProcErrorEventHandler evError;
            event _evLogsEventHandler evLogs;
        }

        /// <summary>
        /// HTTP driver built as a state machine on vStage. TimerExecute starts a write or a status
        /// query from Idle, sets a Running stage, and the request callback later sets Done, Next,
        /// Failed or LoginFailed, which the next tick handles. Because Running stages have no case
        /// in TimerExecute, ticks do nothing while a request is in flight.
        /// </summary>
        private sealed class _Sony : cInterface
        {
            /// <summary>
            /// Driver settings. vType is compared with EnumType.SONY in pAsyncWrite, and only that
            /// type builds write URLs.
            /// </summary>
            private struct S_DataSync
            {
                public bool vInternalConnect;
                public EnumType vType;

                public string vPort;
                public int vBaudRate;
            }
            /// <summary>
            /// One queued write: vCmdString is the status parameter name and vAction the requested
            /// value, for example a macro name.
            /// </summary>
            private struct S_ActionWrite
            {
                public string vCmdString;
                public string vAction;
            }
            /// <summary>
            /// Login progress. Open only starts a login from Disconnected, and IsOpen reports true
            /// only in Connected.
            /// </summary>
            private enum EnumLoginState
            {
                Disconnected = 0,
                Connecting = 1,
                Connected = 2
            }
            /// <summary>
            /// Stages of the tick state machine. StatusReady and StatusNext start a status query,
            /// WriteReady starts a write, the Done, Error and Failed stages are handled on the next
            /// tick, and every handled stage returns to Idle.
            /// </summary>
            private enum EnumStage
            {
                Idle = 0,
                StatusReady = 1,
                StatusRunning = 2,
                StatusNext = 3,
                StatusDone = 4,
                StatusError = 5,
                WriteReady = 6,
                WriteRunning = 7,
                WriteFailed = 8,
                WriteDone = 9,
                LoginFailed = 10
            }
            /// <summary>
            /// Status queries in the order pAsyncStatus walks them. The order matters, because the
            /// next query is found by adding 1 modulo the number of values, here 5.
            /// </summary>
            private enum EnumGetStatus
            {
                Lamp = 0,
                MacroList = 1,
                Macro = 2,
                Douser = 3,
                AlertLevel = 4
            }
            /// <summary>
            /// Marks that no status query has been issued in the current cycle. TimerExecute sets
            /// it before each new cycle, and the Douser branch of AsyncStatusCallback sets it when
            /// a cycle ends early.
            /// </summary>
            private const EnumGetStatus NoGetStatus = (EnumGetStatus)(-1);

            private S_DataSync Data;

            /// <summary>
            /// Host part taken from the Open argument; every request URL is built from it.
            /// </summary>
            private string vLoginAddress;
            private EnumLoginState vLoginState;

            /// <summary>
            /// Pending writes in order. The head stays queued while its request runs and is
            /// dequeued only in the WriteDone or WriteFailed step.
            /// </summary>
            private Queue<S_ActionWrite> vQueueWrite;
            /// <summary>
            /// Pause in milliseconds after a write before the next write or status query; 0
            /// disables the pause.
            /// </summary>
            private long vWaitAfterWrite;

            /// <summary>
            /// Login request whose LoginCookies are sent with every later request. It is created in
            /// Open and set to null by Close once connected.
            /// </summary>
            private AsyncHttpsLoginRequest AsyncHttpsLogin;
            private AsyncHttpsWebRequest vHTTPStatus;
            private AsyncHttpsWebRequest vHTTPChkSync;

            /// <summary>
            /// Time the last AlertLevel query was sent; the default value means the alert level has
            /// never been requested.
            /// </summary>
            private DateTime vAlertLevelTime;
            /// <summary>
            /// Written by TimerExecute and by the request callbacks. A callback that sets a stage
            /// hands control back to the next tick.
            /// </summary>
            private EnumStage vStage;

            /// <summary>
            /// Countdown for the current play round, created with a count of 2, one per play
            /// request.
            /// </summary>
            private CountdownEvent vPlaySignal;
            /// <summary>
            /// Identifies the current play round. Guid.Empty means no round is outstanding, and
            /// replies whose captured revision differs are ignored. Access goes through vPlayLock.
            /// </summary>
            private Guid vPlayRevision;
            /// <summary>
            /// Time the first name was added to vNameCache after it was last empty; pGetShowName
            /// clears the cache once this is more than 5 minutes old.
            /// </summary>
            private DateTime vNameCacheTime;

            private bool vAlwaysConnected;
            private long vTimeoutStatus;

            /// <summary>
            /// Runs from the end of the last write. Reset means no pause is pending.
            /// </summary>
            private Stopwatch swWaitAfterWrite = new Stopwatch();
            /// <summary>
            /// Runs from the end of the last status cycle. Reset means a new cycle may start at
            /// once.
            /// </summary>
            private Stopwatch swWaitStatus = new Stopwatch();
            private EnumGetStatus vGetStatus = NoGetStatus;
            /// <summary>
            /// Latest known value per status name. The status readers write it, TimerExecute writes
            /// the value of a finished write, and pFireStatus snapshots it; vStatusLock guards the
            /// readers and the snapshot.
            /// </summary>
            private Dictionary<string, string> vStatusCheck = new Dictionary<string, string>();
            /// <summary>
            /// Macro number to name map from the last macro list reply; pReadMacro looks up the
            /// current macro index here.
            /// </summary>
            private Dictionary<int, string> vMacroList = new Dictionary<int, string>();
            private readonly object vStatusLock = new object();
            private readonly object vPlayLock = new object();
            /// <summary>
            /// Runs from the end of the last play round and sets when pCheckPlayStatus may start
            /// the next one.
            /// </summary>
            private Stopwatch swPlayWait = new Stopwatch();
            /// <summary>
            /// Runs from the start of a play round and bounds it to 25 seconds.
            /// </summary>
            private Stopwatch swPlayTimeout = new Stopwatch();
            /// <summary>
            /// Latest CurrentShow and ScheduleNext elements. Entries are replaced by newer replies
            /// but never removed.
            /// </summary>
            private ConcurrentDictionary<string, XElement> vPlayElements = new ConcurrentDictionary<string, XElement>();
            /// <summary>
            /// Show titles keyed by lower-cased show id, filled by AsyncShowNameCallback.
            /// </summary>
            private ConcurrentDictionary<string, string> vNameCache = new ConcurrentDictionary<string, string>();

            /// <summary>
            /// vLoginState and vStage start at their zero values, Disconnected and Idle, so nothing
            /// runs until Open and a completed login.
            /// </summary>
            public _Sony(EnumType vType)
            {
                Data.vInternalConnect = true;
                Data.vType = vType;

                vQueueWrite = new Queue<S_ActionWrite>();
                vWaitAfterWrite = 0;

                swWaitAfterWrite.Reset();
            }

            public event _evProcStatusEventHandler evStatus;
            public event _evProcErrorEventHandler evError;
            public event _evLogsEventHandler evLogs;
            public event _evProcPlayEventHandler evPlay;

            /// <summary>
            /// Returns one of two values that are both evaluated before the call, unlike the ?:
            /// operator.
            /// </summary>
            private T iif<T>(bool condition, T trutPart, T falsePart)
            {
                if (condition)
                    return trutPart;
                else
                    return falsePart;
            }

            /// <summary>
            /// Login timeout handler. It returns to Disconnected so that a later Open can start a
            /// new login.
            /// </summary>
            private void vSonyAuthTimeout()
            {
                vLoginState = EnumLoginState.Disconnected;

                evLogs?.Invoke("Login rejected . . .");
            }
            /// <summary>
            /// Login success handler. Only the state changes here, because later requests read the
            /// cookies from AsyncHttpsLogin.LoginCookies.
            /// </summary>
            private void vSonyAuthComplete(CookieContainer vLoginCookies)
            {
                vLoginState = EnumLoginState.Connected;

                evLogs?.Invoke("Login accepted . . .");
            }
            /// <summary>
            /// Login error handler. Like the timeout, it leaves the driver Disconnected and logs
            /// the description.
            /// </summary>
            private void vSonyAuthError(string vDescription)
            {
                vLoginState = EnumLoginState.Disconnected;

                evLogs?.Invoke("Login rejected . . . " + vDescription);
            }

            /// <summary>
            /// Parses a reply as XML and returns the Response element under Body, or null when the
            /// stream is not XML or has no Body. responsens receives the namespace of the root
            /// element, and every lookup here and in the callers uses it.
            /// </summary>
            private XElement ParseXElementResponse(System.IO.Stream responseStream, ref string responsens)
            {
                XDocument responseXml = null;
                XElement bodyElement;
                XElement faultElement;
                XElement contentElement;
                XElement detailElement;
                XElement responseElement = null;
                responsens = string.Empty;

                try
                {
                    // A load failure is swallowed, leaving responseXml null, so the method returns
                    // null without throwing.
                    responseXml = XDocument.Load(responseStream);
                }
                catch (Exception)
                {
                }

                if (responseXml != null)
                {
                    try
                    {
                        // A root without a namespace yields an empty string, and lookups then use
                        // unqualified names.
                        responsens = responseXml.Root.Name.Namespace.NamespaceName;
                    }
                    catch (Exception)
                    {
                        responsens = string.Empty;
                    }

                    // Body is looked up first; a reply without it returns null even if it has a
                    // Response element elsewhere.
                    bodyElement = Module1.ParseXElement(responseXml, "Body", responsens);
                    if (bodyElement != null)
                    {
                        // faultcode is searched under Fault and Response under Body; only a
                        // faultcode whose value equals detail, ignoring case, goes on to the
                        // LOGIN_ERROR check.
                        faultElement = Module1.ParseXElement(Module1.ParseXElement(bodyElement, "Fault", responsens), "faultcode", responsens);
                        contentElement = Module1.ParseXElement(bodyElement, "Response", responsens);
                        // A SOAP fault is rejected only for invalid credentials. Any other fault
                        // still returns the Response element.
                        if (faultElement != null && string.Compare(faultElement.Value, "detail", true) == 0) // SOAP fault
                        {
                            // The credential error is read from Fault, detail and LOGIN_ERROR in
                            // turn, and only the exact text below counts.
                            detailElement = Module1.ParseXElement(Module1.ParseXElement(Module1.ParseXElement(bodyElement, "Fault", responsens), "detail", responsens), "LOGIN_ERROR", responsens);
                            // Example: a Fault with faultcode detail and LOGIN_ERROR
                            // INVALID_USERNAME_OR_PASSWORD throws, while any other LOGIN_ERROR
                            // text falls through and the Response element, possibly null, is
                            // returned.
                            if (detailElement != null && detailElement.Value == "INVALID_USERNAME_OR_PASSWORD") // Invalid Credentials
                            {
                                responsens = string.Empty;

                                // Invalid credentials are raised as UnauthorizedAccessException,
                                // which callers turn into LoginFailed.
                                throw new UnauthorizedAccessException("LOGIN_ERROR->INVALID_USERNAME_OR_PASSWORD");
                            }
                        }
                        // Response is returned even when a fault was present but was not the
                        // credential error.
                        responseElement = contentElement;
                    }
                }

                return responseElement;
            }
            /// <summary>
            /// Completion handler for write requests. The reply content is not read: any reply that
            /// does not carry the credential fault, including one that is not XML, ends the write
            /// as WriteDone.
            /// </summary>
            private void AsyncComCallback(System.IO.Stream responseStream, object state)
            {
                var responsens = string.Empty;
                try
                {
                    ParseXElementResponse(responseStream, ref responsens);
                    vStage = EnumStage.WriteDone;
                }
                catch (UnauthorizedAccessException ex)
                {
                    vStage = EnumStage.LoginFailed;
                    // LoginFailed is handled by the next tick, which clears status and closes the
                    // session.
                    evLogs?.Invoke("Die Verbindung ist abgebrochen . . . " + ex.Message + " -> wait for a Timeout");
                }
                catch (Exception)
                {
                    // Other exceptions mark the write failed, so it is dequeued without a status
                    // update.
                    vStage = EnumStage.WriteFailed;
                }
            }
            /// <summary>
            /// Turns the head of the write queue into a GET request and starts it. The stage
            /// becomes WriteRunning when a request is sent, or WriteFailed at once when no URL
            /// could be built.
            /// </summary>
            private void pAsyncWrite(S_ActionWrite vAction)
            {
                string cmd;
                string url = string.Empty;

                // All commands use the KEY set endpoint, except macro names starting with CUSTOM_,
                // which use the MACRO endpoint.
                cmd = @"http://" + vLoginAddress + "/UIF/ip_control?szCmd=KEY set ";

                // The URL starts from the KEY set prefix built above, and each case appends
                // category and sub-category query parts. The parameter name is upper-cased before
                // matching, while the value is compared as given, so a value of on takes the same
                // branch as any value other than ON.
                switch (vAction.vCmdString.ToUpper())
                {
                    case LampStatusName:
                        cmd += "&szCategory=d5";
                        if (Data.vType == EnumType.SONY)
                        {
                            // Example: value ON appends
                            // &szCategory=d5&szSubCategory=ColorWindow;LowLatency to the prefix,
                            // and any other value appends normal as the sub-category. For a driver
                            // type other than EnumType.SONY url stays empty and the write fails.
                            cmd += iif(vAction.vAction == "ON", "&szSubCategory=ColorWindow;LowLatency", "&szSubCategory=normal");
                            url = cmd;
                            evLogs?.Invoke("Low Latency (ON/OFF) -> " + url);
                        }
                        break;

                    case DoUserStatusName:
                        cmd += "&szCategory=douser";
                        if (Data.vType == EnumType.SONY)
                        {
                            // Douser value ON appends szSubCategory=close and any other value
                            // appends open.
                            cmd += iif(vAction.vAction == "ON", "&szSubCategory=close", "&szSubCategory=open");
                            url = cmd;
                            evLogs?.Invoke("Low Latency (ON/OFF) -> " + url);
                        }
                        break;

                    case MacroStatusName:
                        cmd += "&szCategory=macro&szSubCategory=";
                        if (Data.vType == EnumType.SONY)
                        {
                            // Fixed macro names map to a sub-category token; for example 3D_FLAT
                            // ends the URL with &szCategory=macro&szSubCategory=2.
                            switch (vAction.vAction)
                            {
                                case "FLAT":
                                    cmd += "OFF";
                                    break;
                                case "SCOPE":
                                    cmd += "ON";
                                    break;
                                case "3D_FLAT":
                                    cmd += "2";
                                    break;
                                case "3D_SCOPE":
                                    cmd += "3";
                                    break;
                                case "PRESHOW_FLAT":
                                    cmd += "4";
                                    break;
                                case "EVENT":
                                    cmd += "5";
                                    break;
                                default:
                                    if (vAction.vAction.StartsWith("CUSTOM_"))
                                    {
                                        // This replaces the whole command, including the KEY set
                                        // prefix and category, and passes the macro name in szName
                                        // as given.
                                        cmd = @"http://" + vLoginAddress + "/UIF/ip_control?szCmd=MACRO&szName=" + vAction.vAction;
                                    }
                                    else
                                    {
                                        // Any other value is appended as given as the
                                        // sub-category.
                                        cmd += vAction.vAction;
                                    }
                                    break;
                            }
                            url = cmd;
                        }
                        evLogs?.Invoke("Low Latency (ON/OFF) -> " + url);
                        break;
                }

                // An unknown command builds no URL and is marked failed, so it is dequeued.
                if (!string.IsNullOrEmpty(url))
                {
                    // WriteRunning has no case in TimerExecute, so ticks stay idle until one of
                    // the handlers below sets WriteFailed or WriteDone.
                    vStage = EnumStage.WriteRunning;

                    // A new request object per write; the previous one in vHTTPChkSync is
                    // replaced.
                    vHTTPChkSync = new AsyncHttpsWebRequest(url);
                    vHTTPChkSync.OperationTimeout += new AsyncHttpsWebRequest.OperationTimeoutEventHandler(
                        (object wresult) =>
                        {
                            vStage = EnumStage.WriteFailed;
                            evLogs?.Invoke("Die Verbindung ist abgebrochen . . .");
                        });
                    vHTTPChkSync.RequestError += new AsyncHttpsWebRequest.RequestErrorEventHandler(
                        (string result, object wresult) =>
                        {
                            vStage = EnumStage.WriteFailed;
                            evLogs?.Invoke("Die Verbindung ist abgebrochen . . . " + result);
                        });
                    vHTTPChkSync.RequestCompleted += new AsyncHttpsWebRequest.RequestCompletedEventHandler(AsyncComCallback);

                    // The login cookies authenticate the request; a null state is passed because
                    // AsyncComCallback does not use it.
                    vHTTPChkSync.BeginGETRequest(AsyncHttpsLogin.LoginCookies, null, 20);
                    return;
                }
                vStage = EnumStage.WriteFailed;
            }

            /// <summary>
            /// Reads the Setting named HTTP_ALT_LAMP from the Settings list. The value On stores ON
            /// and any other non-empty value stores OFF; when no such setting is found the previous
            /// lamp status stays.
            /// </summary>
            private void pReadLamp(XElement responseElement, string responsens)
            {
                XElement settingsElement;
                string lampValue = null;

                try
                {
                    settingsElement = Module1.ParseXElement(responseElement, "Settings", responsens);
                    if (settingsElement != null)
                    {
                        // The scan stops at the first matching setting, so later duplicates are
                        // ignored.
                        foreach (XElement element in Module1.ParseXElementsByName(settingsElement, "Setting", responsens))
                        {
                            XElement nameElement = Module1.ParseXElement(element, "Name", responsens);
                            XElement valueElement = Module1.ParseXElement(element, "Value", responsens);
                            if (nameElement != null && nameElement.Value == "HTTP_ALT_LAMP" && valueElement != null)
                            {
                                lampValue = valueElement.Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(lampValue))
                {
                    lock (vStatusLock)
                    {
                        vStatusCheck[LampStatusName] = iif(lampValue == "On", "ON", "OFF");
                    }
                }
            }
            /// <summary>
            /// Rebuilds vMacroList from a get_macro_list reply and stores the list as one status
            /// value. The map is cleared first, so after a failed or empty reply pReadMacro finds
            /// no names until a good list arrives.
            /// </summary>
            private void pReadMacroList(XElement responseElement, string responsens)
            {
                XElement listElement;
                List<string> macros = new List<string>();

                vMacroList.Clear();

                try
                {
                    listElement = Module1.ParseXElement(responseElement, "MacroList", responsens);
                    if (listElement != null)
                    {
                        foreach (XElement element in Module1.ParseXElementsByName(listElement, "Macro", responsens))
                        {
                            string macroName;
                            // A Macro without a Number element throws here, and the catch ends
                            // reading the rest of the list.
                            string indexString = Module1.ParseXElement(element, "Number", responsens).Value;
                            // A repeated macro number makes Add throw, and the catch then ends the
                            // list at that point, keeping the entries read so far.
                            XElement nameElement;
                            int index = 0;
                            // Entries with a non-numeric Number are skipped without ending the
                            // scan.
                            if (int.TryParse(indexString, out index))
                            {
                                nameElement = Module1.ParseXElement(element, "Name", responsens);
                                // Example: Number 3 and Name Foo%20Bar give the map entry 3 to Foo
                                // Bar and the text 3=Foo Bar. A name that is empty after decoding
                                // and trimming is left out.
                                macroName = nameElement == null ? string.Empty : HttpUtility.UrlDecode(nameElement.Value).Trim();
                                if (!string.IsNullOrEmpty(macroName))
                                {
                                    vMacroList.Add(index, macroName);
                                    macros.Add(indexString + "=" + macroName);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                lock (vStatusLock)
                {
                    if (macros.Count > 0)
                    {
                        // Entries are "number=name" joined with character 30. An empty result
                        // keeps the previous list.
                        vStatusCheck[MacroListStatusName] = string.Join(Convert.ToChar(30).ToString(), macros);
                    }
                }
            }
            /// <summary>
            /// Reads the current macro index from CurrentMacro/Index and reports its name from
            /// vMacroList. An unreadable index leaves -1, and then the status is not touched.
            /// </summary>
            private void pReadMacro(XElement responseElement, string responsens)
            {
                XElement macroElement;
                int index = -1;
                string macroName = string.Empty;

                try
                {
                    macroElement = Module1.ParseXElement(Module1.ParseXElement(responseElement, "CurrentMacro", responsens), "Index", responsens);
                    if (macroElement != null)
                    {
                        if (!int.TryParse(HttpUtility.UrlDecode(macroElement.Value), out index))
                        {
                            index = -1;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Only indexes 0 to 64 are reported. An index missing from the last macro list
                // reports an empty name.
                if (index >= 0 && index <= 64)
                {
                    // The map lookup runs outside vStatusLock; only the status write is locked.
                    bool found = vMacroList.TryGetValue(index, out macroName);
                    lock (vStatusLock)
                    {
                        if (found)
                        {
                            vStatusCheck[MacroStatusName] = macroName;
                            return;
                        }
                        vStatusCheck[MacroStatusName] = string.Empty;
                    }
                }
            }
            /// <summary>
            /// Reads the Item named DOUSER in Status/Items and takes its Number element as the
            /// value. If none is found the previous douser status stays.
            /// </summary>
            private void pReadDouser(XElement responseElement, string responsens)
            {
                XElement itemsElement;
                string douserValue = null;

                try
                {
                    itemsElement = Module1.ParseXElement(Module1.ParseXElement(responseElement, "Status", responsens), "Items", responsens);
                    if (itemsElement != null)
                    {
                        foreach (XElement element in Module1.ParseXElementsByName(itemsElement, "Item", responsens))
                        {
                            XElement nameElement = Module1.ParseXElement(element, "Name", responsens);
                            XElement valueElement = Module1.ParseXElement(element, "Number", responsens);
                            if (nameElement != null && nameElement.Value == "DOUSER" && valueElement != null)
                            {
                                douserValue = valueElement.Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(douserValue))
                {
                    lock (vStatusLock)
                    {
                        // A douser reading of CLOSE reports ON, and anything else reports OFF.
                        vStatusCheck[DoUserStatusName] = iif(douserValue == "CLOSE", "ON", "OFF");
                    }
                }
            }
            /// <summary>
            /// Reports the highest-priority alert level, or NONE. The value is always written, so
            /// an unreadable reply or an empty Alerts list stores NONE.
            /// </summary>
            private void pReadAlertLevel(XElement responseElement, string responsens)
            {
                XElement alertsElement;
                string alertLevel = "NONE";

                try
                {
                    alertsElement = Module1.ParseXElement(responseElement, "Alerts", responsens);
                    if (alertsElement != null)
                    {
                        // The level of the last alert wins, unless an ERROR level is found, which
                        // stops the scan.
                        foreach (XElement element in Module1.ParseXElementsByName(alertsElement, "Alert", responsens))
                        {
                            // Example: levels WARNING, ERROR, INFO report ERROR, while WARNING
                            // then INFO report INFO, because the last level read wins unless it is
                            // ERROR.
                            XElement levelElement = Module1.ParseXElement(element, "Level", responsens);
                            if (levelElement != null)
                            {
                                alertLevel = levelElement.Value.ToUpper();
                            }
                            if (alertLevel == "ERROR")
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                lock (vStatusLock)
                {
                    vStatusCheck[AlertLevelStatusName] = alertLevel;
                }
            }
            /// <summary>
            /// Completion handler for one status query. It dispatches on vGetStatus, the query
            /// pAsyncStatus just issued, to the matching reader, then sets StatusNext to continue
            /// the cycle or StatusDone to end it.
            /// </summary>
            private void AsyncStatusCallback(System.IO.Stream responseStream, object state)
            {
                bool invalidCredentials = false;
                XElement responseElement = null;
                string responsens = string.Empty;

                try
                {
                    // A null element from an unparseable reply is still passed to the reader,
                    // whose own catch leaves the previous value in place.
                    responseElement = ParseXElementResponse(responseStream, ref responsens);
                }
                catch (UnauthorizedAccessException ex)
                {
                    invalidCredentials = true;
                    evLogs?.Invoke("Status error . . . " + ex.Message + " -> wait for a Timeout");
                }

                if (invalidCredentials)
                {
                    vStage = EnumStage.LoginFailed;
                    return;
                }

                // Lamp, MacroList and Macro each move to StatusNext, so the next tick issues the
                // following query without waiting for the status interval.
                if (vGetStatus == EnumGetStatus.Lamp)
                {
                    pReadLamp(responseElement, responsens);
                    vStage = EnumStage.StatusNext;
                    return;
                }
                if (vGetStatus == EnumGetStatus.MacroList)
                {
                    pReadMacroList(responseElement, responsens);
                    vStage = EnumStage.StatusNext;
                    return;
                }
                if (vGetStatus == EnumGetStatus.Macro)
                {
                    pReadMacro(responseElement, responsens);
                    vStage = EnumStage.StatusNext;
                    return;
                }
                if (vGetStatus == EnumGetStatus.Douser)
                {
                    pReadDouser(responseElement, responsens);
                    // AlertLevel is fetched only when it has never been read or the last read is
                    // more than 30 s old. Otherwise the cycle ends after Douser.
                    if (vAlertLevelTime.Equals(default(DateTime)) || (DateTime.Now - vAlertLevelTime).TotalMilliseconds > 30000)
                    {
                        // StatusNext lets pAsyncStatus step on to AlertLevel.
                        vStage = EnumStage.StatusNext;
                        return;
                    }
                    vStage = EnumStage.StatusDone;
                    // Resetting here means the cycle index restarts at Lamp; TimerExecute also
                    // resets it before each new cycle.
                    vGetStatus = NoGetStatus;
                    return;
                }
                if (vGetStatus == EnumGetStatus.AlertLevel)
                {
                    pReadAlertLevel(responseElement, responsens);
                    // vGetStatus stays at AlertLevel here; TimerExecute resets it when the next
                    // cycle starts from Idle.
                    vStage = EnumStage.StatusDone;
                }
            }
            /// <summary>
            /// Issues the next status query of the cycle. Example: with vGetStatus at Macro (2), (2
            /// + 1) % 5 gives Douser, so get_douser is requested next.
            /// </summary>
            private void pAsyncStatus()
            {
                string cmd = @"http://" + vLoginAddress;
                // Counts the EnumGetStatus values, 5 here; NoGetStatus is a cast constant, not an
                // enum member, so it is not counted.
                int count = Enum.GetValues(typeof(EnumGetStatus)).Length;

                // Steps to the next status query in cyclic order. The -1 start value makes the
                // first query Lamp.
                vGetStatus = (EnumGetStatus)(((int)vGetStatus + 1) % count);
                // Each query targets its own UIF path on the same host.
                switch (vGetStatus)
                {
                    case EnumGetStatus.Lamp:
                        cmd += "/UIF/get_lamp";
                        break;
                    case EnumGetStatus.MacroList:
                        cmd += "/UIF/get_macro_list";
                        break;
                    case EnumGetStatus.Macro:
                        cmd += "/UIF/get_macro";
                        break;
                    case EnumGetStatus.Douser:
                        cmd += "/UIF/get_douser";
                        break;
                    case EnumGetStatus.AlertLevel:
                        cmd += "/UIF/get_alert";
                        // The alert time is stamped when the request is sent, not when the reply
                        // arrives.
                        vAlertLevelTime = DateTime.Now;
                        break;
                }

                try
                {
                    // A new request object per query, stored in vHTTPStatus.
                    vHTTPStatus = new AsyncHttpsWebRequest(cmd);
                    vHTTPStatus.OperationTimeout += new AsyncHttpsWebRequest.OperationTimeoutEventHandler(
                        (object wresult) =>
                        {
                            // Timeouts and errors set StatusError, which ends the whole cycle; the
                            // values already read stay in vStatusCheck but no status event is
                            // fired for this cycle.
                            vStage = EnumStage.StatusError;
                            evLogs?.Invoke("Status timeout . . .");
                        });
                    vHTTPStatus.RequestError += new AsyncHttpsWebRequest.RequestErrorEventHandler(
                        (string result, object wresult) =>
                        {
                            vStage = EnumStage.StatusError;
                            evLogs?.Invoke("Status error . . . " + result);
                        });
                    vHTTPStatus.RequestCompleted += new AsyncHttpsWebRequest.RequestCompletedEventHandler(AsyncStatusCallback);

                    // Douser status is requested with POST and every other query with GET.
                    if (vGetStatus == EnumGetStatus.Douser)
                    {
                        vHTTPStatus.BeginPOSTRequest(null, AsyncHttpsLogin.LoginCookies, null, 20);
                    }
                    else
                    {
                        vHTTPStatus.BeginGETRequest(AsyncHttpsLogin.LoginCookies, null, 20);
                    }
                }
                catch (Exception)
                {
                    // A request that cannot start ends the cycle like a failed one.
                    vStage = EnumStage.StatusError;
                }
            }

            /// <summary>
            /// Only logs. The round stays open until pCheckPlayStatus drops it after 25 seconds,
            /// because the countdown never reaches zero.
            /// </summary>
            private void vPlayTimeout(object wresult)
            {
                evLogs?.Invoke("Play status timeout . . .");
            }
            private void vPlayError(string result, object wresult)
            {
                evLogs?.Invoke("Play status error . . . " + result);
            }
            /// <summary>
            /// Completion handler for both play requests. The state tuple carries the countdown,
            /// the revision captured when the request was sent, and the reader that stores the
            /// reply; pRequestCurrentShow and pRequestScheduleNext build it.
            /// </summary>
            private void AsyncPlayCallback(System.IO.Stream responseStream, object state)
            {
                Tuple<CountdownEvent, Guid, Action<XElement, string>> StateInfo;
                bool isCurrent;
                bool invalidCredentials = false;
                XElement responseElement = null;
                string responsens = string.Empty;
                CountdownEvent mSignal;
                Guid tRevision;
                Action<XElement, string> StatusCallback;

                try
                {
                    // A credential failure is recorded here and acted on under vPlayLock below.
                    responseElement = ParseXElementResponse(responseStream, ref responsens);
                }
                catch (UnauthorizedAccessException ex)
                {
                    invalidCredentials = true;
                    evLogs?.Invoke("Play status login error . . . " + ex.Message + " -> wait for a Timeout");
                }

                // Taken from the state after parsing, so the tuple is unpacked even when parsing
                // failed.
                StateInfo = (Tuple<CountdownEvent, Guid, Action<XElement, string>>)state;
                mSignal = StateInfo.Item1;
                tRevision = StateInfo.Item2;
                StatusCallback = StateInfo.Item3;

                Monitor.Enter(vPlayLock);
                // A reply only counts if it belongs to the latest play request. Older or cancelled
                // requests are ignored.
                isCurrent = tRevision.Equals(vPlayRevision) && !tRevision.Equals(Guid.Empty);
                // A login failure cancels the round by clearing the revision, so the other reply
                // of the round is ignored too.
                if (invalidCredentials)
                {
                    vStage = EnumStage.LoginFailed;
                    vPlayRevision = Guid.Empty;
                    isCurrent = false;
                }
                Monitor.Exit(vPlayLock);

                if (isCurrent)
                {
                    // Two replies, current show and next schedule, signal the countdown of 2. Play
                    // status fires only when both arrived in time.
                    mSignal.Signal();
                    // The reader runs after the signal, with a possibly null element when the
                    // reply was not XML.
                    StatusCallback(responseElement, responsens);
                }
            }
            /// <summary>
            /// Stores the CurrentShow element and adds a Title child holding the show name looked
            /// up for Show/Id. The name comes from vNameCache, so the first reply for a new show
            /// may carry no title.
            /// </summary>
            private void pReadCurrentShow(XElement responseElement, string responsens)
            {
                XElement currentElement = Module1.ParseXElement(responseElement, "CurrentShow", responsens);
                if (currentElement != null)
                {
                    // The element is stored before the Title is added, and since the same object
                    // is modified, the added Title also appears in vPlayElements.
                    vPlayElements["CurrentShow"] = currentElement;
                    XElement showElement = Module1.ParseXElement(currentElement, "Show", responsens);
                    string showName = pGetShowName(Module1.ParseXElement(showElement, "Id", responsens));
                    if (showElement != null)
                    {
                        if (!string.IsNullOrEmpty(showName))
                        {
                            // The show title is appended to the stored element, so a later
                            // ToString includes it.
                            showElement.Add(new XElement(XName.Get("Title", responsens), showName));
                        }
                    }
                }
            }
            /// <summary>
            /// Stores the ScheduleNext element and adds a ShowTitle child for its ShowId. Unlike
            /// the current show, the id sits directly under ScheduleNext.
            /// </summary>
            private void pReadScheduleNext(XElement responseElement, string responsens)
            {
                XElement nextElement = Module1.ParseXElement(responseElement, "ScheduleNext", responsens);
                if (nextElement != null)
                {
                    vPlayElements["ScheduleNext"] = nextElement;
                    string showName = pGetShowName(Module1.ParseXElement(nextElement, "ShowId", responsens));
                    if (!string.IsNullOrEmpty(showName))
                    {
                        nextElement.Add(new XElement(XName.Get("ShowTitle", responsens), showName));
                    }
                }
            }
            /// <summary>
            /// Returns the cached title for a show id, or an empty string, and starts a lookup when
            /// the title is missing or the cache is expired. Ids are lower-cased, so ABC and abc
            /// share one entry.
            /// </summary>
            private string pGetShowName(XElement idElement)
            {
                string showName = string.Empty;
                if (idElement != null)
                {
                    // When nothing has been cached yet, vNameCacheTime holds its default and the
                    // age is very large, but the Count check below stops a clear, so a lookup
                    // simply runs on each call until a first title arrives.
                    TimeSpan cacheAge = DateTime.UtcNow - vNameCacheTime;
                    string showId = idElement.Value.ToLower();
                    // A name missing from the cache triggers an asynchronous lookup, so the first
                    // call returns empty. The cache is cleared once it is more than 5 min old.
                    if (!vNameCache.TryGetValue(showId, out showName) || cacheAge.TotalMinutes > 5)
                    {
                        // Example: a title cached 6 minutes ago is found, the cache is cleared and
                        // a lookup is sent, yet this call still returns the title found before the
                        // clear.
                        if (vNameCache != null && cacheAge.TotalMinutes > 5 && vNameCache.Count > 0)
                        {
                            vNameCache.Clear();
                            vNameCacheTime = default(DateTime);
                        }
                        pRequestShowName(showId);
                    }
                }
                return showName;
            }
            /// <summary>
            /// Sends get_current_show. vPlaySignal and vPlayRevision are captured into the state
            /// tuple now, so the reply is matched against the round that was current when it was
            /// sent.
            /// </summary>
            private void pRequestCurrentShow()
            {
                string cmd = @"http://" + vLoginAddress + "/UIF/get_current_show";
                try
                {
                    AsyncHttpsWebRequest request = new AsyncHttpsWebRequest(cmd);
                    request.OperationTimeout += new AsyncHttpsWebRequest.OperationTimeoutEventHandler(vPlayTimeout);
                    request.RequestError += new AsyncHttpsWebRequest.RequestErrorEventHandler(vPlayError);
                    request.RequestCompleted += new AsyncHttpsWebRequest.RequestCompletedEventHandler(AsyncPlayCallback);
                    request.BeginGETRequest(AsyncHttpsLogin.LoginCookies, new Tuple<CountdownEvent, Guid, Action<XElement, string>>(vPlaySignal, vPlayRevision, pReadCurrentShow), 20);
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Sends get_schedule_next with the same countdown and revision as the current show
            /// request of this round.
            /// </summary>
            private void pRequestScheduleNext()
            {
                string cmd = @"http://" + vLoginAddress + "/UIF/get_schedule_next";
                try
                {
                    AsyncHttpsWebRequest request = new AsyncHttpsWebRequest(cmd);
                    request.OperationTimeout += new AsyncHttpsWebRequest.OperationTimeoutEventHandler(vPlayTimeout);
                    request.RequestError += new AsyncHttpsWebRequest.RequestErrorEventHandler(vPlayError);
                    request.RequestCompleted += new AsyncHttpsWebRequest.RequestCompletedEventHandler(AsyncPlayCallback);
                    request.BeginGETRequest(AsyncHttpsLogin.LoginCookies, new Tuple<CountdownEvent, Guid, Action<XElement, string>>(vPlaySignal, vPlayRevision, pReadScheduleNext), 20);
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Starts a play round: a new countdown of 2, a new revision, the 25 second clock, then
            /// both requests.
            /// </summary>
            private void pRequestPlayStatus()
            {
                Guid tRevision = Guid.NewGuid();
                // Each round gets a new revision, so late replies from an earlier round fail the
                // check in AsyncPlayCallback.
                vPlaySignal = new CountdownEvent(2);
                // The countdown is replaced before the revision, so a reply that passes the
                // revision check signals the countdown of its own round.
                Monitor.Enter(vPlayLock);
                vPlayRevision = tRevision;
                Monitor.Exit(vPlayLock);
                swPlayTimeout.Restart();
                pRequestCurrentShow();
                pRequestScheduleNext();
            }
            /// <summary>
            /// Completion handler for a show title lookup. state is the lower-cased show id passed
            /// by pRequestShowName, and a title found under Show/Info/Title is cached under it.
            /// </summary>
            private void AsyncShowNameCallback(System.IO.Stream responseStream, object state)
            {
                string responsens = string.Empty;
                string showName;
                XElement responseElement = null;
                XElement infoElement;
                XElement titleElement;

                try
                {
                    responseElement = ParseXElementResponse(responseStream, ref responsens);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // After a credential failure responseElement stays null, so no title is
                    // cached.
                    evLogs?.Invoke("Show name error . . . " + ex.Message + " -> wait for a Timeout");
                }

                infoElement = Module1.ParseXElement(Module1.ParseXElement(responseElement, "Show", responsens), "Info", responsens);
                if (infoElement != null)
                {
                    titleElement = Module1.ParseXElement(infoElement, "Title", responsens);
                    showName = titleElement != null ? titleElement.Value : string.Empty;
                    if (!string.IsNullOrEmpty(showName))
                    {
                        // The cache age is measured from the first entry added after the cache was
                        // cleared.
                        if (vNameCache.Count == 0)
                        {
                            vNameCacheTime = DateTime.UtcNow;
                        }
                        // Adding the title only affects later calls to pGetShowName; elements
                        // already sent with evPlay keep no title.
                        vNameCache[(string)state] = showName;
                    }
                }
            }
            /// <summary>
            /// Sends get_show for one id, given as it stands in the URL. No timeout or error
            /// handler is attached, so a failed lookup leaves the title missing and the next
            /// pGetShowName call asks again.
            /// </summary>
            private void pRequestShowName(string showId)
            {
                if (!string.IsNullOrEmpty(showId))
                {
                    string cmd = @"http://" + vLoginAddress + "/UIF/get_show?szId=" + showId;
                    try
                    {
                        AsyncHttpsWebRequest request = new AsyncHttpsWebRequest(cmd);
                        request.RequestCompleted += new AsyncHttpsWebRequest.RequestCompletedEventHandler(AsyncShowNameCallback);
                        request.BeginGETRequest(AsyncHttpsLogin.LoginCookies, showId, 20);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            /// <summary>
            /// Raises evStatus with every cached status value. When nothing has been cached the
            /// event is not raised.
            /// </summary>
            private void pFireStatus()
            {
                Dictionary<string, string> vCopy = null;

                lock (vStatusLock)
                {
                    if (vStatusCheck.Count > 0)
                    {
                        // A snapshot is taken under the lock, so the event runs without holding
                        // vStatusLock.
                        vCopy = new Dictionary<string, string>(vStatusCheck);
                    }
                }

                // Each entry is copied into a new S_Status in dictionary enumeration order.
                if (vCopy != null && vCopy.Count > 0)
                {
                    int i;
                    S_Status[] vStatus = new S_Status[vCopy.Count];
                    i = 0;
                    foreach (KeyValuePair<string, string> item in vCopy)
                    {
                        vStatus[i] = new S_Status();
                        vStatus[i].Param = item.Key;
                        vStatus[i].Value = item.Value;
                        i++;
                    }
                    vCopy.Clear();
                    vCopy = null;

                    evStatus?.Invoke(vStatus);
                }
            }
            /// <summary>
            /// Runs on each Idle tick while logged in and handles one of three cases: a round whose
            /// two replies have arrived, a round past 25 seconds, or no round while the pause
            /// between rounds has run out.
            /// </summary>
            private void pCheckPlayStatus()
            {
                Guid tRevision;

                Monitor.Enter(vPlayLock);
                tRevision = vPlayRevision;
                Monitor.Exit(vPlayLock);

                // A non-empty revision means a round is outstanding. While it has neither finished
                // nor expired, this call does nothing.
                if (!Guid.Empty.Equals(tRevision))
                {
                    // Both replies must arrive within 25 s. Otherwise the round is dropped and a
                    // new one starts after the status interval.
                    if (vPlaySignal.IsSet && swPlayTimeout.ElapsedMilliseconds <= 25000)
                    {
                        // A finished round clears the revision before raising the event, so a late
                        // duplicate reply cannot count for it.
                        XElement currentShow = null;
                        XElement scheduleNext = null;

                        swPlayTimeout.Reset();

                        Monitor.Enter(vPlayLock);
                        vPlayRevision = Guid.Empty;
                        Monitor.Exit(vPlayLock);

                        vPlayElements.TryGetValue("CurrentShow", out currentShow);
                        vPlayElements.TryGetValue("ScheduleNext", out scheduleNext);

                        // Elements stored by earlier rounds remain in vPlayElements, so a missing
                        // reply shows the last known value.
                        evPlay?.Invoke(currentShow != null ? currentShow.ToString() : string.Empty, scheduleNext != null ? scheduleNext.ToString() : string.Empty);

                        // The pause to the next round is timed from here. Example: with
                        // TimeoutStatus 10000 the next round starts on the first Idle tick more
                        // than 10 seconds after this event.
                        swPlayWait.Restart();
                        return;
                    }
                    if (swPlayTimeout.ElapsedMilliseconds > 25000)
                    {
                        Monitor.Enter(vPlayLock);
                        vPlayRevision = Guid.Empty;
                        Monitor.Exit(vPlayLock);

                        swPlayTimeout.Reset();
                        swPlayWait.Restart();
                        return;
                    }
                }
                else if (!swPlayWait.IsRunning || swPlayWait.ElapsedMilliseconds > TimeoutStatus)
                {
                    // With TimeoutStatus zero or negative, the elapsed check is almost at once
                    // true, so a new round starts on the next Idle tick after the previous one
                    // ends.
                    swPlayWait.Reset();
                    pRequestPlayStatus();
                }
            }

            /// <summary>
            /// Finalizer that marks the session closed and empties the write queue and the status
            /// cache.
            /// </summary>
            ~_Sony()
            {
                Close();

                try
                {
                    if (vQueueWrite != null)
                    {
                        vQueueWrite.Clear();
                        vQueueWrite = null;
                    }
                }
                catch (Exception)
                {

                }

                try
                {
                    if (vStatusCheck != null)
                    {
                        vStatusCheck.Clear();
                        vStatusCheck = null;
                    }
                }
                catch (Exception)
                {

                }
            }

            /// <summary>
            /// Stored only; the _Sony driver does not read it.
            /// </summary>
            public bool AlwaysConnected
            {
                get
                {
                    return vAlwaysConnected;
                }
                set
                {
                    vAlwaysConnected = value;
                }
            }
            /// <summary>
            /// Read by TimerExecute for the status interval and by pCheckPlayStatus for the pause
            /// between play rounds.
            /// </summary>
            public long TimeoutStatus
            {
                get
                {
                    return vTimeoutStatus;
                }
                set
                {
                    vTimeoutStatus = value;
                }
            }
            /// <summary>
            /// Returns the flag set to true in the constructor and changed only through
            /// SetInternalConnect.
            /// </summary>
            public bool GetInternalConnect()
            {
                return Data.vInternalConnect;
            }
            public void SetInternalConnect(bool vValue)
            {
                if (Data.vInternalConnect != vValue)
                {
                    Data.vInternalConnect = vValue;
                }
            }
            /// <summary>
            /// True only after vSonyAuthComplete; Connecting counts as not open, so TimerExecute
            /// waits until the login finishes.
            /// </summary>
            public bool IsOpen()
            {
                return vLoginState == EnumLoginState.Connected;
            }
            /// <summary>
            /// Starts an asynchronous login when disconnected and ignores the call while a login is
            /// running or done, including any new address. Example: a port string a:b:c splits into
            /// three parts, so no address is taken and no login starts.
            /// </summary>
            public bool Open(string vPort, int vBaudRate, long WaitAfterWrite)
            {
                string[] AdrPort;

                if (vLoginState == EnumLoginState.Disconnected)
                {
                    vLoginAddress = string.Empty;

                    if (!string.IsNullOrEmpty(vPort))
                    {
                        // The address is taken after the colon of "x:host". Anything else leaves
                        // it empty and no login starts.
                        AdrPort = vPort.Split(':');
                        // Only an exact two-part split is accepted, and the part after the colon
                        // becomes the host.
                        if (AdrPort.Length == 2)
                        {
                            vLoginAddress = AdrPort[1];
                        }
                    }

                    // The write pause is stored even when no login starts.
                    vWaitAfterWrite = WaitAfterWrite;

                    if (!string.IsNullOrEmpty(vLoginAddress))
                    {
                        evLogs?.Invoke("Open . . .");

                        // Handlers are attached to a new login object on each attempt, so a
                        // replaced object's events no longer reach this driver through it.
                        AsyncHttpsLogin = new AsyncHttpsLoginRequest(@"http://" + vLoginAddress + @"/UIF/system_login?LOGIN%20");
                        AsyncHttpsLogin.RequestError += new AsyncHttpsLoginRequest.RequestErrorEventHandler(vSonyAuthError);
                        AsyncHttpsLogin.OperationTimeout += new AsyncHttpsLoginRequest.OperationTimeoutEventHandler(vSonyAuthTimeout);
                        AsyncHttpsLogin.RequestCompleted += new AsyncHttpsLoginRequest.RequestCompletedEventHandler(vSonyAuthComplete);

                        // Connecting is set before the request starts, so a second Open during the
                        // login is ignored.
                        vLoginState = EnumLoginState.Connecting;

                        AsyncHttpsLogin.BeginLoginRequest(30);
                    }
                }
                // Always returns true. The login result arrives asynchronously through IsOpen.
                return true;
            }
            /// <summary>
            /// Drops the login object only when connected and sets Disconnected in every case.
            /// vStage is not reset, so a request already in flight can still move it later.
            /// </summary>
            public void Close()
            {
                if (IsOpen())
                {
                    AsyncHttpsLogin = null;
                }
                vLoginState = EnumLoginState.Disconnected;
            }
            /// <summary>
            /// Queues a write when the parameter name is non-empty, whether or not the session is
            /// open. It is sent only by a later TimerExecute while logged in.
            /// </summary>
            public void Write(string Cmd, string value)
            {
                bool vApply = false;
                S_ActionWrite vAction = new S_ActionWrite();

                if (!string.IsNullOrEmpty(Cmd))
                {
                    vApply = true;
                }

                if (vApply == true)
                {
                    vAction.vCmdString = Cmd;
                    vAction.vAction = value;

                    vQueueWrite.Enqueue(vAction);
                }
            }
            /// <summary>
            /// One step of the driver per call. From Idle, while logged in, it checks the play
            /// round and picks write or status work, then the switch acts on the current stage.
            /// Running stages have no case, so they wait for a callback.
            /// </summary>
            public void TimerExecute()
            {
                bool canGetStatus;
                S_ActionWrite vAction;

                // New work starts only from Idle. Pending writes take priority over status
                // polling.
                if (vStage == EnumStage.Idle && IsOpen())
                {
                    // The play round runs in parallel with status and writes; it uses its own
                    // requests and does not change vStage unless a login failure occurs.
                    pCheckPlayStatus();

                    if (vQueueWrite.Count < 1)
                    {
                        // Each new cycle starts from NoGetStatus, so the first query is Lamp.
                        vStage = EnumStage.StatusReady;
                        vGetStatus = NoGetStatus;
                    }
                    else
                    {
                        vStage = EnumStage.WriteReady;
                    }
                }

                switch (vStage)
                {
                    case EnumStage.StatusReady:
                    case EnumStage.StatusNext:
                        // A StatusNext step runs at once. A new cycle waits for the status
                        // interval, and it also waits for the delay after the last write.
                        canGetStatus = vStage == EnumStage.StatusNext || TimeoutStatus > 0 && (!swWaitStatus.IsRunning || swWaitStatus.ElapsedMilliseconds >= TimeoutStatus);
                        // Both kinds of status step also respect the pause after a write; with
                        // vWaitAfterWrite 0 that check always passes.
                        canGetStatus = canGetStatus && (vWaitAfterWrite == 0 || !swWaitAfterWrite.IsRunning || swWaitAfterWrite.ElapsedMilliseconds >= vWaitAfterWrite);
                        if (canGetStatus)
                        {
                            vStage = EnumStage.StatusRunning;
                            pAsyncStatus();
                        }
                        // A new cycle that cannot start yet goes back to Idle, where a queued
                        // write is taken first.
                        else if (vStage == EnumStage.StatusReady)
                        {
                            // A StatusNext step that cannot run stays StatusNext and is tried
                            // again on the next tick.
                            vStage = EnumStage.Idle;
                        }
                        break;

                    // A completed cycle reports all cached status at once, and the interval to the
                    // next cycle counts from here.
                    case EnumStage.StatusDone:
                        pFireStatus();
                        swWaitStatus.Restart();
                        vStage = EnumStage.Idle;
                        break;

                    // A failed cycle fires no status but starts the same interval, so it is not
                    // retried at once.
                    case EnumStage.StatusError:
                        swWaitStatus.Restart();
                        vStage = EnumStage.Idle;
                        break;

                    case EnumStage.WriteReady:
                        // This check uses a strict greater-than, unlike the status path. Example:
                        // with vWaitAfterWrite 500 a write waits until 501 ms have passed, a
                        // status step until 500.
                        if (vWaitAfterWrite == 0 || !swWaitAfterWrite.IsRunning || swWaitAfterWrite.ElapsedMilliseconds > vWaitAfterWrite)
                        {
                            // The stopwatch is cleared when the write starts and restarted once it
                            // ends, so the pause is measured from its end.
                            swWaitAfterWrite.Reset();
                            // Peek, not Dequeue: the command stays queued until its reply or
                            // failure sets WriteDone or WriteFailed.
                            pAsyncWrite(vQueueWrite.Peek());
                        }
                        break;

                    case EnumStage.WriteFailed:
                    case EnumStage.WriteDone:
                        // A failed write is still dequeued, so it is not retried.
                        vAction = vQueueWrite.Dequeue();
                        // The dequeued entry is the one pAsyncWrite sent, because only
                        // TimerExecute removes entries and it does so only here.
                        if (vStage == EnumStage.WriteDone)
                        {
                            // After a successful write the requested value is reported as status
                            // right away, without waiting for the next poll.
                            vStatusCheck[vAction.vCmdString] = vAction.vAction;
                            // The key is the parameter name as the caller passed it, not
                            // upper-cased, and the value is the requested one, not read back from
                            // the device.
                            pFireStatus();
                        }
                        // The pause before the next write or status step starts now.
                        swWaitAfterWrite.Restart();
                        // Clearing the status stopwatch makes the next status cycle start right
                        // after the write.
                        swWaitStatus.Reset();
                        // Idle takes the next queued write first, or starts a status cycle when
                        // the queue is empty.
                        vStage = EnumStage.Idle;
                        break;

                    // Rejected credentials drop all cached status and close the session. The next
                    // Open then logs in again.
                    case EnumStage.LoginFailed:
                        // The cached status is cleared under the lock so a concurrent snapshot in
                        // pFireStatus does not see a partly cleared dictionary.
                        lock (vStatusLock)
                        {
                            vStatusCheck.Clear();
                        }
                        // Close sets Disconnected, so IsOpen is false and TimerExecute stays
                        // inactive until the caller opens again; queued writes are kept.
                        Close();
                        swWaitAfterWrite.Reset();
                        swWaitStatus.Reset();
                        vStage = EnumStage.Idle;
                        break;
                }
            }
        }

        private sealed partial class _Barco : cInterface
        {
            /// <summary>
            /// State of a status read. Request means a poll is in progress; pCheckStatusTime treats
            /// it as always ready, and a completed write returns it to Idle.
            /// </summary>
            private enum EnumReadStage
            {
                Idle = 0,
                Request = 1
            }
            /// <summary>
            /// Stage of a command: GetStatus is built on a tick when no write is queued, Action is
            /// a queued write not yet sent, and WaitResponse is a sent write awaiting its
            /// acknowledgement.
            /// </summary>
            private enum EnumAction
            {
                GetStatus = 0,
                Action = 1,
                WaitResponse = 2
            }
            /// <summary>
            /// Read progress for status polling, with a stopwatch, a byte buffer and an index.
            /// </summary>
            private struct S_ReadStatus
            {
                public EnumReadStage vStage;
                public Stopwatch swStage;
                public List<byte> vBuffer;
                public int vIndex;
            }
            /// <summary>
            /// Working state. vResponse collects received bytes for the acknowledgement check,
            /// vCloseStage runs 0, 1, 2 after a transport error, SendStage is -1 before any connect
            /// event, 0 after an open error and 1 after a connect, and swConnected times connection
            /// idleness in per-command mode.
            /// </summary>
            private struct S_DataInternal
            {
                public bool vIConn;
                public string vAddress;
                public long vWaitAfterWrite;
                public List<byte> vResponse;
                public Stopwatch swConnected;
                public Stopwatch swWaitAfterWrite;
                public Stopwatch swStatusTimeout;
                public S_Status[] vStatus;
                public int vCloseStage;
                public Encoding vEncoding;
                public Stopwatch swRetryOpen;
                public int SendStage;
                public bool vStatusChanged;
            }
            /// <summary>
            /// One queued write. Cmd is the status name, Param the value, and Action moves from
            /// Action to WaitResponse once sent.
            /// </summary>
            private struct S_CmdWrite
            {
                public EnumAction Action;
                public string Cmd;
                public string Param;
            }

            private S_ReadStatus vRead;
            private S_DataInternal Data;

            /// <summary>
            /// TCP sender, created in pOpenBarcoConn and set to null by Close or by a failed
            /// connect.
            /// </summary>
            private WelsaLio._TcpIp.CSend vDevice;

            /// <summary>
            /// Set by FireError and consumed by pOnEvaluateData, which counts it as a change once.
            /// </summary>
            private bool vErrorOccured;

            private bool vAlwaysConnected;
            private long vTimeoutStatus;

            /// <summary>
            /// Pending writes. Element 0 is the active command; it is replaced in place when sent
            /// and removed when acknowledged, timed out or failed to build.
            /// </summary>
            private List<S_CmdWrite> vCmdWrites = new List<S_CmdWrite>();

            /// <summary>
            /// Sets up buffers and stopwatches. Data.vAddress stays null until Open, and SendStage
            /// -1 makes the first connect event log.
            /// </summary>
            public _Barco(EnumType vType)
            {
                Data.SendStage = -1;

                vRead.vBuffer = new List<byte>();
                vRead.swStage = new Stopwatch();

                Data.swRetryOpen = new Stopwatch();

                Data.vEncoding = Encoding.UTF8;

                Data.swWaitAfterWrite = new Stopwatch();
                Data.swConnected = new Stopwatch();

                Data.vResponse = new List<byte>();
                Data.vIConn = true;

                Data.swStatusTimeout = new Stopwatch();

                // An empty status array, so the first value for each name is appended by resizing.
                Data.vStatus = new S_Status[0];
            }

            public event _evProcStatusEventHandler evStatus;
            public event _evProcErrorEventHandler evError;
            public event _evLogsEventHandler evLogs;
            public event _evProcPlayEventHandler evPlay;

            public bool AlwaysConnected
            {
                get
                {
                    return vAlwaysConnected;
                }
                set
                {
                    vAlwaysConnected = value;
                }
            }
            public long TimeoutStatus
            {
                get
                {
                    return vTimeoutStatus;
                }
                set
                {
                    vTimeoutStatus = value;
                }
            }
            public bool IsOpen()
            {
                // Without a persistent connection this reports open, because connections are made
                // per command.
                if (AlwaysConnected == true)
                {
                    return pChkBarcoConn();
                }
                return true;
            }
            /// <summary>
            /// True when a sender exists and reports ReadyToReceive or ReadyToSend; any other
            /// status, or an exception reading it, counts as not connected.
            /// </summary>
            private bool pChkBarcoConn()
            {
                bool vResult = false;
                WelsaLio._TcpIp.CSend.EnumIpStatus vStatus;
                if (vDevice != null)
                {
                    try
                    {
                        vStatus = vDevice._Status;

                        switch (vStatus)
                        {
                            case WelsaLio._TcpIp.CSend.EnumIpStatus.ReadyToReceive:
                            case WelsaLio._TcpIp.CSend.EnumIpStatus.ReadyToSend:
                                {
                                    vResult = true;
                                    break;
                                }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return vResult;
            }
            /// <summary>
            /// Stores the write pause and the address, then connects only in persistent mode. In
            /// per-command mode it returns true and the connection is opened later, when a write or
            /// a poll needs it.
            /// </summary>
            public bool Open(string vPort, int vBaudRate, long WaitAfterWrite)
            {
                Data.vWaitAfterWrite = WaitAfterWrite;

                // Changing the address closes the old connection first. The comparison ignores
                // case.
                if (string.Compare(Data.vAddress, vPort, true) != 0)
                {
                    // On the first Open the stored address is null, which also compares as
                    // different, so Close runs while there is no device and the address is stored.
                    Close();
                    Data.vAddress = vPort;
                }

                if (AlwaysConnected != true)
                {
                    return true;
                }
                return pOpenBarcoConn();
            }
            /// <summary>
            /// Connects when needed and returns whether the device is connected afterwards. The
            /// sender and its handlers are created once and reused for later connects until a
            /// failure discards them.
            /// </summary>
            private bool pOpenBarcoConn()
            {
                string[] ls_PortAddrName;

                if (pChkBarcoConn() == true)
                {
                    return true;
                }

                if (string.IsNullOrEmpty(Data.vAddress))
                {
                    return false;
                }

                // Bytes left from an earlier connection are dropped so they cannot be read as an
                // acknowledgement.
                Data.vResponse.Clear();

                try
                {
                    if (vDevice == null)
                    {
                        vDevice = new WelsaLio._TcpIp.CSend(Data.vEncoding);

                        // The connect event only counts in per-command mode. It logs "Connect"
                        // only on the first success or after an open error reset SendStage to 0.
                        vDevice._evConnect += new WelsaLio._TcpIp.CSend._evConnectEventHandler((string result) =>
                        {
                            // In persistent mode connect events change nothing, and SendStage is
                            // only used for per-command logging and error reporting.
                            if (AlwaysConnected != true)
                            {
                                if (Data.SendStage < 1)
                                {
                                    evLogs?.Invoke("Connect");
                                }
                                Data.SendStage = 1;
                            }
                        });
                        vDevice._evDisconnect += new WelsaLio._TcpIp.CSend._evDisconnectEventHandler(_Send_evDisconnect);
                        vDevice._evError += new WelsaLio._TcpIp.CSend._evErrorEventHandler(_Send_evError);
                        vDevice._evReceive += new WelsaLio._TcpIp.CSend._evReceiveEventHandler(
                            (string vKey, WelsaLio._TcpIp.CSend.S_ReceiveData vReceive) =>
                            {
                                try
                                {
                                    // Replies are always kept for acknowledgement checks. Only a
                                    // persistent connection also parses them as status frames.
                                    if (AlwaysConnected != true)
                                    {
                                        // Received bytes are appended, not replaced, so a reply
                                        // split over several receive events still builds up the
                                        // frame checked in WaitResponse.
                                        Data.vResponse.AddRange(vReceive.vArray);
                                    }
                                    else
                                    {
                                        Data.vResponse.AddRange(vReceive.vArray);
                                        // In persistent mode each received chunk is parsed on its
                                        // own, so a status frame split across two chunks is not
                                        // recognized.
                                        if (pOnEvaluateData(vReceive.vArray) == true)
                                        {
                                            Data.vStatusChanged = true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            });

                        // Binary mode is set once, right after creation.
                        vDevice._BinaryMode = true;
                    }

                    // The address is split each time so that a changed address is used on the next
                    // connect.
                    ls_PortAddrName = Data.vAddress.Split(':');
                    // The address is expected as "port:host", with the port first. A value without
                    // a colon throws and is reported as an Open error.
                    vDevice._Connect(ls_PortAddrName[1], Convert.ToInt32(ls_PortAddrName[0]), 2000, true);
                }
                catch (Exception vException)
                {
                    // Discarding the sender means the next attempt builds a new one with fresh
                    // handlers.
                    vDevice = null;
                    FireError(EnumError.Open, vException.Message);
                }
                // The result is checked again rather than assumed from the connect call.
                return pChkBarcoConn();
            }
            /// <summary>
            /// Disconnects and disposes the sender only when it is connected; a sender that exists
            /// but is not connected is kept for the next connect. The idle timer is cleared in
            /// every case.
            /// </summary>
            public void Close()
            {
                if (pChkBarcoConn() && vDevice != null)
                {
                    try
                    {
                        vDevice._Disconnect();
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        vDevice.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    vDevice = null;
                }
                Data.swConnected.Reset();
            }
            /// <summary>
            /// Appends a write to the queue with no merging of repeated names, so two writes of the
            /// same name are sent in turn. An empty name is ignored.
            /// </summary>
            public void Write(string Param, string value)
            {
                S_CmdWrite vCmd;

                if (string.IsNullOrEmpty(Param))
                {
                    return;
                }

                vCmd = new S_CmdWrite();
                vCmd.Action = EnumAction.Action;
                vCmd.Cmd = Param;
                vCmd.Param = value;

                vCmdWrites.Add(vCmd);
            }
            /// <summary>
            /// One step per call. It picks the head write or a status poll, runs the close sequence
            /// if a transport error occurred, executes the command, then raises evStatus when the
            /// receive handler marked a change. All exceptions are swallowed so the timer keeps
            /// running.
            /// </summary>
            public void TimerExecute()
            {
                int vTimerProcessTimeout = 0;
                S_CmdWrite vCmd = new S_CmdWrite();
                bool vExecute = false;

                try
                {
                    // The idle-close threshold is 90% of the status interval. Example: 4000 ms
                    // gives 3600 ms, and zero or a negative value falls back to 2000 ms.
                    vTimerProcessTimeout = (int)(TimeoutStatus * 0.9);
                    // vTimerProcessTimeout is passed to pExecute as the idle time after which a
                    // per-command connection is closed.
                    if (vTimerProcessTimeout <= 0)
                    {
                        vTimerProcessTimeout = 2000;
                    }

                    // With no pending writes, a status poll happens only when TimeoutStatus is
                    // positive.
                    if (vCmdWrites.Count < 1)
                    {
                        // The poll command is built fresh on each tick and never queued.
                        if (TimeoutStatus > 0)
                        {
                            vCmd.Action = EnumAction.GetStatus;
                            vExecute = true;
                        }
                    }
                    else
                    {
                        try
                        {
                            // A copy of the head entry; changes to it are written back by pExecute
                            // through index 0.
                            vCmd = vCmdWrites[0];
                        }
                        catch (Exception)
                        {
                        }

                        // A command waiting for its reply is handled on every tick, without
                        // waiting for the write delay.
                        if (vCmd.Action == EnumAction.WaitResponse)
                        {
                            // This keeps the acknowledgement check running every tick, whether or
                            // not the pause has passed.
                            vExecute = true;
                        }
                        else if (Data.vWaitAfterWrite == 0 || !Data.swWaitAfterWrite.IsRunning || Data.swWaitAfterWrite.ElapsedMilliseconds >= Data.vWaitAfterWrite)
                        {
                            // Clearing the stopwatch lets pSend restart it when the frame goes
                            // out.
                            Data.swWaitAfterWrite.Reset();
                            vExecute = true;
                        }
                    }

                    if (vExecute)
                    {
                        // After a transport error, vCloseStage 1 drops the connection in
                        // persistent mode, and the following tick clears the stage.
                        switch (Data.vCloseStage)
                        {
                            // Stage 1 moves to 2 and disconnects, stage 2 moves back to 0, so the
                            // sequence takes two executing ticks and runs only when a command
                            // executes.
                            case 1:
                                if (AlwaysConnected)
                                {
                                    Data.vCloseStage = 2;
                                    try
                                    {
                                        if (vDevice != null)
                                        {
                                            vDevice._Disconnect();
                                        }
                                        Data.swWaitAfterWrite.Reset();
                                        // After the reset, a waiting command gets a fresh reply
                                        // wait measured from this disconnect; other commands keep
                                        // the stopwatch stopped, so they are not delayed.
                                        if (vCmd.Action == EnumAction.WaitResponse)
                                        {
                                            Data.swWaitAfterWrite.Restart();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                }
                                Data.vCloseStage = 0;
                                break;
                            case 2:
                                Data.vCloseStage = 0;
                                break;
                        }
                        // Runs in the same tick after the close stage has been handled.
                        pExecute(in vCmd, vTimerProcessTimeout);
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    // The flag is cleared before the event so a change marked during the handler
                    // is reported on a later tick.
                    if (Data.vStatusChanged)
                    {
                        Data.vStatusChanged = false;
                        evStatus?.Invoke(Data.vStatus);
                    }
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Executes one command step: a poll, sending a queued write, or checking a sent write
            /// for its acknowledgement.
            /// </summary>
            private void pExecute(in S_CmdWrite vCmd, int vTimeout)
            {
                bool vResult;
                bool vChanged;
                int vIndex;
                string vParam;
                S_CmdWrite vNext;

                switch (vCmd.Action)
                {
                    case EnumAction.GetStatus:
                        pGetStatus(vTimeout);
                        return;

                    case EnumAction.Action:
                        try
                        {
                            // pWrite returns false when the device is not connected, and throws
                            // when pBuildCommand cannot build the frame.
                            vResult = pWrite(in vCmd);
                        }
                        catch (Exception ex)
                        {
                            // A value that cannot be built into a frame leaves the queue, so later
                            // writes and status polls go on.
                            vCmdWrites.RemoveAt(0);
                            // The failure is reported as a Write error, which also counts as a
                            // change at the next status evaluation.
                            FireError(EnumError.Write, ex.Message);
                            return;
                        }
                        // In persistent mode the command moves to WaitResponse even if pWrite
                        // failed, so it is removed later by the time-out rather than retried.
                        if (vResult || AlwaysConnected)
                        {
                            // In per-command mode the idle timer starts at the send, and the
                            // connection is closed once it has been idle for the threshold.
                            if (!AlwaysConnected)
                            {
                                Data.swConnected.Restart();
                            }
                            // vCmd is a read-only reference, so a copy is changed and stored back
                            // as the new head.
                            vNext = vCmd;
                            vNext.Action = EnumAction.WaitResponse;
                            try
                            {
                                vCmdWrites[0] = vNext;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else if (!AlwaysConnected)
                        {
                            // Reconnect attempts in per-command mode happen at most once every
                            // 3000 ms.
                            if (!Data.swRetryOpen.IsRunning || Data.swRetryOpen.ElapsedMilliseconds >= 3000)
                            {
                                // The write stays queued as Action and is sent on a later tick
                                // once connected.
                                if (!pOpenBarcoConn())
                                {
                                    Data.swRetryOpen.Restart();
                                    return;
                                }
                                // A successful connect clears the retry timer so the next failure
                                // may retry at once.
                                Data.swRetryOpen.Reset();
                                return;
                            }
                        }
                        break;

                    // Decides when the head write is finished: on the acknowledgement frame or
                    // when the write pause runs out. Example: with vWaitAfterWrite 0 the time
                    // check passes on the first check, so no acknowledgement is waited for.
                    case EnumAction.WaitResponse:
                        vResult = false;
                        vChanged = false;
                        try
                        {
                            // A command is acknowledged when the reply starts with the six bytes
                            // 254,0,0,6,6,255 (checksum 0+0+6); any other reply is accepted only
                            // after the write wait has run out below.
                            if (Data.vResponse.Count >= 6 && Data.vResponse[0] == 254 && Data.vResponse[1] == 0 && Data.vResponse[5] == 255 && Data.vResponse[2] == 0 && Data.vResponse[3] == 6 && Data.vResponse[4] == 6)
                            {
                                // Only the first six bytes are checked, and anything after them is
                                // ignored.
                                vResult = true;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // The wait for a reply is measured from the send. If the stopwatch was not
                        // running, measuring starts here.
                        if (!Data.swWaitAfterWrite.IsRunning)
                        {
                            // The pause set at Open is the longest time a write waits for its
                            // acknowledgement.
                            Data.swWaitAfterWrite.Restart();
                        }
                        if (Data.swWaitAfterWrite.ElapsedMilliseconds >= Data.vWaitAfterWrite)
                        {
                            vResult = true;
                        }

                        // Writes are done without any retry; a missing acknowledgement only ends
                        // the wait.
                        if (vResult)
                        {
                            // The command leaves the queue only after an acknowledgement or a
                            // time-out, so writes go out strictly one at a time in order.
                            vCmdWrites.RemoveAt(0);

                            // Without a persistent connection no status frames are parsed, so the
                            // written value is recorded as the new status.
                            if (!AlwaysConnected)
                            {
                                // Example: writing 1 to a name not yet listed appends it and fires
                                // evStatus; writing 1 again to it changes nothing and fires no
                                // event. Names are compared case-sensitively.
                                try
                                {
                                    vParam = vCmd.Cmd;
                                    vIndex = Array.FindIndex(Data.vStatus, s => string.Compare(s.Param, vParam) == 0);
                                    if (vIndex < 0)
                                    {
                                        Array.Resize(ref Data.vStatus, Data.vStatus.Length + 1);
                                        Data.vStatus[Data.vStatus.Length - 1].Param = vCmd.Cmd;
                                        Data.vStatus[Data.vStatus.Length - 1].Value = vCmd.Param;
                                        vChanged = true;
                                    }
                                    else if (string.Compare(Data.vStatus[vIndex].Value, vCmd.Param) != 0)
                                    {
                                        Data.vStatus[vIndex].Value = vCmd.Param;
                                        vChanged = true;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            if (vChanged)
                            {
                                evStatus?.Invoke(Data.vStatus);
                            }

                            // Ending a write also ends any status read in progress and resets the
                            // poll interval, so the next poll may start at once.
                            vRead.vStage = EnumReadStage.Idle;
                            Data.swStatusTimeout.Reset();
                            Data.vResponse.Clear();

                            // In per-command mode the socket closes once the queue is empty and
                            // the connection has been idle for the threshold.
                            if (!AlwaysConnected && vCmdWrites.Count < 1 && Data.swConnected.ElapsedMilliseconds >= vTimeout)
                            {
                                // Close also resets swConnected, so the next command starts a new
                                // idle period.
                                Close();
                            }
                        }
                        break;
                }
            }
            /// <summary>
            /// Status poll step. In per-command mode, when a poll is due, it reconnects at most
            /// once every 3000 ms. The poll request is sent whenever no reconnect failed in this
            /// call, and the connection is closed afterwards if the read is idle and the idle time
            /// has passed.
            /// </summary>
            private void pGetStatus(int vTimeout)
            {
                bool vConnected = true;

                if (!AlwaysConnected)
                {
                    if (pCheckStatusTime())
                    {
                        if (!Data.swRetryOpen.IsRunning || Data.swRetryOpen.ElapsedMilliseconds >= 3000)
                        {
                            if (!pChkBarcoConn())
                            {
                                if (!pOpenBarcoConn())
                                {
                                    vConnected = false;
                                    Data.swRetryOpen.Restart();
                                }
                                else
                                {
                                    Data.swRetryOpen.Reset();
                                }
                            }
                        }
                    }
                }

                if (vConnected)
                {
                    // In persistent mode this runs on every tick without pCheckStatusTime.
                    pRequestStatus();

                    if (vRead.vStage == EnumReadStage.Idle)
                    {
                        // swConnected only runs after a send in per-command mode, so a connection
                        // opened for polling alone is not closed here by this check.
                        if (!AlwaysConnected && vCmdWrites.Count < 1 && Data.swConnected.ElapsedMilliseconds >= vTimeout)
                        {
                            Close();
                        }
                    }
                }
            }
            /// <summary>
            /// Sends the frame for a write when connected and reports only the connection check; a
            /// send failure is reported by pSend through evError.
            /// </summary>
            private bool pWrite(in S_CmdWrite vCmd)
            {
                bool vResult = false;
                if (pChkBarcoConn())
                {
                    vResult = true;
                    // The response buffer is cleared before the send, so the acknowledgement check
                    // sees only bytes received after this frame.
                    Data.vResponse.Clear();
                    byte[] vMessage = pBuildMessage(vCmd.Cmd, vCmd.Param);
                    pSend(vMessage, true);
                    Data.swRetryOpen.Reset();
                }
                return vResult;
            }
            /// <summary>
            /// True when a status poll may be sent now: the reader is idle and the interval has
            /// passed, or it is already in Request, and in both cases the write pause has run out.
            /// </summary>
            private bool pCheckStatusTime()
            {
                bool vReady = false;

                switch (vRead.vStage)
                {
                    case EnumReadStage.Idle:
                        // An idle reader may poll once TimeoutStatus has passed since the last
                        // status. A reader already in Request is always ready.
                        if (TimeoutStatus > 0 && !(Data.swStatusTimeout.IsRunning && Data.swStatusTimeout.ElapsedMilliseconds < TimeoutStatus))
                        {
                            vReady = true;
                        }
                        break;
                    case EnumReadStage.Request:
                        vReady = true;
                        break;
                }

                if (vReady)
                {
                    if (Data.vWaitAfterWrite == 0 || !Data.swWaitAfterWrite.IsRunning || Data.swWaitAfterWrite.ElapsedMilliseconds >= Data.vWaitAfterWrite)
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Raises evError and marks the error for the next pOnEvaluateData, which then reports
            /// a change even if values did not change.
            /// </summary>
            private void FireError(EnumError vType, string vDescription)
            {
                vErrorOccured = true;
                evError?.Invoke(vType, vDescription);
            }
            /// <summary>
            /// Parses one received chunk as a status frame and merges it into Data.vStatus,
            /// returning true on a change. Example: 254,0,103,64,x,255 passes the header scan at
            /// offset 0, takes the lamp case, and 64 AND 64 is non-zero, so the lamp entry becomes
            /// ON.
            /// </summary>
            private bool pOnEvaluateData(byte[] vArray)
            {
                int i;
                int j;
                int vRepeat;
                int vStart;
                string vValue;
                string vParam;
                bool vFound;
                bool vChanged;
                List<string> vMacros = new List<string>();

                // The header scan stops at the first 254,0 pair; a 254 not followed by 0 is passed
                // over.
                vFound = false;
                // Scans for the first 254,0 pair. Its command byte must be 33, 103 or 232,
                // otherwise the whole buffer is ignored.
                for (i = 0; i <= vArray.Length - 3 && !vFound; i++)
                {
                    if (vArray[i] == 254 && vArray[i + 1] == 0)
                    {
                        byte vCmd = vArray[i + 2];
                        if (vCmd == 33 || vCmd == 103 || vCmd == 232)
                        {
                            vFound = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // When no header was found, i ends past Length-3. When a header was found, the
                // loop increment also leaves i one past the header, so a header in the last three
                // bytes is rejected too.
                if (i > vArray.Length - 3)
                {
                    return false;
                }

                vChanged = false;
                vParam = string.Empty;
                vValue = string.Empty;
                // The value variables are reset so that a frame whose case does not match stores
                // empty strings.
                vFound = false;
                // This loop runs exactly once. vRepeat is always 0 inside it, so the vRepeat > 0
                // branches below never run.
                for (vRepeat = 0; vRepeat <= 0 && !vFound; vRepeat++)
                {
                    try
                    {
                        vMacros.Clear();
                        // The switch reads vArray[2], not the position where the header was found,
                        // so it assumes the frame starts at offset 0.
                        switch (vArray[2])
                        {
                            case 103:
                                if (vRepeat > 0)
                                {
                                    vFound = true;
                                }
                                else
                                {
                                    vParam = LampStatusName;
                                    // Bit 6 of byte 3 (mask 64) carries the lamp state.
                                    if (Convert.ToBoolean(vArray[3] & (byte)Math.Pow(2, 6)))
                                    {
                                        vValue = "ON";
                                    }
                                    else
                                    {
                                        vValue = "OFF";
                                    }
                                }
                                break;

                            // The douser value is byte 4 written in decimal, so byte 1 stores "1",
                            // the same form a DOUSER write stores.
                            case 33:
                                if (vRepeat > 0)
                                {
                                    vFound = true;
                                }
                                else
                                {
                                    vParam = DoUserStatusName;
                                    vValue = vArray[4].ToString();
                                }
                                break;

                            // Byte 3 equal to 5 marks a macro list frame; any other value is read
                            // as the current macro name.
                            case 232:
                                if (vRepeat > 0)
                                {
                                    vFound = true;
                                }
                                else if (vArray[3] == 5)
                                {
                                    vParam = MacroListStatusName;
                                    // Example: bytes 4 and 5 of 1 and 2, followed from offset 6 by
                                    // x,0,y,0, checksum and 255, give entries 1=x and 2=y joined
                                    // into one value, where x and y are the characters of those
                                    // bytes. An empty name is left out.
                                    vStart = 6;
                                    // Bytes 4 and 5 give the first and last macro number. Names
                                    // follow from offset 6, each ended by a 0 byte, and the last
                                    // two bytes are never read as name text.
                                    for (byte vMacro = vArray[4]; vMacro <= vArray[5]; vMacro++)
                                    {
                                        vValue = string.Empty;
                                        for (j = vStart; j <= vArray.Length - 3; j++)
                                        {
                                            if (vArray[j] == 0)
                                            {
                                                vFound = true;
                                                break;
                                            }
                                            // Each byte becomes one char by a direct cast, not
                                            // through Data.vEncoding.
                                            vValue += ((char)vArray[j]).ToString();
                                        }
                                        if (!string.IsNullOrEmpty(vValue))
                                        {
                                            vMacros.Add(vMacro.ToString() + "=" + vValue);
                                        }
                                        vStart = j + 1;
                                        if (vStart > vArray.Length - 3)
                                        {
                                            vFound = true;
                                            break;
                                        }
                                    }
                                    // The Barco macro list is joined with newlines, while the Sony
                                    // list uses character 30 as its separator.
                                    vValue = string.Join(Environment.NewLine, vMacros);
                                }
                                else
                                {
                                    vParam = MacroStatusName;
                                    vValue = string.Empty;
                                    // The current macro name is taken from byte 4 up to the
                                    // fourth-last byte, which leaves out the checksum and trailer.
                                    for (i = 4; i <= vArray.Length - 4; i++)
                                    {
                                        // The loop reuses i, which is set again before it is used
                                        // below.
                                        vValue += ((char)vArray[i]).ToString();
                                    }
                                }
                                break;
                        }

                        // Inserts or updates the entry for vParam. If no case matched, vParam is
                        // empty and an entry with an empty Param is stored.
                        i = Array.FindIndex(Data.vStatus, s => string.Compare(s.Param, vParam) == 0);
                        if (i < 0)
                        {
                            Array.Resize(ref Data.vStatus, Data.vStatus.Length + 1);
                            Data.vStatus[Data.vStatus.Length - 1].Param = vParam;
                            Data.vStatus[Data.vStatus.Length - 1].Value = vValue;
                            vChanged = true;
                        }
                        else if (string.Compare(Data.vStatus[i].Value, vValue) != 0)
                        {
                            Data.vStatus[i].Value = vValue;
                            vChanged = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The loop has ended; the list is cleared before return.
                vMacros.Clear();

                // A pending error also counts as a change, so the next status event still fires
                // after an error even when the values stayed the same.
                vChanged |= vErrorOccured;
                vErrorOccured = false;

                return vChanged;
            }
            /// <summary>
            /// Builds the full frame for a status name and value.
            /// </summary>
            private byte[] pBuildMessage(string vCmd, string vValue)
            {
                return pBuildMessage(pBuildCommand(vCmd, vValue));
            }
            /// <summary>
            /// Wraps a command body as 254, 0, body, checksum, 255. Example: DOUSER value 1 gives
            /// the body 34,66,0 and the checksum (0 + 34 + 66 + 0) % 256 = 100, so the frame is
            /// 254,0,34,66,0,100,255.
            /// </summary>
            private byte[] pBuildMessage(byte[] vCommand)
            {
                int vChecksum;
                List<byte> vMessage = new List<byte>();

                vMessage.Add(254);
                vMessage.Add(0);
                vMessage.AddRange(vCommand);

                vChecksum = 0;
                // The checksum sums every byte after the leading 254, including the 0 address
                // byte, modulo 256. Example: 254,0,118,26,1 gives (0+118+26+1) % 256 = 145.
                for (int i = 1; i <= vMessage.Count - 1; i++)
                {
                    vChecksum += vMessage[i];
                }
                vChecksum %= 256;

                vMessage.Add((byte)vChecksum);
                vMessage.Add(255);

                return vMessage.ToArray();
            }
            /// <summary>
            /// Builds the command body for a status name and value. The name is upper-cased before
            /// matching, while macro values are matched case-sensitively.
            /// </summary>
            private byte[] pBuildCommand(string vCmd, string vValue)
            {
                byte[] vResult;
                List<byte> vCustom;

                switch (vCmd.ToUpper())
                {
                    // Example: value 2 gives 35 - 2 = 33 as the first byte.
                    case DoUserStatusName:
                        // DOUSER values map by subtraction: "0" gives 35 and "1" gives 34. A
                        // non-numeric value throws FormatException here, and pExecute drops the
                        // write.
                        vResult = new byte[] { (byte)(35 - Convert.ToInt32(vValue)), 66, 0 };
                        break;

                    // The first two bytes are fixed and only the third carries the value.
                    case LampStatusName:
                        // LAMP sends the numeric value as one byte, so "1" becomes 1. A
                        // non-numeric value throws like DOUSER.
                        vResult = new byte[] { 118, 26, (byte)Convert.ToInt32(vValue) };
                        break;

                    case MacroStatusName:
                        switch (vValue)
                        {
                            case "FLAT":
                                // Each fixed entry starts with 232,129 and ends with 0, the same
                                // framing the default branch uses.
                                vResult = new byte[] { 232, 129, 70, 76, 65, 84, 0 };
                                break;
                            case "SCOPE":
                                vResult = new byte[] { 232, 129, 83, 67, 79, 80, 69, 0 };
                                break;
                            case "3D_FLAT":
                                vResult = new byte[] { 232, 129, 51, 68, 95, 70, 76, 65, 84, 0 };
                                break;
                            case "3D_SCOPE":
                                vResult = new byte[] { 232, 129, 51, 68, 95, 83, 67, 79, 80, 69, 0 };
                                break;
                            case "PRESHOW_FLAT":
                                vResult = new byte[] { 232, 129, 80, 82, 69, 83, 72, 79, 87, 95, 70, 76, 65, 84, 0 };
                                break;
                            case "EVENT":
                                vResult = new byte[] { 232, 129, 69, 86, 69, 78, 84, 0 };
                                break;
                            // Any macro name without a fixed table entry is sent as UTF-8 bytes
                            // after 232,129 and ended by a 0 byte.
                            default:
                                // Only FLAT, SCOPE, 3D_FLAT, 3D_SCOPE, PRESHOW_FLAT and EVENT hit
                                // the table, so a value such as flat in lower case goes through
                                // this branch.
                                vCustom = new List<byte>();
                                vCustom.AddRange(new byte[] { 232, 129 });
                                vCustom.AddRange(Encoding.UTF8.GetBytes(vValue));
                                vCustom.Add(0);
                                vResult = vCustom.ToArray();
                                break;
                        }
                        break;

                    // An unknown command builds an empty body, so the frame carries only header,
                    // checksum and 255.
                    default:
                        // Example: an empty body makes the frame 254,0,0,255, because the checksum
                        // of the single 0 byte is 0.
                        vResult = new byte[0];
                        break;
                }
                return vResult;
            }
            /// <summary>
            /// Sends a frame and returns whether the send call threw. With vReportError false a
            /// failure is not raised as an event.
            /// </summary>
            private bool pSend(byte[] vData, bool vReportError)
            {
                bool vResult;
                try
                {
                    // A local copy of vDevice is used so a concurrent Close setting the field to
                    // null cannot change the sender between the check and the call.
                    WelsaLio._TcpIp.CSend vSender = vDevice;
                    if (vSender != null)
                    {
                        vSender._Send(vData);
                    }
                    // The write-delay stopwatch restarts even when no device is present, so the
                    // next command still waits.
                    Data.swWaitAfterWrite.Restart();
                    vResult = true;
                }
                catch (Exception ex)
                {
                    if (vReportError)
                    {
                        FireError(EnumError.Write, ex.Message);
                    }
                    vResult = false;
                }
                return vResult;
            }
            /// <summary>
            /// Raises an Open error only in persistent mode; in per-command mode disconnects are
            /// expected between commands.
            /// </summary>
            private void _Send_evDisconnect(string vKey)
            {
                try
                {
                    if (AlwaysConnected == true)
                    {
                        FireError(EnumError.Open, "Disconnected from Device");
                    }
                }
                catch (Exception)
                {

                }
            }
            /// <summary>
            /// Maps sender errors to EnumError categories, reports them, and starts the close
            /// sequence. In per-command mode an Open error is reported only when SendStage is not
            /// already 0.
            /// </summary>
            private void _Send_evError(
                string vKey,
                WelsaLio._TcpIp.CSend.EnumSendError vError,
                string vDescription)
            {
                try
                {
                    switch (vError)
                    {
                        case WelsaLio._TcpIp.CSend.EnumSendError.Open:
                            {
                                if (AlwaysConnected != true)
                                {
                                    // In per-command mode, repeated open failures report only once
                                    // until a connect succeeds again.
                                    if (Data.SendStage != 0)
                                    {
                                        // SendStage is set to 0 below, so the next Open error is
                                        // silent until a connect event sets it to 1 again.
                                        FireError(EnumError.Open, vDescription);
                                    }

                                    Data.SendStage = 0;
                                }
                                else
                                {
                                    FireError(EnumError.Open, vDescription);
                                }
                            }
                            break;

                        case WelsaLio._TcpIp.CSend.EnumSendError.Write:
                            {
                                FireError(EnumError.Write, vDescription);
                                break;
                            }
                        case WelsaLio._TcpIp.CSend.EnumSendError.Read:
                            {
                                FireError(EnumError.Read, vDescription);
                                break;
                            }
                    }
                }
                catch (Exception)
                {

                }
                try
                {
                    // Any transport error starts the disconnect sequence on the next TimerExecute.
                    Data.vCloseStage = 1;
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Driver without a device. A write becomes a status value at once and evStatus fires when
        /// it changed; TimerExecute does nothing.
        /// </summary>
        private sealed class _Null : cInterface
        {
            /// <summary>
            /// Only Action is ever assigned by Write.
            /// </summary>
            private enum EnumAction
            {
                GetStatus = 0,
                Action = 1
            }
            private struct S_CmdWrite
            {
                public EnumAction Action;
                public string Cmd;
                public string Param;
            }
            /// <summary>
            /// Working state; vIConn is the open flag and vStatus holds the reported values.
            /// </summary>
            private struct S_DataInternal
            {
                public bool vIConn;
                public EnumType vType;
                public string vPort;
                public int vBaudRate;
                public long vWaitAfterWrite;
                public List<byte> vResponse;
                public List<S_CmdWrite> vCmdWrites;
                public bool vStatusChanged;
                public DateTime vLastWrite;
                public Stopwatch WaitAfterWrite;
                public S_Status[] vStatus;
            }

            private S_DataInternal Data;
            private bool vAlwaysConnected;
            private long vTimeoutStatus;

            /// <summary>
            /// vIConn starts false, so IsOpen is false and writes are dropped until Open.
            /// </summary>
            public _Null(EnumType vType)
            {
                Data.vLastWrite = DateTime.UtcNow.AddHours(-1);
                Data.vResponse = new List<byte>();
                Data.vType = vType;
                Data.WaitAfterWrite = new Stopwatch();
                Data.vCmdWrites = new List<S_CmdWrite>();
                Data.vStatus = new S_Status[0];
            }

            public event _evProcStatusEventHandler evStatus;
            public event _evProcErrorEventHandler evError;
            public event _evLogsEventHandler evLogs;
            public event _evProcPlayEventHandler evPlay;

            /// <summary>
            /// Finalizer that marks the driver closed and drops its lists and stopwatch.
            /// </summary>
            ~_Null()
            {
                Close();

                try
                {
                    if (Data.vCmdWrites != null)
                    {
                        Data.vCmdWrites.Clear();
                        Data.vCmdWrites = null;
                    }
                }
                catch (Exception)
                {
                }

                Data.vResponse.Clear();
                Data.vResponse = null;
                Data.vStatus = null;
                Data.WaitAfterWrite.Reset();
                Data.WaitAfterWrite = null;
            }

            public bool AlwaysConnected
            {
                get
                {
                    return vAlwaysConnected;
                }
                set
                {
                    vAlwaysConnected = value;
                }
            }
            public long TimeoutStatus
            {
                get
                {
                    return vTimeoutStatus;
                }
                set
                {
                    vTimeoutStatus = value;
                }
            }
            /// <summary>
            /// Reflects only the flag set by Open and cleared by Close.
            /// </summary>
            public bool IsOpen()
            {
                return Data.vIConn;
            }
            /// <summary>
            /// Stores the settings and marks the driver open; it always returns true.
            /// </summary>
            public bool Open(string vPort, int vBaudRate, long WaitAfterWrite)
            {
                Data.vWaitAfterWrite = WaitAfterWrite;
                Data.vBaudRate = vBaudRate;
                Data.vPort = vPort;

                if (!IsOpen())
                {
                    Data.vIConn = true;
                }

                return IsOpen();
            }
            /// <summary>
            /// Clears the open flag, so later writes are dropped until the next Open.
            /// </summary>
            public void Close()
            {
                if (IsOpen())
                {
                    Data.vIConn = false;
                }
            }
            /// <summary>
            /// Applies a write at once through pSetStatus when the name is non-empty; nothing is
            /// queued.
            /// </summary>
            public void Write(string Param, string value)
            {
                bool vApply = false;
                S_CmdWrite vAction = new S_CmdWrite();

                if (String.IsNullOrEmpty(Param) == false)
                {
                    vApply = true;
                }

                if (vApply == true)
                {
                    vAction.Action = EnumAction.Action;
                    vAction.Cmd = Param;

                    vAction.Param = value;
                    pSetStatus(vAction);
                }
            }
            /// <summary>
            /// Inserts or updates the value for the name and fires evStatus only on a change.
            /// Example: writing 1 to a new name appends it and fires; writing 1 again fires
            /// nothing. It does nothing while closed.
            /// </summary>
            private void pSetStatus(S_CmdWrite vAction)
            {
                int vIndex;
                bool vChanged = false;

                if (IsOpen())
                {
                    try
                    {
                        // Names are compared case-sensitively, so LAMP and lamp become separate
                        // entries.
                        vIndex = Array.FindIndex(Data.vStatus, s => string.Compare(s.Param, vAction.Cmd) == 0);
                        if (vIndex < 0)
                        {
                            Array.Resize(ref Data.vStatus, Data.vStatus.Length + 1);
                            Data.vStatus[Data.vStatus.Length - 1].Param = vAction.Cmd;
                            Data.vStatus[Data.vStatus.Length - 1].Value = vAction.Param;
                            vChanged = true;
                        }
                        else if (string.Compare(Data.vStatus[vIndex].Value, vAction.Param) != 0)
                        {
                            Data.vStatus[vIndex].Value = vAction.Param;
                            vChanged = true;
                        }

                        if (vChanged)
                        {
                            evStatus?.Invoke(Data.vStatus);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            /// <summary>
            /// Empty because Write applies values at once and there is nothing to poll.
            /// </summary>
            public void TimerExecute()
            {
            }
        }
    }
}
