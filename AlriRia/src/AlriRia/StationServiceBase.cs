using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using StatusHandler = AudioStatusCallback;
using ErrorHandler = AudioErrorCallback;
using InformHandler = AudioLogCallback;

namespace AlriRia
{
    /// <summary>   A base class for station service control. </summary>
    ///
    /// <date>  2020/9/16. </date>
    internal abstract class AsyncServiceBase : IStationService
    {
        /// <summary>   Values that represent station service states. </summary>
        ///
        /// <date>  2020/9/16. </date>
        enum _EnumState 
        {
            /// <summary>   An enum constant representing the waiting option. </summary>
            eWaiting, 
            /// <summary>   An enum constant representing the request option. </summary>
            eRequest, 
            /// <summary>   An enum constant representing the cleanup option. </summary>
            eCleanup
        }

        #region Member Variables

        /// <summary>   Information describing the task. </summary>
        ///
        /// <date>  2020/9/16. </date>
        struct _Task 
        {
            /// <summary>   The state. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public _EnumState State;

            /// <summary>   Identifier for the check. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public int Check_id;
        }

        /// <summary>   Information describing the control. </summary>
        ///
        /// <date>  2020/9/16. </date>
        struct _Control 
        {
            /// <summary>   True to enable, false to disable. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public bool Enabled;

            /// <summary>   The server address. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public string Server;

            /// <summary>   True to enable, false to disable the warning. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public bool Warning;

            /// <summary>   Time since the connection was last used. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public System.Diagnostics.Stopwatch Idle;

            /// <summary>   Time since the last request was posted. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public System.Diagnostics.Stopwatch Post;

            /// <summary>   Time since the last pending task finished. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public System.Diagnostics.Stopwatch Pending;

            /// <summary>   The last reported results. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public List<AudioProcessor.S_Status> Results;

            /// <summary>   The post state. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public int Post_state;

            /// <summary>   Time since the last open attempt. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public System.Diagnostics.Stopwatch Open_retry;
        }

        /// <summary>   Information describing the command request. </summary>
        ///
        /// <date>  2020/9/16. </date>
        struct _CommandRequest 
        {
            /// <summary>   The request type. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public _RequestType Type; 
            
            /// <summary>   Name of the Method. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public string Method; 

            /// <summary>   The argument. </summary>
            ///
            /// <date>  2020/9/16. </date>
            public string Value;
        }

        /// <summary>   Values that represent request types. </summary>
        ///
        /// <date>  2020/9/16. </date>
        enum _RequestType
        {
            /// <summary>   An enum constant representing the inactive option. </summary>
            INACTIVE = 0, 
            /// <summary>   An enum constant representing the post option. </summary>
            POST = 1, 
            /// <summary>   An enum constant representing the complete option. </summary>
            COMPLETE = 2
        }

        /// <summary>   Timeout used for the binding. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private readonly TimeSpan _Delay_between_checks = new TimeSpan(0, 0, 30);

        /// <summary>   Minimum time in milliseconds between posted requests, zero for none. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private long _Post_time;

        /// <summary>   Duration of the new connection. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private readonly TimeSpan _New_connection_time;

        /// <summary>   The requested. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private List<_CommandRequest> _Requested = new List<_CommandRequest>();

        // Binding to be used for connection
        /// <summary>   The binding. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private BasicHttpBinding _Binding;

        /// <summary>   Time since the last new connection. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private System.Diagnostics.Stopwatch _Connection_timer = new System.Diagnostics.Stopwatch();

        // Countdown event to allow sending request to service to preceed processing
        // of the requests in the processor

        /// <summary>   The send event. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private CountdownEvent _Send_Event;

        // make sure the callback corresponds to the last request so that
        // any data received from a previous request will not cause a state change
        /// <summary>   Identifier for the fail safe. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private int _FailSafeID;

        // True if a request was sent or an error occurred since the last status report
        /// <summary>   True to disable, false to enable the failure. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private bool _Failure;
        
        /// <summary>   The on status. </summary>
        ///
        /// <date>  2020/11/20. </date>
        private StatusHandler _On_Status;
        /// <summary>   The on error. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private ErrorHandler _On_Error;
        /// <summary>   The on inform. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private InformHandler _On_Inform;

        /// <summary>   Information describing the task. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private _Task _Current_Task;

        /// <summary>   Information describing the control. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private _Control _Current;

