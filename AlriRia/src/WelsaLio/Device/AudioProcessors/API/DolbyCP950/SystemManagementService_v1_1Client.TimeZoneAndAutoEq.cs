/*
 * Wraps remote system-management operations (time zone, automatic EQ mode, Dolby Atmos state,
 * device alarms) behind a WCF ClientBase proxy, offering for each a blocking call, a Begin/End
 * pair and an event-based Async call. The public methods take a bare request and place it inside a
 * wrapper object. They then cast this to the service interface to reach an explicit implementation
 * that forwards to base.Channel, and pull the bare response back out of the returned wrapper. The
 * event-based path hands cached Begin, End and completion delegates to ClientBase.InvokeAsync,
 * which starts the Begin adapter, runs the End adapter when the channel finishes, and then invokes
 * the completion method that raises the operation's Completed event. Those cached delegates are
 * instance fields shared by every Async call of the same operation on this client.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    using System.ServiceModel;
    
    
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        
        /// <summary>
        /// Event-based form of the alarm query. Each of the three delegates is created only when
        /// its field is still null and is reused afterwards, so later calls allocate just the
        /// one-element argument array. InvokeAsync hands that array to OnBegingetDeviceAlarms and
        /// carries userState through to the completion callback, so a caller can tell overlapping
        /// calls apart.
        /// </summary>
        public void getDeviceAlarmsAsync(getDeviceAlarmsRequest getDeviceAlarmsRequest, object userState) {
            if ((this.onBegingetDeviceAlarmsDelegate == null)) {
                this.onBegingetDeviceAlarmsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetDeviceAlarms);
            }
            if ((this.onEndgetDeviceAlarmsDelegate == null)) {
                this.onEndgetDeviceAlarmsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetDeviceAlarms);
            }
            if ((this.ongetDeviceAlarmsCompletedDelegate == null)) {
                this.ongetDeviceAlarmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetDeviceAlarmsCompleted);
            }
            base.InvokeAsync(this.onBegingetDeviceAlarmsDelegate, new object[] {
                        getDeviceAlarmsRequest}, this.onEndgetDeviceAlarmsDelegate, this.ongetDeviceAlarmsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member, reachable only through a SystemManagementService_v1_1
        /// reference. It sends the wrapper type straight through the channel proxy that ClientBase
        /// builds for this client's endpoint. EditorBrowsable Advanced keeps it out of default
        /// IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeZoneResponse1 SystemManagementService_v1_1.getTimeZone(getTimeZoneRequest1 request) {
            return base.Channel.getTimeZone(request);
        }
        
        /// <summary>
        /// Blocks until the service replies. Example: a caller passes a getTimeZoneRequest r, which
        /// is stored in a new getTimeZoneRequest1 and sent through the explicit member. The reply's
        /// getTimeZoneResponse field is what the caller receives, so callers never handle the
        /// wrapper types.
        /// </summary>
        public getTimeZoneResponse getTimeZone(getTimeZoneRequest getTimeZoneRequest) {
            getTimeZoneRequest1 inValue = new getTimeZoneRequest1();
            inValue.getTimeZoneRequest = getTimeZoneRequest;
            // The cast is what selects the explicit member taking getTimeZoneRequest1. Without it,
            // this.getTimeZone sees only the public overload, which takes the bare request type
            // and would not bind to the channel-forwarding member.
            getTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).getTimeZone(inValue);
            return retVal.getTimeZoneResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetTimeZone(getTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetTimeZone(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetTimeZone(getTimeZoneRequest getTimeZoneRequest, System.AsyncCallback callback, object asyncState) {
            getTimeZoneRequest1 inValue = new getTimeZoneRequest1();
            inValue.getTimeZoneRequest = getTimeZoneRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetTimeZone(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeZoneResponse1 SystemManagementService_v1_1.EndgetTimeZone(System.IAsyncResult result) {
            return base.Channel.EndgetTimeZone(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getTimeZoneResponse EndgetTimeZone(System.IAsyncResult result) {
            getTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetTimeZone(result);
            return retVal.getTimeZoneResponse;
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape that InvokeAsync needs. It reads the
        /// request from slot 0 of the array built by getTimeZoneAsync, so that array's order and
        /// element type must stay in step with this cast.
        /// </summary>
        private System.IAsyncResult OnBegingetTimeZone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getTimeZoneRequest inValue = ((getTimeZoneRequest)(inValues[0]));
            return this.BegingetTimeZone(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter with the EndOperationDelegate shape. It packs the single reply into a
        /// one-element array, which InvokeAsync later exposes as Results, so Results[0] holds the
        /// getTimeZoneResponse.
        /// </summary>
        private object[] OnEndgetTimeZone(System.IAsyncResult result) {
            getTimeZoneResponse retVal = this.EndgetTimeZone(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync runs after the End adapter. Its state is the
        /// InvokeAsyncCompletedEventArgs holding Results, Error, Cancelled and UserState. If
        /// nothing is subscribed to getTimeZoneCompleted, the reply and any error are dropped
        /// silently.
        /// </summary>
        private void OngetTimeZoneCompleted(object state) {
            if ((this.getTimeZoneCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Copies all four values into the operation's own event args, so subscribers
                // receive them with this client as sender.
                this.getTimeZoneCompleted(this, new getTimeZoneCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shortcut for callers that do not need to correlate calls; it passes null as userState.
        /// </summary>
        public void getTimeZoneAsync(getTimeZoneRequest getTimeZoneRequest) {
            this.getTimeZoneAsync(getTimeZoneRequest, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome, including any fault, arrives only through
        /// getTimeZoneCompleted.
        /// </summary>
        public void getTimeZoneAsync(getTimeZoneRequest getTimeZoneRequest, object userState) {
            if ((this.onBegingetTimeZoneDelegate == null)) {
                this.onBegingetTimeZoneDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetTimeZone);
            }
            if ((this.onEndgetTimeZoneDelegate == null)) {
                this.onEndgetTimeZoneDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetTimeZone);
            }
            if ((this.ongetTimeZoneCompletedDelegate == null)) {
                this.ongetTimeZoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetTimeZoneCompleted);
            }
            // InvokeAsync runs OnBegingetTimeZone with the array, then OnEndgetTimeZone when the
            // channel completes. It then posts OngetTimeZoneCompleted through the AsyncOperation
            // that ClientBase creates for the call, which uses the caller's synchronization
            // context where one exists.
            base.InvokeAsync(this.onBegingetTimeZoneDelegate, new object[] {
                        getTimeZoneRequest}, this.onEndgetTimeZoneDelegate, this.ongetTimeZoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTimeZoneResponse1 SystemManagementService_v1_1.setTimeZone(setTimeZoneRequest1 request) {
            return base.Channel.setTimeZone(request);
        }
        
        /// <summary>
        /// Same wrapping as getTimeZone, applied to the write operation. The caller's
        /// setTimeZoneRequest goes out unchanged inside setTimeZoneRequest1, and whatever
        /// setTimeZoneResponse the service returns is passed back. This method performs no checks
        /// of its own on the request.
        /// </summary>
        public setTimeZoneResponse setTimeZone(setTimeZoneRequest setTimeZoneRequest) {
            setTimeZoneRequest1 inValue = new setTimeZoneRequest1();
            inValue.setTimeZoneRequest = setTimeZoneRequest;
            setTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).setTimeZone(inValue);
            return retVal.setTimeZoneResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetTimeZone(setTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel's Begin operation; callback and asyncState pass through
            // untouched.
            return base.Channel.BeginsetTimeZone(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetTimeZone(setTimeZoneRequest setTimeZoneRequest, System.AsyncCallback callback, object asyncState) {
            setTimeZoneRequest1 inValue = new setTimeZoneRequest1();
            inValue.setTimeZoneRequest = setTimeZoneRequest;
            // Routed through the interface cast so that the call lands on the explicit member that
            // talks to base.Channel, not on this overload again.
            return ((SystemManagementService_v1_1)(this)).BeginsetTimeZone(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTimeZoneResponse1 SystemManagementService_v1_1.EndsetTimeZone(System.IAsyncResult result) {
            return base.Channel.EndsetTimeZone(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setTimeZoneResponse EndsetTimeZone(System.IAsyncResult result) {
            // Must receive the IAsyncResult produced by BeginsetTimeZone on this client. The
            // unwrapped setTimeZoneResponse is returned to the caller.
            setTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetTimeZone(result);
            return retVal.setTimeZoneResponse;
        }
        
        private System.IAsyncResult OnBeginsetTimeZone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A request of any other type in slot 0 would make this cast throw
            // InvalidCastException. A null request from setTimeZoneAsync passes the cast and is
            // sent as null.
            setTimeZoneRequest inValue = ((setTimeZoneRequest)(inValues[0]));
            return this.BeginsetTimeZone(inValue, callback, asyncState);
        }
        
        private object[] OnEndsetTimeZone(System.IAsyncResult result) {
            // The one-element array is what setTimeZoneCompletedEventArgs1 later receives as its
            // results.
            setTimeZoneResponse retVal = this.EndsetTimeZone(result);
            return new object[] {
                    retVal};
        }
        
        private void OnsetTimeZoneCompleted(object state) {
            if ((this.setTimeZoneCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Only subscribers present when the call completes are notified; a handler
                // attached afterwards never sees this result.
                this.setTimeZoneCompleted(this, new setTimeZoneCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void setTimeZoneAsync(setTimeZoneRequest setTimeZoneRequest) {
            this.setTimeZoneAsync(setTimeZoneRequest, null);
        }
        
        /// <summary>
        /// Example: two calls made with userState "A" and "B" both raise setTimeZoneCompleted. Each
        /// raise carries its own UserState, which is the only way to tell which call finished,
        /// because the delegates here are shared by both calls.
        /// </summary>
        public void setTimeZoneAsync(setTimeZoneRequest setTimeZoneRequest, object userState) {
            if ((this.onBeginsetTimeZoneDelegate == null)) {
                this.onBeginsetTimeZoneDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetTimeZone);
            }
            if ((this.onEndsetTimeZoneDelegate == null)) {
                this.onEndsetTimeZoneDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetTimeZone);
            }
            if ((this.onsetTimeZoneCompletedDelegate == null)) {
                this.onsetTimeZoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetTimeZoneCompleted);
            }
            // The request becomes element 0, matching the index that OnBeginsetTimeZone reads.
            base.InvokeAsync(this.onBeginsetTimeZoneDelegate, new object[] {
                        setTimeZoneRequest}, this.onEndsetTimeZoneDelegate, this.onsetTimeZoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAutoEqModeEnabledResponse1 SystemManagementService_v1_1.isAutoEqModeEnabled(isAutoEqModeEnabledRequest1 request) {
            return base.Channel.isAutoEqModeEnabled(request);
        }
        
        /// <summary>
        /// Queries the automatic EQ mode state. The flag itself lives inside
        /// isAutoEqModeEnabledResponse and is returned without being inspected here.
        /// </summary>
        public isAutoEqModeEnabledResponse isAutoEqModeEnabled(isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest) {
            isAutoEqModeEnabledRequest1 inValue = new isAutoEqModeEnabledRequest1();
            inValue.isAutoEqModeEnabledRequest = isAutoEqModeEnabledRequest;
            isAutoEqModeEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isAutoEqModeEnabled(inValue);
            return retVal.isAutoEqModeEnabledResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisAutoEqModeEnabled(isAutoEqModeEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            // Delegates to the channel with the wrapper; this is the only asynchronous path in
            // this class that reaches the service for this operation.
            return base.Channel.BeginisAutoEqModeEnabled(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisAutoEqModeEnabled(isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isAutoEqModeEnabledRequest1 inValue = new isAutoEqModeEnabledRequest1();
            inValue.isAutoEqModeEnabledRequest = isAutoEqModeEnabledRequest;
            // Both the Begin adapter and external APM callers pass through this wrapping step.
            return ((SystemManagementService_v1_1)(this)).BeginisAutoEqModeEnabled(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAutoEqModeEnabledResponse1 SystemManagementService_v1_1.EndisAutoEqModeEnabled(System.IAsyncResult result) {
            return base.Channel.EndisAutoEqModeEnabled(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isAutoEqModeEnabledResponse EndisAutoEqModeEnabled(System.IAsyncResult result) {
            isAutoEqModeEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisAutoEqModeEnabled(result);
            // Returns the response field of the wrapper to the caller.
            return retVal.isAutoEqModeEnabledResponse;
        }
        
        private System.IAsyncResult OnBeginisAutoEqModeEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the request from slot 0, which isAutoEqModeEnabledAsync fills.
            isAutoEqModeEnabledRequest inValue = ((isAutoEqModeEnabledRequest)(inValues[0]));
            return this.BeginisAutoEqModeEnabled(inValue, callback, asyncState);
        }
        
        private object[] OnEndisAutoEqModeEnabled(System.IAsyncResult result) {
            isAutoEqModeEnabledResponse retVal = this.EndisAutoEqModeEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Skips all work when isAutoEqModeEnabledCompleted has no subscribers.
        /// </summary>
        private void OnisAutoEqModeEnabledCompleted(object state) {
            if ((this.isAutoEqModeEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // e.Error is non-null when the service call failed. In that case Results may not
                // hold a response, so handlers should check Error first.
                this.isAutoEqModeEnabledCompleted(this, new isAutoEqModeEnabledCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void isAutoEqModeEnabledAsync(isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest) {
            this.isAutoEqModeEnabledAsync(isAutoEqModeEnabledRequest, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching and InvokeAsync hand-off as getTimeZoneAsync, but bound to
        /// this operation's own three fields and adapters.
        /// </summary>
        public void isAutoEqModeEnabledAsync(isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest, object userState) {
            if ((this.onBeginisAutoEqModeEnabledDelegate == null)) {
                this.onBeginisAutoEqModeEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginisAutoEqModeEnabled);
            }
            if ((this.onEndisAutoEqModeEnabledDelegate == null)) {
                this.onEndisAutoEqModeEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndisAutoEqModeEnabled);
            }
            if ((this.onisAutoEqModeEnabledCompletedDelegate == null)) {
                this.onisAutoEqModeEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisAutoEqModeEnabledCompleted);
            }
            base.InvokeAsync(this.onBeginisAutoEqModeEnabledDelegate, new object[] {
                        isAutoEqModeEnabledRequest}, this.onEndisAutoEqModeEnabledDelegate, this.onisAutoEqModeEnabledCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableAutoEqModeResponse1 SystemManagementService_v1_1.enableAutoEqMode(enableAutoEqModeRequest1 request) {
            return base.Channel.enableAutoEqMode(request);
        }
        
        /// <summary>
        /// Sends the request to switch on automatic EQ mode and returns the service's reply. Any
        /// failure surfaces as an exception from the channel rather than through the response.
        /// </summary>
        public enableAutoEqModeResponse enableAutoEqMode(enableAutoEqModeRequest enableAutoEqModeRequest) {
            enableAutoEqModeRequest1 inValue = new enableAutoEqModeRequest1();
            inValue.enableAutoEqModeRequest = enableAutoEqModeRequest;
            enableAutoEqModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).enableAutoEqMode(inValue);
            return retVal.enableAutoEqModeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginenableAutoEqMode(enableAutoEqModeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableAutoEqMode(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginenableAutoEqMode(enableAutoEqModeRequest enableAutoEqModeRequest, System.AsyncCallback callback, object asyncState) {
            enableAutoEqModeRequest1 inValue = new enableAutoEqModeRequest1();
            inValue.enableAutoEqModeRequest = enableAutoEqModeRequest;
            // Wraps the bare request so it matches the signature of the interface operation.
            return ((SystemManagementService_v1_1)(this)).BeginenableAutoEqMode(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableAutoEqModeResponse1 SystemManagementService_v1_1.EndenableAutoEqMode(System.IAsyncResult result) {
            return base.Channel.EndenableAutoEqMode(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public enableAutoEqModeResponse EndenableAutoEqMode(System.IAsyncResult result) {
            // Unwraps enableAutoEqModeResponse from the channel's reply wrapper.
            enableAutoEqModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndenableAutoEqMode(result);
            return retVal.enableAutoEqModeResponse;
        }
        
        private System.IAsyncResult OnBeginenableAutoEqMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Takes the request from slot 0 of the array built by enableAutoEqModeAsync.
            enableAutoEqModeRequest inValue = ((enableAutoEqModeRequest)(inValues[0]));
            return this.BeginenableAutoEqMode(inValue, callback, asyncState);
        }
        
        private object[] OnEndenableAutoEqMode(System.IAsyncResult result) {
            enableAutoEqModeResponse retVal = this.EndenableAutoEqMode(result);
            // Wraps the reply for InvokeAsync, which reports it as Results.
            return new object[] {
                    retVal};
        }
        
        private void OnenableAutoEqModeCompleted(object state) {
            if ((this.enableAutoEqModeCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Raised with enableAutoEqModeCompletedEventArgs1, built from Results, Error,
                // Cancelled and UserState.
                this.enableAutoEqModeCompleted(this, new enableAutoEqModeCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void enableAutoEqModeAsync(enableAutoEqModeRequest enableAutoEqModeRequest) {
            this.enableAutoEqModeAsync(enableAutoEqModeRequest, null);
        }
        
        /// <summary>
        /// Non-blocking form; the result arrives through enableAutoEqModeCompleted.
        /// </summary>
        public void enableAutoEqModeAsync(enableAutoEqModeRequest enableAutoEqModeRequest, object userState) {
            if ((this.onBeginenableAutoEqModeDelegate == null)) {
                this.onBeginenableAutoEqModeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginenableAutoEqMode);
            }
            if ((this.onEndenableAutoEqModeDelegate == null)) {
                this.onEndenableAutoEqModeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndenableAutoEqMode);
            }
            if ((this.onenableAutoEqModeCompletedDelegate == null)) {
                this.onenableAutoEqModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnenableAutoEqModeCompleted);
            }
            // Passes the cached Begin, End and completion delegates, with userState, to
            // InvokeAsync.
            base.InvokeAsync(this.onBeginenableAutoEqModeDelegate, new object[] {
                        enableAutoEqModeRequest}, this.onEndenableAutoEqModeDelegate, this.onenableAutoEqModeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isDolbyAtmosEnabledResponse1 SystemManagementService_v1_1.isDolbyAtmosEnabled(isDolbyAtmosEnabledRequest1 request) {
            // Explicit member that forwards the Dolby Atmos query wrapper to the channel.
            return base.Channel.isDolbyAtmosEnabled(request);
        }
        
        /// <summary>
        /// Blocking query of the Dolby Atmos state, using the same wrap, cast and unwrap steps as
        /// the other operations.
        /// </summary>
        public isDolbyAtmosEnabledResponse isDolbyAtmosEnabled(isDolbyAtmosEnabledRequest isDolbyAtmosEnabledRequest) {
            isDolbyAtmosEnabledRequest1 inValue = new isDolbyAtmosEnabledRequest1();
            inValue.isDolbyAtmosEnabledRequest = isDolbyAtmosEnabledRequest;
            isDolbyAtmosEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isDolbyAtmosEnabled(inValue);
            return retVal.isDolbyAtmosEnabledResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisDolbyAtmosEnabled(isDolbyAtmosEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisDolbyAtmosEnabled(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisDolbyAtmosEnabled(isDolbyAtmosEnabledRequest isDolbyAtmosEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isDolbyAtmosEnabledRequest1 inValue = new isDolbyAtmosEnabledRequest1();
            inValue.isDolbyAtmosEnabledRequest = isDolbyAtmosEnabledRequest;
            // The cast routes the wrapper to the explicit member above; the caller gets back the
            // channel's IAsyncResult.
            return ((SystemManagementService_v1_1)(this)).BeginisDolbyAtmosEnabled(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isDolbyAtmosEnabledResponse1 SystemManagementService_v1_1.EndisDolbyAtmosEnabled(System.IAsyncResult result) {
            return base.Channel.EndisDolbyAtmosEnabled(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isDolbyAtmosEnabledResponse EndisDolbyAtmosEnabled(System.IAsyncResult result) {
            isDolbyAtmosEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisDolbyAtmosEnabled(result);
            // Unwraps the reply from the channel's End result.
            return retVal.isDolbyAtmosEnabledResponse;
        }
        
        private System.IAsyncResult OnBeginisDolbyAtmosEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slot 0 holds the request that the Async overload placed there.
            isDolbyAtmosEnabledRequest inValue = ((isDolbyAtmosEnabledRequest)(inValues[0]));
            return this.BeginisDolbyAtmosEnabled(inValue, callback, asyncState);
        }
        
        private object[] OnEndisDolbyAtmosEnabled(System.IAsyncResult result) {
            isDolbyAtmosEnabledResponse retVal = this.EndisDolbyAtmosEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the other operations, this completion reports through the
        /// isDolbyAtmosEnabledHandler member and builds isDolbyAtmosEnabledCompletedEventArgs. Code
        /// that subscribes to the result must therefore attach to that member.
        /// </summary>
        private void OnisDolbyAtmosEnabledCompleted(object state) {
            if ((this.isDolbyAtmosEnabledHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.isDolbyAtmosEnabledHandler(this, new isDolbyAtmosEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload that takes a userState, with null, so completions from such
        /// calls cannot be told apart by UserState.
        /// </summary>
        public void isDolbyAtmosEnabledAsync(isDolbyAtmosEnabledRequest isDolbyAtmosEnabledRequest) {
            this.isDolbyAtmosEnabledAsync(isDolbyAtmosEnabledRequest, null);
        }
    }
}
