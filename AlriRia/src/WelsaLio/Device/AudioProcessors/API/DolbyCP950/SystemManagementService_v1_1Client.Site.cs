/*
 * Lets callers invoke remote operations on the audio processor service with plain request objects,
 * while the WCF channel contract works with message wrapper types (the names ending in 1). Each
 * operation here has up to three forms: a blocking call, a Begin/End pair, and an event-style
 * Async method. Every path ends in an explicit interface member that hands the wrapper to
 * base.Channel; the public members only wrap the request and unwrap the response. The event-style
 * path passes delegates, created on first use, to ClientBase.InvokeAsync, which runs the Begin and
 * End steps and then calls the Completed method that raises the operation's handler.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    using System;
    
    
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        /// <summary>
        /// Returns at once instead of waiting for the reply. userState comes back unchanged in the
        /// completion args, so a caller with several calls in flight can tell them apart. The three
        /// delegates are created on the first call and kept in fields, so later calls on the same
        /// client reuse the same instances.
        /// </summary>
        public void isDolbyAtmosEnabledAsync(isDolbyAtmosEnabledRequest isDolbyAtmosEnabledRequest, object userState) {
            if ((this.onBeginisDolbyAtmosEnabledDelegate == null)) {
                this.onBeginisDolbyAtmosEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginisDolbyAtmosEnabled);
            }
            if ((this.onEndisDolbyAtmosEnabledDelegate == null)) {
                this.onEndisDolbyAtmosEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndisDolbyAtmosEnabled);
            }
            if ((this.onisDolbyAtmosEnabledCompletedDelegate == null)) {
                this.onisDolbyAtmosEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisDolbyAtmosEnabledCompleted);
            }
            // InvokeAsync runs the begin delegate with the one-element array and, when the channel
            // finishes, runs the end delegate. It then posts the completed delegate through the
            // synchronization context captured at this call, so the handler runs on the caller's
            // context, such as a UI thread, when one exists.
            base.InvokeAsync(this.onBeginisDolbyAtmosEnabledDelegate, new object[] {
                        isDolbyAtmosEnabledRequest}, this.onEndisDolbyAtmosEnabledDelegate, this.onisDolbyAtmosEnabledCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member, reachable only through a SystemManagementService_v1_1
        /// reference, which is why the public overloads cast this to the interface. It passes the
        /// wrapper message straight to the channel proxy, which makes the remote call and throws on
        /// communication or service faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSiteInfoResponse1 SystemManagementService_v1_1.getSiteInfo(getSiteInfoRequest1 request) {
            return base.Channel.getSiteInfo(request);
        }
        
        /// <summary>
        /// Blocking form. The plain request goes into a new getSiteInfoRequest1, the wrapper passes
        /// through the explicit member above, and only the inner getSiteInfoResponse is returned.
        /// The calling thread waits for the whole round trip.
        /// </summary>
        public getSiteInfoResponse getSiteInfo(getSiteInfoRequest getSiteInfoRequest) {
            getSiteInfoRequest1 inValue = new getSiteInfoRequest1();
            inValue.getSiteInfoRequest = getSiteInfoRequest;
            // The cast selects the explicit interface member. This public overload does not accept
            // the wrapper type, so without the cast the call would not compile.
            getSiteInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).getSiteInfo(inValue);
            return retVal.getSiteInfoResponse;
        }
        
        /// <summary>
        /// Passes the wrapper to the channel's own Begin method. callback and asyncState go through
        /// unchanged, so the channel calls callback when the reply arrives and exposes asyncState
        /// on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetSiteInfo(getSiteInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetSiteInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the pattern, for callers that manage IAsyncResult themselves. The returned
        /// result must later go to EndgetSiteInfo on this same client to obtain the response or the
        /// error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetSiteInfo(getSiteInfoRequest getSiteInfoRequest, System.AsyncCallback callback, object asyncState) {
            getSiteInfoRequest1 inValue = new getSiteInfoRequest1();
            inValue.getSiteInfoRequest = getSiteInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetSiteInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the operation tied to result has finished, then returns the wrapper. A
        /// fault raised by the call surfaces here, not at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSiteInfoResponse1 SystemManagementService_v1_1.EndgetSiteInfo(System.IAsyncResult result) {
            return base.Channel.EndgetSiteInfo(result);
        }
        
        /// <summary>
        /// Unwraps the response, so callers of the Begin/End pair never handle
        /// getSiteInfoResponse1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getSiteInfoResponse EndgetSiteInfo(System.IAsyncResult result) {
            getSiteInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetSiteInfo(result);
            return retVal.getSiteInfoResponse;
        }
        
        /// <summary>
        /// Begin step used by InvokeAsync. inValues is the array built in getSiteInfoAsync, so
        /// index 0 holds the caller's request; a null request passes through the cast unchanged.
        /// </summary>
        private System.IAsyncResult OnBegingetSiteInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getSiteInfoRequest inValue = ((getSiteInfoRequest)(inValues[0]));
            return this.BegingetSiteInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End step used by InvokeAsync. The response is placed in a one-element array, which
        /// InvokeAsync exposes as Results on the completion args. An exception thrown by
        /// EndgetSiteInfo is caught by InvokeAsync and reported as Error; it does not reach the
        /// caller.
        /// </summary>
        private object[] OnEndgetSiteInfo(System.IAsyncResult result) {
            getSiteInfoResponse retVal = this.EndgetSiteInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync. state is the InvokeAsyncCompletedEventArgs
        /// that InvokeAsync built, so the cast holds. When no handler is attached, the outcome,
        /// including any error, is not reported anywhere.
        /// </summary>
        private void OngetSiteInfoCompleted(object state) {
            if ((this.getSiteInfoHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args. On failure Results is null and Error holds the exception, so a handler has
                // to check Error before it reads the result.
                this.getSiteInfoHandler(this, new getSiteInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; the completion args then carry null as UserState.
        /// </summary>
        public void getSiteInfoAsync(getSiteInfoRequest getSiteInfoRequest) {
            this.getSiteInfoAsync(getSiteInfoRequest, null);
        }
        
        /// <summary>
        /// Event-style entry point that reports through getSiteInfoHandler. As a worked trace,
        /// getSiteInfoAsync(r) packs r into object[]{r}, and OnBegingetSiteInfo takes it back out.
        /// BegingetSiteInfo then wraps r and calls the channel. On reply, OnEndgetSiteInfo unwraps
        /// the response into object[]{resp}, and OngetSiteInfoCompleted passes that array on in the
        /// handler's args.
        /// </summary>
        public void getSiteInfoAsync(getSiteInfoRequest getSiteInfoRequest, object userState) {
            // The null checks make delegate creation happen once per client. Repeated calls
            // allocate no new delegates and reuse the cached fields.
            if ((this.onBegingetSiteInfoDelegate == null)) {
                this.onBegingetSiteInfoDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetSiteInfo);
            }
            if ((this.onEndgetSiteInfoDelegate == null)) {
                this.onEndgetSiteInfoDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetSiteInfo);
            }
            if ((this.ongetSiteInfoCompletedDelegate == null)) {
                this.ongetSiteInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetSiteInfoCompleted);
            }
            // Same InvokeAsync hand-off as the other Async methods; only the three delegates and
            // the request differ.
            base.InvokeAsync(this.onBegingetSiteInfoDelegate, new object[] {
                        getSiteInfoRequest}, this.onEndgetSiteInfoDelegate, this.ongetSiteInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit wink member. Like the other explicit members, it only passes the wrapper to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        winkResponse1 SystemManagementService_v1_1.wink(winkRequest1 request) {
            return base.Channel.wink(request);
        }
        
        /// <summary>
        /// Blocking wink: wraps winkRequest in winkRequest1, calls through the interface cast, and
        /// returns the inner winkResponse.
        /// </summary>
        public winkResponse wink(winkRequest winkRequest) {
            winkRequest1 inValue = new winkRequest1();
            inValue.winkRequest = winkRequest;
            winkResponse1 retVal = ((SystemManagementService_v1_1)(this)).wink(inValue);
            return retVal.winkResponse;
        }
        
        /// <summary>
        /// Channel-level Begin for wink; callback and asyncState pass through untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.Beginwink(winkRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginwink(request, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with Endwink; an IAsyncResult from this method has meaning only to Endwink on this
        /// client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginwink(winkRequest winkRequest, System.AsyncCallback callback, object asyncState) {
            winkRequest1 inValue = new winkRequest1();
            inValue.winkRequest = winkRequest;
            return ((SystemManagementService_v1_1)(this)).Beginwink(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call tied to result and rethrows any fault it raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        winkResponse1 SystemManagementService_v1_1.Endwink(System.IAsyncResult result) {
            return base.Channel.Endwink(result);
        }
        
        /// <summary>
        /// Returns only the inner winkResponse taken from the channel's wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public winkResponse Endwink(System.IAsyncResult result) {
            winkResponse1 retVal = ((SystemManagementService_v1_1)(this)).Endwink(result);
            return retVal.winkResponse;
        }
        
        /// <summary>
        /// inValues[0] is the winkRequest that winkAsync placed in the array.
        /// </summary>
        private System.IAsyncResult OnBeginwink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            winkRequest inValue = ((winkRequest)(inValues[0]));
            return this.Beginwink(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the single response into the array that becomes Results; an exception here becomes
        /// Error in the completion args.
        /// </summary>
        private object[] OnEndwink(System.IAsyncResult result) {
            winkResponse retVal = this.Endwink(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises winkHandler only when one is attached; state is the args object InvokeAsync gave
        /// the posted callback.
        /// </summary>
        private void OnwinkCompleted(object state) {
            if ((this.winkHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.winkHandler(this, new winkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void winkAsync(winkRequest winkRequest) {
            this.winkAsync(winkRequest, null);
        }
        
        /// <summary>
        /// Follows the same flow as getSiteInfoAsync, but with the wink delegates and winkHandler.
        /// </summary>
        public void winkAsync(winkRequest winkRequest, object userState) {
            if ((this.onBeginwinkDelegate == null)) {
                this.onBeginwinkDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginwink);
            }
            if ((this.onEndwinkDelegate == null)) {
                this.onEndwinkDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndwink);
            }
            if ((this.onwinkCompletedDelegate == null)) {
                this.onwinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnwinkCompleted);
            }
            base.InvokeAsync(this.onBeginwinkDelegate, new object[] {
                        winkRequest}, this.onEndwinkDelegate, this.onwinkCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member for the meter read; it forwards the wrapper to the channel, which
        /// carries out the remote call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMeterIndicatorValueResponse1 SystemManagementService_v1_1.getMeterIndicatorValue(getMeterIndicatorValueRequest1 request) {
            return base.Channel.getMeterIndicatorValue(request);
        }
        
        /// <summary>
        /// Blocking meter read. The calling thread waits for each reply, so calling this repeatedly
        /// on a UI thread stalls that thread once per round trip.
        /// </summary>
        public getMeterIndicatorValueResponse getMeterIndicatorValue(getMeterIndicatorValueRequest getMeterIndicatorValueRequest) {
            getMeterIndicatorValueRequest1 inValue = new getMeterIndicatorValueRequest1();
            inValue.getMeterIndicatorValueRequest = getMeterIndicatorValueRequest;
            getMeterIndicatorValueResponse1 retVal = ((SystemManagementService_v1_1)(this)).getMeterIndicatorValue(inValue);
            return retVal.getMeterIndicatorValueResponse;
        }
        
        /// <summary>
        /// Channel-level Begin for the meter read; callback and asyncState pass through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetMeterIndicatorValue(getMeterIndicatorValueRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetMeterIndicatorValue(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the plain request before the Begin call. The returned IAsyncResult must go to
        /// EndgetMeterIndicatorValue on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetMeterIndicatorValue(getMeterIndicatorValueRequest getMeterIndicatorValueRequest, System.AsyncCallback callback, object asyncState) {
            getMeterIndicatorValueRequest1 inValue = new getMeterIndicatorValueRequest1();
            inValue.getMeterIndicatorValueRequest = getMeterIndicatorValueRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetMeterIndicatorValue(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the meter call tied to result; a fault from the service is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMeterIndicatorValueResponse1 SystemManagementService_v1_1.EndgetMeterIndicatorValue(System.IAsyncResult result) {
            return base.Channel.EndgetMeterIndicatorValue(result);
        }
        
        /// <summary>
        /// Strips the wrapper so the caller receives getMeterIndicatorValueResponse directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getMeterIndicatorValueResponse EndgetMeterIndicatorValue(System.IAsyncResult result) {
            getMeterIndicatorValueResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetMeterIndicatorValue(result);
            return retVal.getMeterIndicatorValueResponse;
        }
        
        /// <summary>
        /// Recovers the typed request from the array that getMeterIndicatorValueAsync built.
        /// </summary>
        private System.IAsyncResult OnBegingetMeterIndicatorValue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getMeterIndicatorValueRequest inValue = ((getMeterIndicatorValueRequest)(inValues[0]));
            return this.BegingetMeterIndicatorValue(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response as a one-element array; InvokeAsync catches any exception from the
        /// End call and reports it as Error.
        /// </summary>
        private object[] OnEndgetMeterIndicatorValue(System.IAsyncResult result) {
            getMeterIndicatorValueResponse retVal = this.EndgetMeterIndicatorValue(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Nothing is raised unless getMeterIndicatorValueHandler is attached. The args copy the
        /// outcome fields from the InvokeAsync result.
        /// </summary>
        private void OngetMeterIndicatorValueCompleted(object state) {
            if ((this.getMeterIndicatorValueHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getMeterIndicatorValueHandler(this, new getMeterIndicatorValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; UserState in the completion args is null.
        /// </summary>
        public void getMeterIndicatorValueAsync(getMeterIndicatorValueRequest getMeterIndicatorValueRequest) {
            this.getMeterIndicatorValueAsync(getMeterIndicatorValueRequest, null);
        }
        
        /// <summary>
        /// Event-style meter read. It returns at once, and the result arrives through
        /// getMeterIndicatorValueHandler on the context captured here.
        /// </summary>
        public void getMeterIndicatorValueAsync(getMeterIndicatorValueRequest getMeterIndicatorValueRequest, object userState) {
            if ((this.onBegingetMeterIndicatorValueDelegate == null)) {
                this.onBegingetMeterIndicatorValueDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetMeterIndicatorValue);
            }
            if ((this.onEndgetMeterIndicatorValueDelegate == null)) {
                this.onEndgetMeterIndicatorValueDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetMeterIndicatorValue);
            }
            if ((this.ongetMeterIndicatorValueCompletedDelegate == null)) {
                this.ongetMeterIndicatorValueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetMeterIndicatorValueCompleted);
            }
            // The request travels as element 0 of this array until OnBegingetMeterIndicatorValue
            // casts it back.
            base.InvokeAsync(this.onBegingetMeterIndicatorValueDelegate, new object[] {
                        getMeterIndicatorValueRequest}, this.onEndgetMeterIndicatorValueDelegate, this.ongetMeterIndicatorValueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member for the PCM-state query; it forwards the wrapper to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isForcePcmControlEnabledResponse1 SystemManagementService_v1_1.isForcePcmControlEnabled(isForcePcmControlEnabledRequest1 request) {
            return base.Channel.isForcePcmControlEnabled(request);
        }
        
        /// <summary>
        /// Blocking query: wraps the request, calls the channel through the interface cast, and
        /// returns the inner response.
        /// </summary>
        public isForcePcmControlEnabledResponse isForcePcmControlEnabled(isForcePcmControlEnabledRequest isForcePcmControlEnabledRequest) {
            isForcePcmControlEnabledRequest1 inValue = new isForcePcmControlEnabledRequest1();
            inValue.isForcePcmControlEnabledRequest = isForcePcmControlEnabledRequest;
            isForcePcmControlEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isForcePcmControlEnabled(inValue);
            return retVal.isForcePcmControlEnabledResponse;
        }
        
        /// <summary>
        /// Channel-level Begin; callback and asyncState pass through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisForcePcmControlEnabled(isForcePcmControlEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisForcePcmControlEnabled(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half for callers that manage IAsyncResult themselves; finish it with
        /// EndisForcePcmControlEnabled on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisForcePcmControlEnabled(isForcePcmControlEnabledRequest isForcePcmControlEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isForcePcmControlEnabledRequest1 inValue = new isForcePcmControlEnabledRequest1();
            inValue.isForcePcmControlEnabledRequest = isForcePcmControlEnabledRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisForcePcmControlEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call tied to result completes; a fault is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isForcePcmControlEnabledResponse1 SystemManagementService_v1_1.EndisForcePcmControlEnabled(System.IAsyncResult result) {
            return base.Channel.EndisForcePcmControlEnabled(result);
        }
        
        /// <summary>
        /// Unwraps isForcePcmControlEnabledResponse1, so only the plain response reaches the
        /// caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isForcePcmControlEnabledResponse EndisForcePcmControlEnabled(System.IAsyncResult result) {
            isForcePcmControlEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisForcePcmControlEnabled(result);
            return retVal.isForcePcmControlEnabledResponse;
        }
        
        /// <summary>
        /// Element 0 of inValues is the request placed there by isForcePcmControlEnabledAsync.
        /// </summary>
        private System.IAsyncResult OnBeginisForcePcmControlEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            isForcePcmControlEnabledRequest inValue = ((isForcePcmControlEnabledRequest)(inValues[0]));
            return this.BeginisForcePcmControlEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Places the response in the array that InvokeAsync exposes as Results.
        /// </summary>
        private object[] OnEndisForcePcmControlEnabled(System.IAsyncResult result) {
            isForcePcmControlEnabledResponse retVal = this.EndisForcePcmControlEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises isForcePcmControlEnabledHandler only when one is attached; otherwise the result
        /// is dropped.
        /// </summary>
        private void OnisForcePcmControlEnabledCompleted(object state) {
            if ((this.isForcePcmControlEnabledHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.isForcePcmControlEnabledHandler(this, new isForcePcmControlEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes null as userState.
        /// </summary>
        public void isForcePcmControlEnabledAsync(isForcePcmControlEnabledRequest isForcePcmControlEnabledRequest) {
            this.isForcePcmControlEnabledAsync(isForcePcmControlEnabledRequest, null);
        }
        
        /// <summary>
        /// Event-style PCM-state query; its delegates are created once and reused, as in the other
        /// Async methods.
        /// </summary>
        public void isForcePcmControlEnabledAsync(isForcePcmControlEnabledRequest isForcePcmControlEnabledRequest, object userState) {
            if ((this.onBeginisForcePcmControlEnabledDelegate == null)) {
                this.onBeginisForcePcmControlEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginisForcePcmControlEnabled);
            }
            if ((this.onEndisForcePcmControlEnabledDelegate == null)) {
                this.onEndisForcePcmControlEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndisForcePcmControlEnabled);
            }
            if ((this.onisForcePcmControlEnabledCompletedDelegate == null)) {
                this.onisForcePcmControlEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisForcePcmControlEnabledCompleted);
            }
            // Runs Begin, then End, then posts the completion callback, all through InvokeAsync.
            base.InvokeAsync(this.onBeginisForcePcmControlEnabledDelegate, new object[] {
                        isForcePcmControlEnabledRequest}, this.onEndisForcePcmControlEnabledDelegate, this.onisForcePcmControlEnabledCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member for the PCM control command; it forwards the wrapper to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        forcePcmControlResponse1 SystemManagementService_v1_1.forcePcmControl(forcePcmControlRequest1 request) {
            return base.Channel.forcePcmControl(request);
        }
        
        /// <summary>
        /// Blocking command: wraps forcePcmControlRequest, sends it through the interface cast, and
        /// returns the inner response after the round trip.
        /// </summary>
        public forcePcmControlResponse forcePcmControl(forcePcmControlRequest forcePcmControlRequest) {
            forcePcmControlRequest1 inValue = new forcePcmControlRequest1();
            inValue.forcePcmControlRequest = forcePcmControlRequest;
            forcePcmControlResponse1 retVal = ((SystemManagementService_v1_1)(this)).forcePcmControl(inValue);
            return retVal.forcePcmControlResponse;
        }
        
        /// <summary>
        /// Channel-level Begin for the command; callback and asyncState pass through untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginforcePcmControl(forcePcmControlRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginforcePcmControl(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the command; the returned IAsyncResult belongs to EndforcePcmControl on
        /// this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginforcePcmControl(forcePcmControlRequest forcePcmControlRequest, System.AsyncCallback callback, object asyncState) {
            forcePcmControlRequest1 inValue = new forcePcmControlRequest1();
            inValue.forcePcmControlRequest = forcePcmControlRequest;
            return ((SystemManagementService_v1_1)(this)).BeginforcePcmControl(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the command tied to result; a service fault is rethrown here rather than at
        /// Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        forcePcmControlResponse1 SystemManagementService_v1_1.EndforcePcmControl(System.IAsyncResult result) {
            return base.Channel.EndforcePcmControl(result);
        }
        
        /// <summary>
        /// Returns only the inner forcePcmControlResponse taken from the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public forcePcmControlResponse EndforcePcmControl(System.IAsyncResult result) {
            forcePcmControlResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndforcePcmControl(result);
            return retVal.forcePcmControlResponse;
        }
        
        /// <summary>
        /// Casts element 0 of the array built by forcePcmControlAsync back to the request type.
        /// </summary>
        private System.IAsyncResult OnBeginforcePcmControl(object[] inValues, System.AsyncCallback callback, object asyncState) {
            forcePcmControlRequest inValue = ((forcePcmControlRequest)(inValues[0]));
            return this.BeginforcePcmControl(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array becomes Results; an exception from EndforcePcmControl is reported
        /// as Error in the completion args.
        /// </summary>
        private object[] OnEndforcePcmControl(System.IAsyncResult result) {
            forcePcmControlResponse retVal = this.EndforcePcmControl(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises forcePcmControlHandler only when one is attached, copying Results, Error,
        /// Cancelled and UserState into its args.
        /// </summary>
        private void OnforcePcmControlCompleted(object state) {
            if ((this.forcePcmControlHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.forcePcmControlHandler(this, new forcePcmControlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; UserState in the completion args is null.
        /// </summary>
        public void forcePcmControlAsync(forcePcmControlRequest forcePcmControlRequest) {
            this.forcePcmControlAsync(forcePcmControlRequest, null);
        }
        
        /// <summary>
        /// Event-style command; it returns at once, and the outcome arrives through
        /// forcePcmControlHandler.
        /// </summary>
        public void forcePcmControlAsync(forcePcmControlRequest forcePcmControlRequest, object userState) {
            if ((this.onBeginforcePcmControlDelegate == null)) {
                this.onBeginforcePcmControlDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginforcePcmControl);
            }
            if ((this.onEndforcePcmControlDelegate == null)) {
                this.onEndforcePcmControlDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndforcePcmControl);
            }
            if ((this.onforcePcmControlCompletedDelegate == null)) {
                this.onforcePcmControlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnforcePcmControlCompleted);
            }
            // Same InvokeAsync hand-off as the other Async methods, with the forcePcmControl
            // delegates.
            base.InvokeAsync(this.onBeginforcePcmControlDelegate, new object[] {
                        forcePcmControlRequest}, this.onEndforcePcmControlDelegate, this.onforcePcmControlCompletedDelegate, userState);
        }
    }
}