        /// <summary>   True to new, false to new channel. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private bool _New_Channel;

        /// <summary>   The maximum pending task time in milliseconds. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private long _Max_pending_task_time;

        /// <summary>   States reported by the server. </summary>
        ///
        /// <date>  2020/9/16. </date>
        protected ConcurrentDictionary<string, AudioProcessor.S_Status> status = new ConcurrentDictionary<string, AudioProcessor.S_Status>();
        #endregion
        #region Abstract Methods

        /// <summary>   Opens the client to the given server. </summary>
        ///
        /// <param name="server">   The server. </param>
        /// <param name="binding">  The binding. </param>
        protected abstract void Connect(string server, BasicHttpBinding binding);

        /// <summary>   Query if the client is open. </summary>
        ///
        /// <returns>   True if open, false if not. </returns>
        protected abstract bool IsConnected();

        /// <summary>   Closes the client. </summary>
        protected abstract void Send_message_disconnect();

        /// <summary>   Sends a gain request. </summary>
        ///
        /// <param name="value">    The value. </param>
        protected abstract void SetGain(string value);

        /// <summary>   Sends a current macro request. </summary>
        ///
        /// <param name="value">    The value. </param>
        protected abstract void SetCurrentMacro(string value);

        /// <summary>   Sends a mute request. </summary>
        ///
        /// <param name="value">    The value. </param>
        protected abstract void SetMute(bool value);

        /// <summary>   Sends the gain status request. </summary>
        protected abstract void GetGain();

        /// <summary>   Sends the mute status request. </summary>
        protected abstract void GetMute();

        /// <summary>   Sends the current macro status request. </summary>
        protected abstract void GetCurrentMacro();

        /// <summary>   Sends the macro list request. </summary>
        protected abstract void LoadMacros();

        /// <summary>   Gets the supported commands. </summary>
        ///
        /// <returns>   The commands. </returns>
        public abstract IEnumerable<string> GetMacroNames();
        #endregion
        #region Public Methods

        /// <summary>   Initializes a new instance of the <see cref="AsyncServiceBase"/> class. </summary>
        ///
        /// <date>  2020/9/9. </date>
        public AsyncServiceBase()
        {
            // 30 s minus 10 s gives 20 s. A cleanup pass that has not received all four status
            // replies moves on once the connection timer passes 20000 ms, well before the 30 s
            // binding timeouts expire.
            _New_connection_time = _Delay_between_checks - new TimeSpan(0, 0, 10);
            
            _Current = new _Control();

            _Current.Idle = new System.Diagnostics.Stopwatch();
            _Current.Open_retry = new System.Diagnostics.Stopwatch();
            _Current.Post = new System.Diagnostics.Stopwatch();
            _Current.Enabled = true;
            _Current.Pending = new System.Diagnostics.Stopwatch();
            _Current.Results = new List<AudioProcessor.S_Status>();

            Initialize_binding();
        }

        /// <summary>   Event queue for all listeners interested in OnStatus events. </summary>
        ///
        /// <date>  2020/11/20. </date>
        ///
        /// <param name="value">    The value. </param>
        public event StatusHandler OnStatus
        {
            add
            {
                // The handler is combined without a lock. If another thread changed the field
                // between the read and the exchange, the loop retries with the newer list, so no
                // subscription is lost.
                StatusHandler PrevHandler;
                StatusHandler CurHandler = _On_Status;
                do
                {
                    PrevHandler = CurHandler;
                    StatusHandler NewHandler = (StatusHandler)Delegate.Combine(PrevHandler, value);
                    CurHandler = System.Threading.Interlocked.CompareExchange(ref _On_Status, NewHandler, PrevHandler);
                } while (CurHandler != PrevHandler);
            }
            remove
            {
                // This is the same retry loop as add, using Delegate.Remove. Removing a handler
                // that is not subscribed leaves the list unchanged.
                StatusHandler PrevHandler;
                StatusHandler CurHandler = _On_Status;
                do
                {
                    PrevHandler = CurHandler;
                    StatusHandler NewHandler = (StatusHandler)Delegate.Remove(PrevHandler, value);
                    CurHandler = System.Threading.Interlocked.CompareExchange(ref _On_Status, NewHandler, PrevHandler);
                } while (CurHandler != PrevHandler);
            }
        }

