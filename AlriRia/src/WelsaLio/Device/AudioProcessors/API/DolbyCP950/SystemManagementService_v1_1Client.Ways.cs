/*
 * Client-side calls for the getWayParams, getWayFilters, setWayFilter, deleteWayFilter,
 * getWayCount and getHotButtonAssignments operations of SystemManagementService_v1_1, offered as
 * synchronous, Begin/End and event-based methods. Public methods take the inner request type, wrap
 * it in the matching message type whose name ends in 1, and reach the explicit interface
 * implementation through a cast; that implementation forwards to ClientBase's Channel. Replies
 * come back wrapped and are unwrapped before they reach the caller. The event-based methods give
 * ClientBase.InvokeAsync three cached delegates: OnBegin unpacks the request from an object array
 * and calls the public Begin, OnEnd calls the public End and packs the result into a one-element
 * array, and OnCompleted raises the operation's handler with typed completed args. Every End call
 * needs the IAsyncResult returned by its matching Begin.
 */
#pragma warning disable 1591

namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>, WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1 {
        /// <summary>
        /// Explicit EndgetWayParams, reachable only through a SystemManagementService_v1_1
        /// reference: it passes the token straight to the channel and returns the still-wrapped
        /// getWayParamsResponse1. The Advanced browsable state hides these Begin/End members from
        /// default IntelliSense lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.EndgetWayParams(System.IAsyncResult result) {
            return base.Channel.EndgetWayParams(result);
        }
        
        /// <summary>
        /// The cast to the interface is what selects the explicit member above. The two methods
        /// differ only in return type, so a plain this.EndgetWayParams(result) here would bind to
        /// this same method and recurse without end. Callers only ever see the inner
        /// getWayParamsResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsResponse EndgetWayParams(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).EndgetWayParams(result);
            // A fault raised while ending the call comes out of the line above as an exception, so
            // this unwrap only runs for a completed reply.
            return retVal.getWayParamsResponse;
        }
        
        /// <summary>
        /// BeginOperationDelegate target for the event-based path. InvokeAsync hands back the array
        /// built in getWayParamsAsync, so index 0 holds the request. A null request passes the cast
        /// without error and travels on as null.
        /// </summary>
        private System.IAsyncResult OnBegingetWayParams(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsRequest getWayParamsRequest = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsRequest)(inValues[0]));
            // callback and asyncState are the values InvokeAsync supplied. Passing them on
            // unchanged is how InvokeAsync learns that the Begin call finished, so that it can run
            // the End delegate.
            return this.BegingetWayParams(getWayParamsRequest, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target. It calls the public EndgetWayParams, so the stored value is
        /// already unwrapped, and boxes it as the only element of an array. That array arrives as
        /// e.Results in OngetWayParamsCompleted. If ending throws, InvokeAsync records the
        /// exception, and it arrives as e.Error instead.
        /// </summary>
        private object[] OnEndgetWayParams(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsResponse retVal = this.EndgetWayParams(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback that InvokeAsync posts through the AsyncOperation it created when the
        /// call started, so handlers run in the synchronization context that was current at that
        /// moment. If nothing is subscribed to getWayParamsHandler, the result, including any
        /// error, is dropped without notice.
        /// </summary>
        private void OngetWayParamsCompleted(object state) {
            if ((this.getWayParamsHandler != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Its Results,
                // Error, Cancelled and UserState are copied into the operation's own args type so
                // the handler receives a typed result.
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getWayParamsHandler(this, new getWayParamsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell overlapping getWayParams calls apart by
        /// UserState.
        /// </summary>
        public void getWayParamsAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsRequest getWayParamsRequest) {
            this.getWayParamsAsync(getWayParamsRequest, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created on first use and kept in a field, so later calls
        /// reuse the same instances. Example: getWayParamsAsync(req, 7) packs req into a
        /// one-element array. InvokeAsync calls OnBegingetWayParams with that array, then
        /// OnEndgetWayParams, then posts OngetWayParamsCompleted, whose args carry UserState 7.
        /// </summary>
        public void getWayParamsAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayParamsRequest getWayParamsRequest, object userState) {
            if ((this.onBegingetWayParamsDelegate == null)) {
                this.onBegingetWayParamsDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetWayParams);
            }
            if ((this.onEndgetWayParamsDelegate == null)) {
                this.onEndgetWayParamsDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetWayParams);
            }
            if ((this.ongetWayParamsCompletedDelegate == null)) {
                this.ongetWayParamsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetWayParamsCompleted);
            }
            // Returns at once. The reply reaches the caller only through getWayParamsHandler,
            // never as a return value.
            base.InvokeAsync(this.onBegingetWayParamsDelegate, new object[] {
                        getWayParamsRequest}, this.onEndgetWayParamsDelegate, this.ongetWayParamsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit synchronous getWayFilters: sends the wrapped getWayFiltersRequest1 over the
        /// channel and blocks until the wrapped reply returns. Faults and communication errors
        /// propagate to the caller as exceptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.getWayFilters(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest1 request) {
            return base.Channel.getWayFilters(request);
        }
        
        /// <summary>
        /// Builds a new getWayFiltersRequest1 on every call. The cast is required because the
        /// explicit member takes the wrapper type and is not visible on the class itself. Example:
        /// getWayFilters(r) creates wrapper w with w.getWayFiltersRequest set to r, the channel
        /// returns getWayFiltersResponse1 x, and x.getWayFiltersResponse is returned.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse getWayFilters(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest getWayFiltersRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest1();
            inValue.getWayFiltersRequest = getWayFiltersRequest;
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).getWayFilters(inValue);
            return retVal.getWayFiltersResponse;
        }
        
        /// <summary>
        /// Starts the channel call without blocking. The returned IAsyncResult is the token that
        /// EndgetWayFilters must later receive.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.BegingetWayFilters(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetWayFilters(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the request the same way as the synchronous getWayFilters, but hands the wrapper
        /// to the explicit Begin. The callback fires when the reply is ready, and asyncState comes
        /// back as IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetWayFilters(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest getWayFiltersRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest1();
            inValue.getWayFiltersRequest = getWayFiltersRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).BegingetWayFilters(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the token from BegingetWayFilters. Under the Begin/End model, calling it before
        /// the reply has arrived blocks until the reply arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.EndgetWayFilters(System.IAsyncResult result) {
            return base.Channel.EndgetWayFilters(result);
        }
        
        /// <summary>
        /// Unwraps getWayFiltersResponse1, so the Begin/End pair and the synchronous call both hand
        /// back the same inner type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse EndgetWayFilters(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).EndgetWayFilters(result);
            return retVal.getWayFiltersResponse;
        }
        
        /// <summary>
        /// The cast at index 0 ties this method to the array built in getWayFiltersAsync. If that
        /// array's layout changes, this cast must change with it.
        /// </summary>
        private System.IAsyncResult OnBegingetWayFilters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest getWayFiltersRequest = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest)(inValues[0]));
            return this.BegingetWayFilters(getWayFiltersRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Because EndgetWayFilters returns the unwrapped response, handlers see
        /// getWayFiltersResponse in Results rather than the wrapper.
        /// </summary>
        private object[] OnEndgetWayFilters(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersResponse retVal = this.EndgetWayFilters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs after OnEndgetWayFilters, or after Begin or End threw. e.Error tells the handler
        /// which of these happened.
        /// </summary>
        private void OngetWayFiltersCompleted(object state) {
            if ((this.getWayFiltersHandler != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getWayFiltersHandler(this, new getWayFiltersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload. It forwards to the two-argument version below.
        /// </summary>
        public void getWayFiltersAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest getWayFiltersRequest) {
            this.getWayFiltersAsync(getWayFiltersRequest, null);
        }
        
        /// <summary>
        /// The delegate fields are separate for each operation, so a getWayFilters completion is
        /// only raised on getWayFiltersHandler, even when several operations are in flight.
        /// </summary>
        public void getWayFiltersAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayFiltersRequest getWayFiltersRequest, object userState) {
            if ((this.onBegingetWayFiltersDelegate == null)) {
                this.onBegingetWayFiltersDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetWayFilters);
            }
            if ((this.onEndgetWayFiltersDelegate == null)) {
                this.onEndgetWayFiltersDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetWayFilters);
            }
            if ((this.ongetWayFiltersCompletedDelegate == null)) {
                this.ongetWayFiltersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetWayFiltersCompleted);
            }
            // The request array has exactly one element, matching the single read of inValues[0]
            // in OnBegingetWayFilters.
            base.InvokeAsync(this.onBegingetWayFiltersDelegate, new object[] {
                        getWayFiltersRequest}, this.onEndgetWayFiltersDelegate, this.ongetWayFiltersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit synchronous setWayFilter: forwards the wrapped setWayFilterRequest1 to the
        /// channel and returns the wrapped reply unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.setWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest1 request) {
            return base.Channel.setWayFilter(request);
        }
        
        /// <summary>
        /// Wraps the caller's setWayFilterRequest, calls through the interface, and returns the
        /// inner setWayFilterResponse taken from the wrapper. A null request is wrapped as is and
        /// sent without any check here.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse setWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest setWayFilterRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest1();
            inValue.setWayFilterRequest = setWayFilterRequest;
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).setWayFilter(inValue);
            return retVal.setWayFilterResponse;
        }
        
        /// <summary>
        /// Non-blocking start of setWayFilter on the channel. It returns the token for
        /// EndsetWayFilter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.BeginsetWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetWayFilter(request, callback, asyncState);
        }
        
        /// <summary>
        /// Mirrors the synchronous setWayFilter wrapping. Only the explicit Begin ever sees
        /// setWayFilterRequest1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest setWayFilterRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest1();
            inValue.setWayFilterRequest = setWayFilterRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).BeginsetWayFilter(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns setWayFilterResponse1. Errors from the service
        /// surface here rather than in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.EndsetWayFilter(System.IAsyncResult result) {
            return base.Channel.EndsetWayFilter(result);
        }
        
        /// <summary>
        /// Return-type-only overload of the member above. Without the interface cast, this call
        /// would resolve to itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse EndsetWayFilter(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).EndsetWayFilter(result);
            return retVal.setWayFilterResponse;
        }
        
        /// <summary>
        /// Unpacks the request that setWayFilterAsync placed at index 0 and starts the call through
        /// the public Begin.
        /// </summary>
        private System.IAsyncResult OnBeginsetWayFilter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest setWayFilterRequest = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest)(inValues[0]));
            return this.BeginsetWayFilter(setWayFilterRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Result is boxed into a one-element array, and the completion callback later receives it
        /// as e.Results.
        /// </summary>
        private object[] OnEndsetWayFilter(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterResponse retVal = this.EndsetWayFilter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises setWayFilterHandler with setWayFilterCompletedEventArgs. With no handler
        /// attached, the outcome of the set call is lost, including any error.
        /// </summary>
        private void OnsetWayFilterCompleted(object state) {
            if ((this.setWayFilterHandler != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setWayFilterHandler(this, new setWayFilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void setWayFilterAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest setWayFilterRequest) {
            this.setWayFilterAsync(setWayFilterRequest, null);
        }
        
        /// <summary>
        /// Same lazy, cached delegate setup as the other Async methods, using setWayFilter's own
        /// three fields.
        /// </summary>
        public void setWayFilterAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setWayFilterRequest setWayFilterRequest, object userState) {
            if ((this.onBeginsetWayFilterDelegate == null)) {
                this.onBeginsetWayFilterDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetWayFilter);
            }
            if ((this.onEndsetWayFilterDelegate == null)) {
                this.onEndsetWayFilterDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetWayFilter);
            }
            if ((this.onsetWayFilterCompletedDelegate == null)) {
                this.onsetWayFilterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetWayFilterCompleted);
            }
            // Fire-and-forget from the caller's side: the method returns before the request is
            // sent.
            base.InvokeAsync(this.onBeginsetWayFilterDelegate, new object[] {
                        setWayFilterRequest}, this.onEndsetWayFilterDelegate, this.onsetWayFilterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit synchronous deleteWayFilter, passing the deleteWayFilterRequest1 wrapper
        /// directly to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.deleteWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest1 request) {
            return base.Channel.deleteWayFilter(request);
        }
        
        /// <summary>
        /// Example: deleteWayFilter(d) wraps d as inValue.deleteWayFilterRequest, the channel
        /// returns deleteWayFilterResponse1 y, and the caller gets y.deleteWayFilterResponse.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse deleteWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest deleteWayFilterRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest1();
            inValue.deleteWayFilterRequest = deleteWayFilterRequest;
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).deleteWayFilter(inValue);
            return retVal.deleteWayFilterResponse;
        }
        
        /// <summary>
        /// Starts deleteWayFilter on the channel and returns immediately with the token for
        /// EnddeleteWayFilter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.BegindeleteWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegindeleteWayFilter(request, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts the inner request type so callers never build deleteWayFilterRequest1
        /// themselves.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegindeleteWayFilter(WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest deleteWayFilterRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest1();
            inValue.deleteWayFilterRequest = deleteWayFilterRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).BegindeleteWayFilter(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Channel-level completion. It still returns the wrapper type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.EnddeleteWayFilter(System.IAsyncResult result) {
            return base.Channel.EnddeleteWayFilter(result);
        }
        
        /// <summary>
        /// The cast picks the explicit End. The result is then unwrapped to
        /// deleteWayFilterResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse EnddeleteWayFilter(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).EnddeleteWayFilter(result);
            return retVal.deleteWayFilterResponse;
        }
        
        /// <summary>
        /// inValues comes from deleteWayFilterAsync. A request of another type at index 0 would
        /// throw InvalidCastException here, and the exception would surface as the operation's
        /// error.
        /// </summary>
        private System.IAsyncResult OnBegindeleteWayFilter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest deleteWayFilterRequest = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest)(inValues[0]));
            return this.BegindeleteWayFilter(deleteWayFilterRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the unwrapped deleteWayFilterResponse as the only result.
        /// </summary>
        private object[] OnEnddeleteWayFilter(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterResponse retVal = this.EnddeleteWayFilter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base completion args into deleteWayFilterCompletedEventArgs and raises
        /// deleteWayFilterHandler, but only when a handler is attached.
        /// </summary>
        private void OndeleteWayFilterCompleted(object state) {
            if ((this.deleteWayFilterHandler != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteWayFilterHandler(this, new deleteWayFilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void deleteWayFilterAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest deleteWayFilterRequest) {
            this.deleteWayFilterAsync(deleteWayFilterRequest, null);
        }
        
        /// <summary>
        /// Creates each delegate at most once per client instance while its field stays set, then
        /// starts the call through InvokeAsync.
        /// </summary>
        public void deleteWayFilterAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.deleteWayFilterRequest deleteWayFilterRequest, object userState) {
            if ((this.onBegindeleteWayFilterDelegate == null)) {
                this.onBegindeleteWayFilterDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegindeleteWayFilter);
            }
            if ((this.onEnddeleteWayFilterDelegate == null)) {
                this.onEnddeleteWayFilterDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.EndOperationDelegate(this.OnEnddeleteWayFilter);
            }
            if ((this.ondeleteWayFilterCompletedDelegate == null)) {
                this.ondeleteWayFilterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OndeleteWayFilterCompleted);
            }
            // The userState given here is returned untouched as UserState in the completed args.
            base.InvokeAsync(this.onBegindeleteWayFilterDelegate, new object[] {
                        deleteWayFilterRequest}, this.onEnddeleteWayFilterDelegate, this.ondeleteWayFilterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit synchronous getWayCount: blocks on the channel and returns the wrapped
        /// getWayCountResponse1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.getWayCount(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest1 request) {
            return base.Channel.getWayCount(request);
        }
        
        /// <summary>
        /// Wraps the request, calls the explicit member through the interface, and returns the
        /// inner getWayCountResponse.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse getWayCount(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest getWayCountRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest1();
            inValue.getWayCountRequest = getWayCountRequest;
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).getWayCount(inValue);
            return retVal.getWayCountResponse;
        }
        
        /// <summary>
        /// Channel Begin for getWayCount. The token it returns must go to EndgetWayCount.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.BegingetWayCount(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetWayCount(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the request exactly like the synchronous getWayCount before starting the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetWayCount(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest getWayCountRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest1();
            inValue.getWayCountRequest = getWayCountRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).BegingetWayCount(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the wrapper. Exceptions from the reply surface
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse1 WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.EndgetWayCount(System.IAsyncResult result) {
            return base.Channel.EndgetWayCount(result);
        }
        
        /// <summary>
        /// Unwraps getWayCountResponse1. The cast avoids self-recursion, because the two End
        /// overloads differ only in return type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse EndgetWayCount(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse1 retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).EndgetWayCount(result);
            return retVal.getWayCountResponse;
        }
        
        /// <summary>
        /// Reads the request from inValues[0], where getWayCountAsync placed it, and starts the
        /// call.
        /// </summary>
        private System.IAsyncResult OnBegingetWayCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest getWayCountRequest = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest)(inValues[0]));
            return this.BegingetWayCount(getWayCountRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Stores the unwrapped response as the single element handed on as e.Results.
        /// </summary>
        private object[] OnEndgetWayCount(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountResponse retVal = this.EndgetWayCount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getWayCountHandler with typed args built from the base completion state. Without
        /// a handler, nothing is raised.
        /// </summary>
        private void OngetWayCountCompleted(object state) {
            if ((this.getWayCountHandler != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getWayCountHandler(this, new getWayCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getWayCountAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest getWayCountRequest) {
            this.getWayCountAsync(getWayCountRequest, null);
        }
        
        /// <summary>
        /// Lazily builds and caches getWayCount's Begin, End and completion delegates, then queues
        /// the call.
        /// </summary>
        public void getWayCountAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getWayCountRequest getWayCountRequest, object userState) {
            if ((this.onBegingetWayCountDelegate == null)) {
                this.onBegingetWayCountDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetWayCount);
            }
            if ((this.onEndgetWayCountDelegate == null)) {
                this.onEndgetWayCountDelegate = new System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetWayCount);
            }
            if ((this.ongetWayCountCompletedDelegate == null)) {
                this.ongetWayCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetWayCountCompleted);
            }
            // The single-element array matches OnBegingetWayCount's read of index 0.
            base.InvokeAsync(this.onBegingetWayCountDelegate, new object[] {
                        getWayCountRequest}, this.onEndgetWayCountDelegate, this.ongetWayCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the other operations, the channel here takes getHotButtonAssignmentsRequest1 but
        /// returns getHotButtonAssignmentsResponse, with no 1 suffix on the reply type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsResponse WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.getHotButtonAssignments(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest1 request) {
            return base.Channel.getHotButtonAssignments(request);
        }
        
        /// <summary>
        /// Returns the hotButtonAssignment array itself rather than a response object. It is read
        /// from the wrapper's getHotButtonAssignmentsResponse1 member, so callers receive whatever
        /// array the reply carried.
        /// </summary>
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.hotButtonAssignment[] getHotButtonAssignments(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest getHotButtonAssignmentsRequest) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest1();
            inValue.getHotButtonAssignmentsRequest = getHotButtonAssignmentsRequest;
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsResponse retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).getHotButtonAssignments(inValue);
            return retVal.getHotButtonAssignmentsResponse1;
        }
        
        /// <summary>
        /// Starts getHotButtonAssignments on the channel. The token must be passed to
        /// EndgetHotButtonAssignments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.BegingetHotButtonAssignments(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetHotButtonAssignments(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the request in getHotButtonAssignmentsRequest1 before handing it to the explicit
        /// Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetHotButtonAssignments(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest getHotButtonAssignmentsRequest, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest1 inValue = new WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest1();
            inValue.getHotButtonAssignmentsRequest = getHotButtonAssignmentsRequest;
            return ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).BegingetHotButtonAssignments(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Channel completion. It returns the response wrapper that holds the assignment array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsResponse WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1.EndgetHotButtonAssignments(System.IAsyncResult result) {
            return base.Channel.EndgetHotButtonAssignments(result);
        }
        
        /// <summary>
        /// Here the two End overloads differ in return type, wrapper versus array, so the interface
        /// cast is again what avoids recursion. The array is then taken out of the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WelsaLio.Device.AudioProcessors.API.DolbyCP950.hotButtonAssignment[] EndgetHotButtonAssignments(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsResponse retVal = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1)(this)).EndgetHotButtonAssignments(result);
            return retVal.getHotButtonAssignmentsResponse1;
        }
        
        /// <summary>
        /// Takes the request from index 0 of the array built by the event-based
        /// getHotButtonAssignments call and starts it.
        /// </summary>
        private System.IAsyncResult OnBegingetHotButtonAssignments(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest getHotButtonAssignmentsRequest = ((WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest)(inValues[0]));
            return this.BegingetHotButtonAssignments(getHotButtonAssignmentsRequest, callback, asyncState);
        }
        
        /// <summary>
        /// The boxed value is the hotButtonAssignment array itself, so e.Results[0] holds the
        /// array, not a response object.
        /// </summary>
        private object[] OnEndgetHotButtonAssignments(System.IAsyncResult result) {
            WelsaLio.Device.AudioProcessors.API.DolbyCP950.hotButtonAssignment[] retVal = this.EndgetHotButtonAssignments(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getHotButtonAssignmentsHandler with typed args, but only when a handler is
        /// attached.
        /// </summary>
        private void OngetHotButtonAssignmentsCompleted(object state) {
            if ((this.getHotButtonAssignmentsHandler != null)) {
                System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WelsaLio.Device.AudioProcessors.API.DolbyCP950.SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getHotButtonAssignmentsHandler(this, new getHotButtonAssignmentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that also takes one.
        /// </summary>
        public void getHotButtonAssignmentsAsync(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getHotButtonAssignmentsRequest getHotButtonAssignmentsRequest) {
            this.getHotButtonAssignmentsAsync(getHotButtonAssignmentsRequest, null);
        }
    }
}
#pragma warning restore 1591
