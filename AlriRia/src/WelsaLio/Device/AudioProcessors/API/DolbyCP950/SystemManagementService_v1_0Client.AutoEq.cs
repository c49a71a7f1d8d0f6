/*
 * Sends system management requests to a remote service over a WCF channel: setting the time zone,
 * querying and enabling the auto EQ mode, performing a system upgrade, and starting an event-style
 * time zone read. setTimeZone, isAutoEqModeEnabled, enableAutoEqMode and performSystemUpgrade each
 * come in three call styles that all end at ClientBase.Channel: a blocking call, a Begin/End pair
 * and an event-style XxxAsync method. Public methods take the bare request, wrap it in the
 * matching ...Request1 message, and call the explicit interface member that passes the wrapper to
 * the channel; the ...Response1 reply is unwrapped before returning. The event-style path runs
 * through ClientBase.InvokeAsync, which calls the private OnBegin and OnEnd adapters with object
 * arrays and then delivers the outcome to the OnCompleted handler through a SendOrPostCallback.
 * The delegates for that path are built on first use and kept in instance fields that later calls
 * of the same operation reuse.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.ServiceModel;

    public partial class SystemManagementService_v1_0Client : System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>, WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0 {

        /// <summary>
        /// Starts a non-blocking call and returns at once; the outcome arrives later through
        /// OngetTimeZoneCompleted. Each null check builds its delegate only on the first call, so
        /// later calls reuse the cached instances instead of allocating new ones.
        /// </summary>
        public void getTimeZoneAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTimeZoneRequest getTimeZoneRequest, object userState) {
            if ((this.onBegingetTimeZoneDelegate == null)) {
                this.onBegingetTimeZoneDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBegingetTimeZone);
            }
            if ((this.onEndgetTimeZoneDelegate == null)) {
                this.onEndgetTimeZoneDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndgetTimeZone);
            }
            if ((this.ongetTimeZoneCompletedDelegate == null)) {
                this.ongetTimeZoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetTimeZoneCompleted);
            }
            // InvokeAsync receives the request as the only element of an object array, and the
            // begin adapter reads it back from index 0, so the packing here and the index there
            // must stay in step. userState is handed back in the completion arguments, which lets
            // a caller with several calls in flight tell them apart.
            base.InvokeAsync(onBegingetTimeZoneDelegate, new object[] {
                        getTimeZoneRequest}, this.onEndgetTimeZoneDelegate, this.ongetTimeZoneCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member, reachable only through a SystemManagementService_v1_0
        /// reference. It passes the wrapped message to the channel that ClientBase created and
        /// returns the wrapped reply untouched. EditorBrowsable Advanced hides it from the basic
        /// IntelliSense view.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.setTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1 request) {
            return base.Channel.setTimeZone(request);
        }

        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse setTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest setTimeZoneRequest) {
            // The channel contract works on the ...Request1 wrapper, not on the bare request, so
            // the caller's object is placed inside a new wrapper first.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1();
            inValue.setTimeZoneRequest = setTimeZoneRequest;
            // The interface cast routes this call to the explicit member above; without it the
            // setTimeZoneRequest1 argument matches no public overload and the call does not
            // compile.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).setTimeZone(inValue);
            // Only the inner response reaches the caller. If the channel call fails, it throws
            // before this line runs, so nothing is returned.
            return retVal.setTimeZoneResponse;
        }

        /// <summary>
        /// Starts the channel's asynchronous send and returns its IAsyncResult. callback runs when
        /// the reply is ready, and asyncState is carried through to it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.BeginsetTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetTimeZone(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest setTimeZoneRequest, System.AsyncCallback callback, object asyncState) {
            // The request is wrapped exactly as in the blocking setTimeZone, so both paths put the
            // same message on the wire.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1();
            inValue.setTimeZoneRequest = setTimeZoneRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).BeginsetTimeZone(inValue, callback, asyncState);
        }

        /// <summary>
        /// Takes the IAsyncResult from the matching BeginsetTimeZone. In WCF, a fault or
        /// communication error from the operation is thrown from this End call rather than from
        /// Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.EndsetTimeZone(System.IAsyncResult result) {
            return base.Channel.EndsetTimeZone(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse EndsetTimeZone(System.IAsyncResult result) {
            // Unwraps the reply for public callers. The IAsyncResult must come from
            // BeginsetTimeZone on this client; one from a different operation does not belong to
            // this End method.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).EndsetTimeZone(result);
            return retVal.setTimeZoneResponse;
        }
        
        /// <summary>
        /// Adapter that InvokeAsync calls with the array built in setTimeZoneAsync. It casts
        /// inValues[0] back to the request type and starts the call through the public Begin
        /// method.
        /// </summary>
        private System.IAsyncResult OnBeginsetTimeZone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest inValue = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest)(inValues[0]));
            return this.BeginsetTimeZone(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the single response into a one-element array, which InvokeAsync exposes as Results
        /// on the completion arguments. ClientBase catches an exception thrown by EndsetTimeZone
        /// here and reports it as Error on those arguments instead of letting it escape.
        /// </summary>
        private object[] OnEndsetTimeZone(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse retVal = this.EndsetTimeZone(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback, so the ClientBase completion arguments arrive typed only
        /// as object. When qj is null, nothing is raised and the outcome is dropped. Otherwise
        /// Results, Error, Cancelled and UserState go into a setTimeZoneCompletedEventArgs, passed
        /// with this client as sender.
        /// </summary>
        private void OnsetTimeZoneCompleted(object state) {
            if ((this.qj != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.qj(this, new WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Completions of concurrent calls
        /// started this way carry no state to tell them apart.
        /// </summary>
        public void setTimeZoneAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest setTimeZoneRequest) {
            this.setTimeZoneAsync(setTimeZoneRequest, null);
        }
        
        /// <summary>
        /// Builds and caches the three delegates on first use, then gives them to InvokeAsync and
        /// returns without waiting for the reply. The delegates are bound to this instance, so the
        /// cached fields stay valid for the client's lifetime.
        /// </summary>
        public void setTimeZoneAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest setTimeZoneRequest, object userState) {
            if ((this.onBeginsetTimeZoneDelegate == null)) {
                this.onBeginsetTimeZoneDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginsetTimeZone);
            }
            if ((this.onEndsetTimeZoneDelegate == null)) {
                this.onEndsetTimeZoneDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndsetTimeZone);
            }
            if ((this.onsetTimeZoneCompletedDelegate == null)) {
                this.onsetTimeZoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetTimeZoneCompleted);
            }
            // The InvokeAsync arguments are, in order: the begin adapter, its inputs, the end
            // adapter, the completion callback and the user state. ClientBase posts the completion
            // through the synchronization context that is current when this runs, so a call
            // started on a UI thread has its handler run on that thread.
            base.InvokeAsync(onBeginsetTimeZoneDelegate, new object[] {
                        setTimeZoneRequest}, this.onEndsetTimeZoneDelegate, this.onsetTimeZoneCompletedDelegate, userState);
        }

        /// <summary>
        /// Passes the wrapped query to the channel and returns the wrapped reply, just as the
        /// explicit setTimeZone member does for its message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.isAutoEqModeEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1 request) {
            return base.Channel.isAutoEqModeEnabled(request);
        }

        /// <summary>
        /// Blocking query: the calling thread waits on the channel until the reply arrives or the
        /// binding's send timeout expires, in which case WCF throws.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse isAutoEqModeEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1();
            inValue.isAutoEqModeEnabledRequest = isAutoEqModeEnabledRequest;
            // The interface cast selects the explicit member that accepts
            // isAutoEqModeEnabledRequest1; the public overload on this line's class takes only the
            // bare request.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).isAutoEqModeEnabled(inValue);
            // Returns only the inner response; the caller reads the query result from that object,
            // not from the wrapper.
            return retVal.isAutoEqModeEnabledResponse;
        }

        /// <summary>
        /// Forwards straight to the channel's asynchronous Begin and returns its IAsyncResult
        /// without touching the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.BeginisAutoEqModeEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisAutoEqModeEnabled(request, callback, asyncState);
        }

        /// <summary>
        /// Public Begin entry point: it wraps the bare request, then passes callback and asyncState
        /// through to the channel untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisAutoEqModeEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1();
            inValue.isAutoEqModeEnabledRequest = isAutoEqModeEnabledRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).BeginisAutoEqModeEnabled(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel call for the given IAsyncResult, blocking until the reply is ready
        /// if it has not yet arrived.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.EndisAutoEqModeEnabled(System.IAsyncResult result) {
            return base.Channel.EndisAutoEqModeEnabled(result);
        }

        /// <summary>
        /// Pairs with BeginisAutoEqModeEnabled. Callers of the APM style must call this once per
        /// Begin to collect the reply or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse EndisAutoEqModeEnabled(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).EndisAutoEqModeEnabled(result);
            return retVal.isAutoEqModeEnabledResponse;
        }
        
        /// <summary>
        /// Reads the request from slot 0 of the array that isAutoEqModeEnabledAsync packed. A value
        /// of another type in that slot makes the cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginisAutoEqModeEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest inValue = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest)(inValues[0]));
            return this.BeginisAutoEqModeEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array so that InvokeAsync can hand it on as Results.
        /// </summary>
        private object[] OnEndisAutoEqModeEnabled(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse retVal = this.EndisAutoEqModeEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises nothing when qk is null. Otherwise it builds
        /// isAutoEqModeEnabledCompletedEventArgs from the base completion arguments, keeping Error
        /// and Cancelled, so a handler must check Error before reading the result.
        /// </summary>
        private void OnisAutoEqModeEnabledCompleted(object state) {
            if ((this.qk != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.qk(this, new WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the query with a null userState and returns immediately.
        /// </summary>
        public void isAutoEqModeEnabledAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest) {
            this.isAutoEqModeEnabledAsync(isAutoEqModeEnabledRequest, null);
        }
        
        /// <summary>
        /// Same pattern as setTimeZoneAsync, with its own three cached delegate fields, so an
        /// isAutoEqModeEnabled call never triggers the setTimeZone handler.
        /// </summary>
        public void isAutoEqModeEnabledAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest, object userState) {
            if ((this.onBeginisAutoEqModeEnabledDelegate == null)) {
                this.onBeginisAutoEqModeEnabledDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginisAutoEqModeEnabled);
            }
            if ((this.onEndisAutoEqModeEnabledDelegate == null)) {
                this.onEndisAutoEqModeEnabledDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndisAutoEqModeEnabled);
            }
            if ((this.onisAutoEqModeEnabledCompletedDelegate == null)) {
                this.onisAutoEqModeEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisAutoEqModeEnabledCompleted);
            }
            // The request is packed as element 0 to match the index that
            // OnBeginisAutoEqModeEnabled reads.
            base.InvokeAsync(onBeginisAutoEqModeEnabledDelegate, new object[] {
                        isAutoEqModeEnabledRequest}, this.onEndisAutoEqModeEnabledDelegate, this.onisAutoEqModeEnabledCompletedDelegate, userState);
        }

        /// <summary>
        /// Passes the wrapped enable request to the channel and returns the wrapped reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.enableAutoEqMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1 request) {
            return base.Channel.enableAutoEqMode(request);
        }

        /// <summary>
        /// Blocking call that changes state on the remote service. The reply arrives only after the
        /// service has handled the request, or the call throws on a fault or timeout.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse enableAutoEqMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest enableAutoEqModeRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1();
            // Wraps the caller's request, since only the ...Request1 form is accepted by the
            // channel contract.
            inValue.enableAutoEqModeRequest = enableAutoEqModeRequest;
            // Goes through the interface cast to reach the explicit member that talks to the
            // channel.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).enableAutoEqMode(inValue);
            return retVal.enableAutoEqModeResponse;
        }

        /// <summary>
        /// Forwards to the channel's Begin without change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.BeginenableAutoEqMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableAutoEqMode(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the bare request before starting the channel's asynchronous send.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginenableAutoEqMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest enableAutoEqModeRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1();
            inValue.enableAutoEqModeRequest = enableAutoEqModeRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).BeginenableAutoEqMode(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the channel's wrapped reply for the given IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.EndenableAutoEqMode(System.IAsyncResult result) {
            return base.Channel.EndenableAutoEqMode(result);
        }

        /// <summary>
        /// Unwraps the reply. Errors from the service surface here, not in BeginenableAutoEqMode.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse EndenableAutoEqMode(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).EndenableAutoEqMode(result);
            return retVal.enableAutoEqModeResponse;
        }
        
        /// <summary>
        /// Unpacks element 0, the enable request placed there by enableAutoEqModeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginenableAutoEqMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest inValue = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest)(inValues[0]));
            return this.BeginenableAutoEqMode(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the reply into a one-element array for InvokeAsync. ClientBase captures an
        /// exception thrown here as Error on the completion arguments.
        /// </summary>
        private object[] OnEndenableAutoEqMode(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse retVal = this.EndenableAutoEqMode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises nothing when ql is null. Otherwise it passes the results, error, cancellation
        /// flag and user state on in an enableAutoEqModeCompletedEventArgs.
        /// </summary>
        private void OnenableAutoEqModeCompleted(object state) {
            if ((this.ql != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.ql(this, new WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the two-argument overload with a null userState.
        /// </summary>
        public void enableAutoEqModeAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest enableAutoEqModeRequest) {
            this.enableAutoEqModeAsync(enableAutoEqModeRequest, null);
        }
        
        /// <summary>
        /// Caches its delegates on first use, then starts the call through InvokeAsync without
        /// blocking.
        /// </summary>
        public void enableAutoEqModeAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest enableAutoEqModeRequest, object userState) {
            if ((this.onBeginenableAutoEqModeDelegate == null)) {
                this.onBeginenableAutoEqModeDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginenableAutoEqMode);
            }
            if ((this.onEndenableAutoEqModeDelegate == null)) {
                this.onEndenableAutoEqModeDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndenableAutoEqMode);
            }
            if ((this.onenableAutoEqModeCompletedDelegate == null)) {
                this.onenableAutoEqModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnenableAutoEqModeCompleted);
            }
            // Completion is posted through the context captured by InvokeAsync, so the handler may
            // run after this method and its caller have returned.
            base.InvokeAsync(onBeginenableAutoEqModeDelegate, new object[] {
                        enableAutoEqModeRequest}, this.onEndenableAutoEqModeDelegate, this.onenableAutoEqModeCompletedDelegate, userState);
        }

        /// <summary>
        /// Passes the wrapped upgrade request to the channel and returns the wrapped reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.performSystemUpgrade(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1 request) {
            return base.Channel.performSystemUpgrade(request);
        }

        /// <summary>
        /// Blocks until the service replies to the upgrade request; the binding's send timeout
        /// limits how long the calling thread can wait.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse performSystemUpgrade(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest performSystemUpgradeRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1();
            inValue.performSystemUpgradeRequest = performSystemUpgradeRequest;
            // The interface cast routes the wrapped request to the explicit channel-forwarding
            // member.
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).performSystemUpgrade(inValue);
            return retVal.performSystemUpgradeResponse;
        }

        /// <summary>
        /// Starts the channel's asynchronous send with the wrapped request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.BeginperformSystemUpgrade(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginperformSystemUpgrade(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the bare request and starts the send without blocking; the result is collected
        /// with EndperformSystemUpgrade.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginperformSystemUpgrade(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest performSystemUpgradeRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1();
            inValue.performSystemUpgradeRequest = performSystemUpgradeRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).BeginperformSystemUpgrade(inValue, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel call and returns the wrapper holding the service's reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0.EndperformSystemUpgrade(System.IAsyncResult result) {
            return base.Channel.EndperformSystemUpgrade(result);
        }

        /// <summary>
        /// Must get the IAsyncResult from BeginperformSystemUpgrade. It rethrows any fault or
        /// communication error, then returns the inner response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse EndperformSystemUpgrade(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0)(this)).EndperformSystemUpgrade(result);
            return retVal.performSystemUpgradeResponse;
        }
        
        /// <summary>
        /// Casts element 0 back to performSystemUpgradeRequest, matching how
        /// performSystemUpgradeAsync packs its argument.
        /// </summary>
        private System.IAsyncResult OnBeginperformSystemUpgrade(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest inValue = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest)(inValues[0]));
            return this.BeginperformSystemUpgrade(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reply as a one-element array, the shape InvokeAsync exposes as Results.
        /// </summary>
        private object[] OnEndperformSystemUpgrade(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse retVal = this.EndperformSystemUpgrade(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises nothing when qm is null. Otherwise it wraps the outcome in
        /// performSystemUpgradeCompletedEventArgs, with this client as sender.
        /// </summary>
        private void OnperformSystemUpgradeCompleted(object state) {
            if ((this.qm != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.qm(this, new WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the upgrade call with a null userState.
        /// </summary>
        public void performSystemUpgradeAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest performSystemUpgradeRequest) {
            this.performSystemUpgradeAsync(performSystemUpgradeRequest, null);
        }
        
        /// <summary>
        /// Lazily builds the begin, end and completion delegates for this operation, then starts
        /// the call and returns at once.
        /// </summary>
        public void performSystemUpgradeAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest performSystemUpgradeRequest, object userState) {
            if ((this.onBeginperformSystemUpgradeDelegate == null)) {
                this.onBeginperformSystemUpgradeDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginperformSystemUpgrade);
            }
            if ((this.onEndperformSystemUpgradeDelegate == null)) {
                this.onEndperformSystemUpgradeDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndperformSystemUpgrade);
            }
            if ((this.onperformSystemUpgradeCompletedDelegate == null)) {
                this.onperformSystemUpgradeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnperformSystemUpgradeCompleted);
            }
            // The request sits alone at index 0, the slot that OnBeginperformSystemUpgrade reads;
            // the result later reaches OnperformSystemUpgradeCompleted.
            base.InvokeAsync(onBeginperformSystemUpgradeDelegate, new object[] {
                        performSystemUpgradeRequest}, this.onEndperformSystemUpgradeDelegate, this.onperformSystemUpgradeCompletedDelegate, userState);
        }
    }
}