        /// <summary>   Event queue for all listeners interested in OnError events. </summary>
        ///
        /// <date>  2020/11/20. </date>
        ///
        /// <param name="value">    The value. </param>
        public event ErrorHandler OnError
        {
            add
            {
                ErrorHandler PrevHandler;
                ErrorHandler CurHandler = _On_Error;
                do
                {
                    PrevHandler = CurHandler;
                    ErrorHandler NewHandler = (ErrorHandler)Delegate.Combine(PrevHandler, value);
                    CurHandler = System.Threading.Interlocked.CompareExchange(ref _On_Error, NewHandler, PrevHandler);
                } while (CurHandler != PrevHandler);
            }
            remove
            {
                ErrorHandler PrevHandler;
                ErrorHandler CurHandler = _On_Error;
                do
                {
                    PrevHandler = CurHandler;
                    ErrorHandler NewHandler = (ErrorHandler)Delegate.Remove(PrevHandler, value);
                    CurHandler = System.Threading.Interlocked.CompareExchange(ref _On_Error, NewHandler, PrevHandler);
                } while (CurHandler != PrevHandler);
            }
        }

        /// <summary>   Event queue for all listeners interested in OnInform events. </summary>
        ///
        /// <date>  2020/11/20. </date>
        ///
        /// <param name="value">    The value. </param>
        public event InformHandler OnInform
        {
            add
            {
                InformHandler PrevHandler;
                InformHandler CurHandler = _On_Inform;
                do
                {
                    PrevHandler = CurHandler;
                    InformHandler NewHandler = (InformHandler)Delegate.Combine(PrevHandler, value);
                    CurHandler = System.Threading.Interlocked.CompareExchange(ref _On_Inform, NewHandler, PrevHandler);
                } while (CurHandler != PrevHandler);
            }
            remove
            {
                InformHandler PrevHandler;
                InformHandler CurHandler = _On_Inform;
                do
                {
                    PrevHandler = CurHandler;
                    InformHandler NewHandler = (InformHandler)Delegate.Remove(PrevHandler, value);
                    CurHandler = System.Threading.Interlocked.CompareExchange(ref _On_Inform, NewHandler, PrevHandler);
                } while (CurHandler != PrevHandler);
            }
        }

        /// <summary>   Gets or sets a value indicating whether a new channel is used. </summary>
        ///
        /// <date>  2020/9/16. </date>
        public bool New_channel
        {
            get => _New_Channel;
            set => _New_Channel = value;
        }

        /// <summary>   Gets or sets the maximum pending task time in milliseconds. </summary>
        ///
        /// <date>  2020/9/16. </date>
        public long Max_pending_task_time
        {
            get => _Max_pending_task_time;
            set => _Max_pending_task_time = value;
        }
        #endregion
        #region Internal Methods

        #region Create and Open clients

        /// <summary>   Opens the connection if it is not open yet. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <returns>   True if the connection is open, false if not. </returns>
        private bool Send_connection_request()
        {
            // A connection is attempted only when it is closed and a server is set. The result
            // reflects the client's actual state after the attempt, not whether Connect threw.
            if (!Check_stations_are_connected() && !String.IsNullOrEmpty(_Current.Server))
            {
                try
                {
                    Connect(_Current.Server, _Binding);
                }
                catch (Exception e)
                {
                    // Open failures are reported as errors instead of thrown, so callers only see
                    // the false return.
                    Send_Error(AudioProcessor.EnumError.ConnectionFailed, e.Message);
                }
            }
            return Check_stations_are_connected();
        }

        /// <summary>   Initialise the binding to use to connect to the station service. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private void Initialize_binding()
        {
            _Binding = new BasicHttpBinding();
            // All four binding timeouts use the same 30 s. A hung call is therefore abandoned by
            // the transport after the 20 s fail-safe has already moved on.
            _Binding.OpenTimeout = _Delay_between_checks;
            _Binding.CloseTimeout = _Delay_between_checks;
            _Binding.SendTimeout = _Delay_between_checks;
            _Binding.ReceiveTimeout = _Delay_between_checks;
        }

        /// <summary>   Check if the fail safe counter has expired. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private void Check_fail_safe()
        {
            try
            {
                if (Check_stations_are_connected())
                {
                    // Polling only starts once Max_pending_task_time is positive. Zero or less
                    // keeps the task waiting, and a stopped Pending clock counts as expired, so
                    // the first poll is immediate.
                    if (_Current_Task.State == _EnumState.eWaiting && Max_pending_task_time > 0)
                    {
                        if (!_Current.Pending.IsRunning || _Current.Pending.ElapsedMilliseconds >= Max_pending_task_time)
                            _Current_Task.State = _EnumState.eRequest;
                    }
                    if (_Current_Task.State == _EnumState.eRequest)
                    {
                        // The new round also respects the minimum spacing after a posted request.
                        // _Post_time 0 or a stopped Post clock lets it start at once.
                        if (_Post_time == 0 || !_Current.Post.IsRunning || _Current.Post.ElapsedMilliseconds >= _Post_time)
                        {
                            New_connection();
                            _Current_Task.State = _EnumState.eCleanup;
                        }
                    }
                    // Cleanup ends either when all four replies arrived or when 20 s have passed
                    // since New_connection restarted the timer.
                    if (_Current_Task.State == _EnumState.eCleanup &&
                        (_Send_Event.IsSet || _Connection_timer.ElapsedMilliseconds > _New_connection_time.TotalMilliseconds))
                    {
                        _Connection_timer.Reset();
                        // Bumping the id before counting closes the round. Replies that arrive
                        // after this point are ignored, so the count checked below cannot change
                        // under it.
                        Interlocked.Increment(ref _FailSafeID);
                        // CurrentCount starts at 4 and drops by one per accepted reply. Any value
                        // up to 3 means at least one reply arrived: with 1 of 4 replies the count
                        // is 3 and results are reported. A count of 4 means none arrived and an
                        // error is raised instead.
                        if (_Send_Event.CurrentCount <= 3)
                        {
                            if (Update_results())
                            {
                                // Listeners receive the failure flag as well, so they learn that a
                                // request was sent or an error occurred since the last report,
                                // even when no value changed.
                                _On_Status?.Invoke(_Current.Results.ToArray(), _Failure);
                                _Failure = false;
                            }
                            // The idle clock is restarted only when the connection is reused. The
                            // waiting-state check in Update_server_states closes it after 500 ms
                            // of idleness with an empty queue.
                            if (!New_channel)
                                _Current.Idle.Restart();
                            _Current_Task.State = _EnumState.eWaiting;
                            // Pending is restarted here, so the next poll waits a full
                            // Max_pending_task_time from the end of this round.
                            _Current.Pending.Restart();
                        }
                        else
                        {
                            _Current_Task.State = _EnumState.eWaiting;
                            // Post_state 1 makes the next Check_requests pass drop the channel
                            // when new channels are used.
                            _Current.Post_state = 1;
                            Send_Error(AudioProcessor.EnumError.StatusNotReceived, "No voting results received.");
                        }
                    }
                }
                else
                    if (_Current_Task.State != _EnumState.eWaiting)
                        _Current_Task.State = _EnumState.eWaiting;
            }
            catch(Exception)
            {
            }
        }

        /// <summary>   Check request list for outstanding requests. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="output">   [out] The output. </param>
        ///
        /// <returns>   False if no outstanding requests left. </returns>
        private bool Check_request_list(out _CommandRequest output)
        {
            bool OK = false;
            output = new _CommandRequest();
            // An empty queue yields an INACTIVE pseudo-request only when polling is enabled. With
            // Max_pending_task_time at 0 or less, the method returns false and Check_requests does
            // nothing.
            if (_Requested.Count == 0)
            {
                if (Max_pending_task_time > 0)
                {
                    output.Type = _RequestType.INACTIVE;
                    return true;
                }
            }
            if (_Requested.Count > 0)
            {
                output = _Requested[0];
                // A completed request is always handed back, so Check_requests can time its
                // removal. A POST waits until _Post_time ms have passed on the Post clock.
                if (output.Type == _RequestType.COMPLETE)
                    OK = true;
                else if (_Post_time == 0 || !_Current.Post.IsRunning || _Current.Post.ElapsedMilliseconds >= _Post_time)
                {
                    // Reset stops the Post clock. The COMPLETE branch restarts it, so the spacing
                    // is measured from completion, not from sending.
                    _Current.Post.Reset();
                    OK = true;
                }
            }
            return OK;
        }

        /// <summary>   Send an error. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="error">    The error. </param>
        /// <param name="msg">      The message. </param>
        private void Send_Error(AudioProcessor.EnumError error, string msg)
        {
            // The flag is set before listeners run, so the next status report carries the failure
            // even if a handler throws.
            _Failure = true;
            _On_Error?.Invoke(error, msg);
        }

        /// <summary>   Sends a request. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="input">    The data. </param>
        ///
        /// <returns>   True if request OK, false if not. </returns>
        private bool Send_request(in _CommandRequest input)
        {
            bool OK = false;
            if (Check_stations_are_connected())
            {
                OK = true;
                // Sending marks a failure so the next status report is sent even when no values
                // changed.
                _Failure = true;
                // Method names match case-insensitively. Any other name still returns true and is
                // completed without sending anything.
                if (String.Compare(input.Method, "MUTE", true) == 0)
                {
                    // Only the exact lowercase text "true" mutes. Any other value, including
                    // "True" or null, sends false.
                    SetMute(input.Value == "true");
                }
                else if (String.Compare(input.Method, "CURRENTMACRO", true) == 0)
                {
                    SetCurrentMacro(input.Value);
                }
                else if (String.Compare(input.Method, "GAIN", true) == 0)
                {
                    SetGain(input.Value);
                }
                // A successful send clears the reopen backoff so the next failure can retry at
                // once.
                _Current.Open_retry.Reset();
            }
            return OK;
        }

        /// <summary>   Create a new connection. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private void New_connection()
        {
            // The count of 4 matches the four status requests sent below. Each accepted reply
            // signals once, so IsSet means every reply of this round arrived.
            _Send_Event = new CountdownEvent(4);
            // A new round id makes late replies from the previous round fail the id check in the
            // callback, so they neither signal the new counter nor update states.
            Interlocked.Increment(ref _FailSafeID);

            // States are cleared before sending, so a value that no reply delivers in this round
            // is dropped from the results by Update_results.
            status.Clear();
            _Connection_timer.Restart();

            
            // start new connections
            LoadMacros();
            GetCurrentMacro();
            GetMute();
            GetGain();
        }

        /// <summary>   Asynchronous message requesting. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="request">  The function to request. </param>
        /// <param name="get">      The result of the request. </param>
        /// <param name="data">     The data. </param>
        protected void trySimpleRequestAsync<TReq, TRes>(Func<TReq, AsyncCallback, object, IAsyncResult> request, Func<IAsyncResult, TRes> get, TReq data)
        {
            request(data, ar =>
            {
                try
                {
                    get(ar);
                }
                catch (Exception e)
                {
                    _On_Inform?.Invoke("Caught exception: " + e.Message);
                }
            }, null);
        }

        /// <summary>   Asynchronous message requesting. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="request">  The function to request. </param>
        /// <param name="get">      The result of the request. </param>
        /// <param name="data">     The data. </param>
        /// <param name="function"> The function. </param>
        /// <param name="cb">       The callback function. </param>
        protected void tryRequestAsync<TReq, TRes>(Func<TReq, AsyncCallback, object, IAsyncResult> request, Func<IAsyncResult, TRes> get, TReq data, string function, Action<TRes, string> cb)
        {
            new RequestStateInfo<TRes>(function, get, cb);

            request(data, ar =>
            {
                // The state comes from the tuple passed at send time, so it holds the counter and
                // id of the round the request belonged to, not the current ones.
                var tag = (Tuple<CountdownEvent, int>)ar.AsyncState;
                TRes result = default(TRes);
                try
                {
                    result = get(ar);
                }
                catch (Exception e)
                {
                    if (String.IsNullOrEmpty(function))
                        _On_Inform?.Invoke("Caught exception: " + e.Message);
                    else
                        _On_Inform?.Invoke("Task: " + function+ " Caught exception: " + e.Message);
                }

                var event_ = tag.Item1;
                var id_ = tag.Item2;
                // A reply counts only if its round is still current. A failed get leaves the
                // result at its default, and a null result neither signals nor reaches the
                // callback.
                var done_ = id_ == _FailSafeID;
                if (done_ && result != null)
                {
                    event_.Signal();
                    cb.Invoke(result, function);
                }
            }, new Tuple<CountdownEvent, int>(_Send_Event, _FailSafeID));
        }
        #endregion
        #region Update states

        /// <summary>   Updates the results. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <returns>   True if it notifiable, false if not. </returns>
        private bool Update_results()
        {
            var notifiable = _Failure;
            try
            {
                foreach (var next in status)
                {
                    // Keys match case-sensitively. A new key or a changed value makes the result
                    // notifiable.
                    var index_ = _Current.Results.FindIndex(item => String.Compare(item.Param, next.Key) == 0);
                    if (index_ < 0)
                    {
                        _Current.Results.Add(new AudioProcessor.S_Status()
                        {
                            Param = next.Key,
                            Value = next.Value.Value
                        });
                        notifiable = true;
                    }
                    else
                    {
                        if (String.Compare(_Current.Results[index_].Value, next.Value.Value) != 0)
                        {
                            // The changed entry is assigned back to the list so that its new value
                            // is kept.
                            var item_ = _Current.Results[index_];
                            item_.Value = next.Value.Value;
                            _Current.Results[index_] = item_;
                            notifiable = true;
                        }
                    }
                }
                // The index advances only when nothing is removed, so the entry that shifts into a
                // freed slot is still checked.
                for (var index_ = 0; index_ < _Current.Results.Count;)
                {
                    if (!status.ContainsKey(_Current.Results[index_].Param))
                    {
                        _Current.Results.RemoveAt(index_);
                        notifiable = true;
                    }
                    else
                        index_++;
                }
            }
            catch (Exception)
            {
            }
            
            return notifiable;
        }
        #endregion

        /// <summary>   Query if the stations are connected. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <returns>   True if connected, false if not. </returns>
        public bool Check_stations_are_connected() => IsConnected();

        /// <summary>   Request collect. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="server">   The server. </param>
        /// <param name="interval"> The interval. </param>
        /// <param name="timer">    The timer. </param>
        ///
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool Request_collect(string server, int interval, long timer)
        {
            // Server names compare case-insensitively. A different server, including going from
            // none to one, first closes the old client.
            if (String.Compare(_Current.Server, server, true) != 0)
            {
                Send_disconnect_request();
                _Current.Server = server;
            }
            _Post_time = timer;
            // try restarting the connection if required
            
            return !New_channel || Send_connection_request();
        }

        /// <summary>   Update that the server states. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private void Update_server_states()
        {
            bool timerOK = true;
            if (!New_channel)
            {
                // Reopening is tried only when a poll round is due, and no more than once every
                // 3000 ms.
                if (Check_last_open_attempt())
                {
                    if (!_Current.Open_retry.IsRunning || _Current.Open_retry.ElapsedMilliseconds >= 3000)
                    {
                        if (Send_connection_request())
                            _Current.Open_retry.Reset();
                        else
                        {
                            // If the reopen failed, the fail-safe and idle checks are skipped for
                            // this pass.
                            timerOK = false;
                            _Current.Open_retry.Restart();
                        }
                    }
                }
            }
            if (timerOK)
            {
                Check_fail_safe();
                // Without new channels, an idle waiting connection with an empty queue is closed
                // after 500 ms.
                if (_Current_Task.State == _EnumState.eWaiting)
                    if (!New_channel && _Requested.Count < 1 && _Current.Idle.ElapsedMilliseconds >= 500)
                        Send_disconnect_request();
            }
        }


        /// <summary>   Check the last open request. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <returns>   True if expired or not used, false if not. </returns>
        private bool Check_last_open_attempt()
        {
            bool OK = false;
            switch (_Current_Task.State)
            {
                // This uses the same gates Check_fail_safe applies before starting a round, so a
                // connection is opened only when that round can start.
                case _EnumState.eWaiting:
                    if (Max_pending_task_time > 0 &&
                        (!_Current.Pending.IsRunning || _Current.Pending.ElapsedMilliseconds >= Max_pending_task_time))
                        OK = true;
                    break;
                case _EnumState.eRequest:
                    OK = true;
                    break;
                default:
                    break;
            }

            if (OK)
            {
                if (_Post_time == 0 || !_Current.Post.IsRunning || _Current.Post.ElapsedMilliseconds >= _Post_time)
                    return true;
            }
            return false;
        }

        /// <summary>   Ensure that the station device is running. </summary>
        ///
        /// <date>  2020/9/16. </date>
        public void Check_requests()
        {
            bool OK = Check_request_list(out _CommandRequest request);
            if (!OK)
                return;

            try
            {
                // The post state advances before the request is handled, so a disconnect requested
                // by a missed round happens ahead of the next send.
                Change_post_status(request);
                switch (request.Type)
                {
                    case _RequestType.INACTIVE:
                        Update_server_states();
                        break;
                    case _RequestType.POST:
                        OK = Send_request(request);
                        // With new channels a request is completed even if sending failed, because
                        // the connection is not kept open between requests.
                        if (OK || New_channel)
                        {
                            if (!New_channel)
                                _Current.Idle.Restart();
                            request.Type = _RequestType.COMPLETE;
                            try
                            {
                                _Requested[0] = request;
                            }
                            catch (Exception)
                            {

                            }
                        }
                        else
                        {
                            // A failed send leaves the request at the head of the queue and
                            // retries the connection no more than once every 3000 ms, so the
                            // request is resent on a later pass.
                            if (!New_channel && (!_Current.Open_retry.IsRunning || _Current.Open_retry.ElapsedMilliseconds >= 3000))
                            {
                                if (Send_connection_request())
                                    _Current.Open_retry.Reset();
                                else
                                    _Current.Open_retry.Restart();
                            }
                        }
                        break;
                    case _RequestType.COMPLETE:
                        bool next_request_ok = false;
                        // The first pass over a completed request starts the Post clock. With
                        // _Post_time 0 the request is removed on that same pass.
                        if (!_Current.Post.IsRunning)
                            _Current.Post.Restart();
                        if (_Current.Post.ElapsedMilliseconds >= _Post_time)
                            next_request_ok = true;
                        if (next_request_ok)
                        {
                            _Requested.RemoveAt(0);   // request completed so now remove it
                            _Current_Task.State = _EnumState.eWaiting;    // return to the waiting state
                            // A stopped Pending clock counts as expired, so a poll round may
                            // follow right after a command finishes.
                            _Current.Pending.Reset();
                            // A 3000 ms idle limit applies after a command, longer than the 500 ms
                            // used while merely waiting.
                            if (_Requested.Count < 1 && _Current.Idle.ElapsedMilliseconds >= 3000)
                                Send_disconnect_request();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>   Change the post status. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="input">    The data. </param>
        private void Change_post_status(in _CommandRequest input)
        {
            switch (_Current.Post_state)
            {
                // Post_state cycles 0, then 1 after a round with no replies, then 2 and back to 0.
                // A disconnect happens only on the step from 1 to 2 with new channels.
                case 0:
                    break;
                case 1:
                    if (New_channel)
                    {
                        _Current.Post_state = 2;
                        try
                        {
                            Send_message_disconnect();
                            _Current.Post.Reset();
                            // A completed request restarts the Post clock, so its removal delay
                            // counts from the disconnect.
                            if (input.Type == _RequestType.COMPLETE)
                                _Current.Post.Restart();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                        _Current.Post_state = 0;
                    break;
                case 2:
                    _Current.Post_state = 0;
                    break;
                default:
                    break;
            }
        }

        /// <summary>   Close the connection. </summary>
        ///
        /// <date>  2020/9/16. </date>
        public void Send_disconnect_request()
        {
            Send_message_disconnect();
            _Current.Idle.Reset();
        }

        /// <summary>   Queue a request for posting. </summary>
        ///
        /// <date>  2020/9/16. </date>
        ///
        /// <param name="method">   Name of the method. </param>
        /// <param name="value">    The argument. </param>
        public void Post_request(string method, string value)
        {
            // A null or empty method is ignored and never queued.
            _CommandRequest request = new _CommandRequest();
            if (!String.IsNullOrEmpty(method))
            {
                request.Type = _RequestType.POST;
                request.Method = method;
                request.Value = value;
                _Requested.Add(request);
            }
        }
        #endregion

        /// <summary>   Information describing a pending request. </summary>
        ///
        /// <date>  2020/9/16. </date>
        private sealed class RequestStateInfo<T>
        {
            private Func<IAsyncResult, T> _Get;
            private string _Function;
            private Action<T, string> _Callback;

            public RequestStateInfo(string function, Func<IAsyncResult, T> get, Action<T, string> callback)
            {
                _Function = function;
                _Get = get;
                _Callback = callback;
            }

            public void On_completed(IAsyncResult result)
            {
            }
        }
    }

    /// <summary>   The station service type that AsyncServiceBase names; nothing calls through it. </summary>
    internal interface IStationService
    {
    }
}
