/*
 * Client-side proxy operations for a service contract reached over a System.ServiceModel channel.
 * Each operation comes as up to three call styles: blocking, Begin/End on IAsyncResult, and
 * event-based Async. Public members take and return a bare request or response and wrap or unwrap
 * it in a matching message type whose name ends in 1. Explicit interface members pass that message
 * straight to base.Channel. The Async path uses ClientBase.InvokeAsync, which calls a cached begin
 * adapter, then an end adapter, then a completion callback that raises the operation's Completed
 * event.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950
{
    using System;
    
    
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        
        /// <summary>
        /// Starts a setMute call without blocking. The callback receives the IAsyncResult, which
        /// must be passed to EndsetMute to get the reply or any fault. asyncState is carried
        /// unchanged on that IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetMute(setMuteRequest setMuteRequest, System.AsyncCallback callback, object asyncState) {
            // The channel works with setMuteRequest1 messages, so the caller's bare request is
            // placed in a fresh wrapper before sending. The wrapper is new on every call and holds
            // a reference to the caller's object.
            setMuteRequest1 inValue = new setMuteRequest1();
            inValue.setMuteRequest = setMuteRequest;
            // The cast makes the call go to the explicit interface member, which is not visible
            // through the class type. That member hands the wrapped message to base.Channel.
            return ((SystemManagementService_v1_1)(this)).BeginsetMute(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit implementation that only ends the pending channel call. It returns the wrapped
        /// setMuteResponse1 and passes on any fault raised by the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMuteResponse1 SystemManagementService_v1_1.EndsetMute(System.IAsyncResult result) {
            return base.Channel.EndsetMute(result);
        }
        
        /// <summary>
        /// Ends a call started by BeginsetMute and returns the bare response. The IAsyncResult must
        /// come from that Begin call on this client. This method blocks until the reply arrives if
        /// the call has not yet completed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setMuteResponse EndsetMute(System.IAsyncResult result) {
            setMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetMute(result);
            // Unwrapping mirrors the wrapping done in BeginsetMute, so callers never see the
            // setMuteResponse1 message type.
            return retVal.setMuteResponse;
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape that InvokeAsync needs. InvokeAsync hands
        /// it the object[] built by setMuteAsync.
        /// </summary>
        private System.IAsyncResult OnBeginsetMute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 always holds the request, because setMuteAsync builds a one-element array.
            // Any other array content would fail this cast with an InvalidCastException.
            setMuteRequest inValue = ((setMuteRequest)(inValues[0]));
            return this.BeginsetMute(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter with the EndOperationDelegate shape. InvokeAsync calls it when the channel
        /// reports completion, and the array it returns becomes the Results of the completion args.
        /// </summary>
        private object[] OnEndsetMute(System.IAsyncResult result) {
            setMuteResponse retVal = this.EndsetMute(result);
            // The response is packed as the only element. setMuteCompletedEventArgs1 receives this
            // array as Results, so the response's position here must stay at index 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback given to InvokeAsync. It receives the completion state that the base
        /// class builds after the end adapter has run.
        /// </summary>
        private void OnsetMuteCompleted(object state) {
            // With no subscribers the completion is dropped, so an Async call made before anyone
            // subscribes gives no result and no error to anyone.
            if ((this.setMuteCompleted != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the state
                // object, so this cast matches what the base class sends.
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into operation-specific args.
                // A fault from the end adapter therefore reaches handlers through Error, not as a
                // thrown exception.
                this.setMuteCompleted(this, new setMuteCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState. Handlers cannot then tell this call
        /// apart from other pending setMute calls.
        /// </summary>
        public void setMuteAsync(setMuteRequest setMuteRequest) {
            this.setMuteAsync(setMuteRequest, null);
        }
        
        /// <summary>
        /// Event-based entry point: it returns at once, and the outcome arrives later through
        /// setMuteCompleted with userState echoed back unchanged.
        /// </summary>
        public void setMuteAsync(setMuteRequest setMuteRequest, object userState) {
            // The three delegates are built on first use and kept in fields. Later calls on this
            // client reuse the same instances instead of allocating new ones.
            if ((this.onBeginsetMuteDelegate == null)) {
                this.onBeginsetMuteDelegate = new BeginOperationDelegate(this.OnBeginsetMute);
            }
            if ((this.onEndsetMuteDelegate == null)) {
                this.onEndsetMuteDelegate = new EndOperationDelegate(this.OnEndsetMute);
            }
            if ((this.onsetMuteCompletedDelegate == null)) {
                this.onsetMuteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetMuteCompleted);
            }
            // InvokeAsync calls OnBeginsetMute with the one-element array, then OnEndsetMute, and
            // then posts OnsetMuteCompleted, which raises setMuteCompleted.
            base.InvokeAsync(this.onBeginsetMuteDelegate, new object[] {
                        setMuteRequest}, this.onEndsetMuteDelegate, this.onsetMuteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call on the channel with the wrapped isAtmosContentRequest1 message. It returns
        /// only after the service replies or the channel faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAtmosContentResponse1 SystemManagementService_v1_1.isAtmosContent(isAtmosContentRequest1 request) {
            return base.Channel.isAtmosContent(request);
        }
        
        /// <summary>
        /// Synchronous form: wrap the request, call the channel through the interface cast, then
        /// return the inner isAtmosContentResponse. For example, request R goes out inside a
        /// wrapper, and the reply's inner response is what the caller gets.
        /// </summary>
        public isAtmosContentResponse isAtmosContent(isAtmosContentRequest isAtmosContentRequest) {
            isAtmosContentRequest1 inValue = new isAtmosContentRequest1();
            inValue.isAtmosContentRequest = isAtmosContentRequest;
            // Without the interface cast, the explicit member that talks to base.Channel could not
            // be reached from here.
            isAtmosContentResponse1 retVal = ((SystemManagementService_v1_1)(this)).isAtmosContent(inValue);
            return retVal.isAtmosContentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisAtmosContent(isAtmosContentRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisAtmosContent(request, callback, asyncState);
        }
        
        /// <summary>
        /// Non-blocking form of isAtmosContent. Pair it with EndisAtmosContent on this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisAtmosContent(isAtmosContentRequest isAtmosContentRequest, System.AsyncCallback callback, object asyncState) {
            isAtmosContentRequest1 inValue = new isAtmosContentRequest1();
            inValue.isAtmosContentRequest = isAtmosContentRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisAtmosContent(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAtmosContentResponse1 SystemManagementService_v1_1.EndisAtmosContent(System.IAsyncResult result) {
            return base.Channel.EndisAtmosContent(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isAtmosContentResponse EndisAtmosContent(System.IAsyncResult result) {
            isAtmosContentResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisAtmosContent(result);
            return retVal.isAtmosContentResponse;
        }
        
        /// <summary>
        /// Begin adapter for InvokeAsync. It reads the request from slot 0 of the array built in
        /// isAtmosContentAsync.
        /// </summary>
        private System.IAsyncResult OnBeginisAtmosContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            isAtmosContentRequest inValue = ((isAtmosContentRequest)(inValues[0]));
            return this.BeginisAtmosContent(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter. Its one-element result array becomes e.Results for
        /// OnisAtmosContentCompleted.
        /// </summary>
        private object[] OnEndisAtmosContent(System.IAsyncResult result) {
            isAtmosContentResponse retVal = this.EndisAtmosContent(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises isAtmosContentCompleted only when a handler is attached, so unobserved results
        /// are discarded.
        /// </summary>
        private void OnisAtmosContentCompleted(object state) {
            if ((this.isAtmosContentCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers get the request's userState back in the event args, which is how
                // overlapping isAtmosContent calls can be matched to their replies.
                this.isAtmosContentCompleted(this, new isAtmosContentCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null userState.
        /// </summary>
        public void isAtmosContentAsync(isAtmosContentRequest isAtmosContentRequest) {
            this.isAtmosContentAsync(isAtmosContentRequest, null);
        }
        
        public void isAtmosContentAsync(isAtmosContentRequest isAtmosContentRequest, object userState) {
            // The isAtmosContent delegates are cached separately from the setMute ones, so each
            // operation keeps its own begin, end and completion adapters.
            if ((this.onBeginisAtmosContentDelegate == null)) {
                this.onBeginisAtmosContentDelegate = new BeginOperationDelegate(this.OnBeginisAtmosContent);
            }
            if ((this.onEndisAtmosContentDelegate == null)) {
                this.onEndisAtmosContentDelegate = new EndOperationDelegate(this.OnEndisAtmosContent);
            }
            if ((this.onisAtmosContentCompletedDelegate == null)) {
                this.onisAtmosContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisAtmosContentCompleted);
            }
            // Hands the request array and the cached adapters to the base class, which drives the
            // call and the completion posting.
            base.InvokeAsync(this.onBeginisAtmosContentDelegate, new object[] {
                        isAtmosContentRequest}, this.onEndisAtmosContentDelegate, this.onisAtmosContentCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAudioStreamInfoResponse1 SystemManagementService_v1_1.getAudioStreamInfo(getAudioStreamInfoRequest1 request) {
            return base.Channel.getAudioStreamInfo(request);
        }
        
        /// <summary>
        /// Wraps the request, makes the blocking call, and unwraps the reply. A fault from the
        /// channel propagates to the caller.
        /// </summary>
        public getAudioStreamInfoResponse getAudioStreamInfo(getAudioStreamInfoRequest getAudioStreamInfoRequest) {
            getAudioStreamInfoRequest1 inValue = new getAudioStreamInfoRequest1();
            inValue.getAudioStreamInfoRequest = getAudioStreamInfoRequest;
            getAudioStreamInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).getAudioStreamInfo(inValue);
            return retVal.getAudioStreamInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetAudioStreamInfo(getAudioStreamInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call for getAudioStreamInfo. The callback and asyncState go
            // unchanged to the channel.
            return base.Channel.BegingetAudioStreamInfo(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetAudioStreamInfo(getAudioStreamInfoRequest getAudioStreamInfoRequest, System.AsyncCallback callback, object asyncState) {
            getAudioStreamInfoRequest1 inValue = new getAudioStreamInfoRequest1();
            inValue.getAudioStreamInfoRequest = getAudioStreamInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetAudioStreamInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAudioStreamInfoResponse1 SystemManagementService_v1_1.EndgetAudioStreamInfo(System.IAsyncResult result) {
            return base.Channel.EndgetAudioStreamInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getAudioStreamInfoResponse EndgetAudioStreamInfo(System.IAsyncResult result) {
            getAudioStreamInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetAudioStreamInfo(result);
            return retVal.getAudioStreamInfoResponse;
        }
        
        private System.IAsyncResult OnBegingetAudioStreamInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast relies on getAudioStreamInfoAsync always placing the request at index 0.
            getAudioStreamInfoRequest inValue = ((getAudioStreamInfoRequest)(inValues[0]));
            return this.BegingetAudioStreamInfo(inValue, callback, asyncState);
        }
        
        private object[] OnEndgetAudioStreamInfo(System.IAsyncResult result) {
            getAudioStreamInfoResponse retVal = this.EndgetAudioStreamInfo(result);
            // Single-slot result array read later through e.Results by
            // getAudioStreamInfoCompletedEventArgs1.
            return new object[] {
                    retVal};
        }
        
        private void OngetAudioStreamInfoCompleted(object state) {
            // If nothing subscribes to getAudioStreamInfoCompleted, the completed call is ignored.
            if ((this.getAudioStreamInfoCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getAudioStreamInfoCompleted(this, new getAudioStreamInfoCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getAudioStreamInfoAsync(getAudioStreamInfoRequest getAudioStreamInfoRequest) {
            this.getAudioStreamInfoAsync(getAudioStreamInfoRequest, null);
        }
        
        /// <summary>
        /// Lazily builds the three getAudioStreamInfo adapters, then starts the call through
        /// InvokeAsync. Results come back only through the event.
        /// </summary>
        public void getAudioStreamInfoAsync(getAudioStreamInfoRequest getAudioStreamInfoRequest, object userState) {
            if ((this.onBegingetAudioStreamInfoDelegate == null)) {
                this.onBegingetAudioStreamInfoDelegate = new BeginOperationDelegate(this.OnBegingetAudioStreamInfo);
            }
            if ((this.onEndgetAudioStreamInfoDelegate == null)) {
                this.onEndgetAudioStreamInfoDelegate = new EndOperationDelegate(this.OnEndgetAudioStreamInfo);
            }
            if ((this.ongetAudioStreamInfoCompletedDelegate == null)) {
                this.ongetAudioStreamInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetAudioStreamInfoCompleted);
            }
            // The userState given here is echoed on the completion args and has no effect on the
            // request sent.
            base.InvokeAsync(this.onBegingetAudioStreamInfoDelegate, new object[] {
                        getAudioStreamInfoRequest}, this.onEndgetAudioStreamInfoDelegate, this.ongetAudioStreamInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigInfoResponse1 SystemManagementService_v1_1.getAtmosConfigInfo(getAtmosConfigInfoRequest1 request) {
            return base.Channel.getAtmosConfigInfo(request);
        }
        
        /// <summary>
        /// Blocking call: wrap, send through the interface cast, and return the inner
        /// getAtmosConfigInfoResponse.
        /// </summary>
        public getAtmosConfigInfoResponse getAtmosConfigInfo(getAtmosConfigInfoRequest getAtmosConfigInfoRequest) {
            getAtmosConfigInfoRequest1 inValue = new getAtmosConfigInfoRequest1();
            inValue.getAtmosConfigInfoRequest = getAtmosConfigInfoRequest;
            getAtmosConfigInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).getAtmosConfigInfo(inValue);
            return retVal.getAtmosConfigInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetAtmosConfigInfo(getAtmosConfigInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetAtmosConfigInfo(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetAtmosConfigInfo(getAtmosConfigInfoRequest getAtmosConfigInfoRequest, System.AsyncCallback callback, object asyncState) {
            getAtmosConfigInfoRequest1 inValue = new getAtmosConfigInfoRequest1();
            inValue.getAtmosConfigInfoRequest = getAtmosConfigInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetAtmosConfigInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigInfoResponse1 SystemManagementService_v1_1.EndgetAtmosConfigInfo(System.IAsyncResult result) {
            return base.Channel.EndgetAtmosConfigInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getAtmosConfigInfoResponse EndgetAtmosConfigInfo(System.IAsyncResult result) {
            getAtmosConfigInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetAtmosConfigInfo(result);
            return retVal.getAtmosConfigInfoResponse;
        }
        
        private System.IAsyncResult OnBegingetAtmosConfigInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the request from slot 0 of the array built in getAtmosConfigInfoAsync.
            getAtmosConfigInfoRequest inValue = ((getAtmosConfigInfoRequest)(inValues[0]));
            return this.BegingetAtmosConfigInfo(inValue, callback, asyncState);
        }
        
        private object[] OnEndgetAtmosConfigInfo(System.IAsyncResult result) {
            getAtmosConfigInfoResponse retVal = this.EndgetAtmosConfigInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetAtmosConfigInfoCompleted(object state) {
            // Copies the base completion data into getAtmosConfigInfoCompletedEventArgs1 for
            // subscribers, so errors arrive in Error.
            if ((this.getAtmosConfigInfoCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getAtmosConfigInfoCompleted(this, new getAtmosConfigInfoCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getAtmosConfigInfoAsync(getAtmosConfigInfoRequest getAtmosConfigInfoRequest) {
            this.getAtmosConfigInfoAsync(getAtmosConfigInfoRequest, null);
        }
        
        /// <summary>
        /// Event-based getAtmosConfigInfo. The adapters are created once per client and reused on
        /// later calls.
        /// </summary>
        public void getAtmosConfigInfoAsync(getAtmosConfigInfoRequest getAtmosConfigInfoRequest, object userState) {
            if ((this.onBegingetAtmosConfigInfoDelegate == null)) {
                this.onBegingetAtmosConfigInfoDelegate = new BeginOperationDelegate(this.OnBegingetAtmosConfigInfo);
            }
            if ((this.onEndgetAtmosConfigInfoDelegate == null)) {
                this.onEndgetAtmosConfigInfoDelegate = new EndOperationDelegate(this.OnEndgetAtmosConfigInfo);
            }
            if ((this.ongetAtmosConfigInfoCompletedDelegate == null)) {
                this.ongetAtmosConfigInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetAtmosConfigInfoCompleted);
            }
            base.InvokeAsync(this.onBegingetAtmosConfigInfoDelegate, new object[] {
                        getAtmosConfigInfoRequest}, this.onEndgetAtmosConfigInfoDelegate, this.ongetAtmosConfigInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigResponse1 SystemManagementService_v1_1.getAtmosConfig(getAtmosConfigRequest1 request) {
            return base.Channel.getAtmosConfig(request);
        }
        
        /// <summary>
        /// Synchronous getAtmosConfig. It returns the inner response taken from the
        /// getAtmosConfigResponse1 wrapper.
        /// </summary>
        public getAtmosConfigResponse getAtmosConfig(getAtmosConfigRequest getAtmosConfigRequest) {
            getAtmosConfigRequest1 inValue = new getAtmosConfigRequest1();
            inValue.getAtmosConfigRequest = getAtmosConfigRequest;
            getAtmosConfigResponse1 retVal = ((SystemManagementService_v1_1)(this)).getAtmosConfig(inValue);
            return retVal.getAtmosConfigResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetAtmosConfig(getAtmosConfigRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetAtmosConfig(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetAtmosConfig(getAtmosConfigRequest getAtmosConfigRequest, System.AsyncCallback callback, object asyncState) {
            getAtmosConfigRequest1 inValue = new getAtmosConfigRequest1();
            inValue.getAtmosConfigRequest = getAtmosConfigRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetAtmosConfig(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigResponse1 SystemManagementService_v1_1.EndgetAtmosConfig(System.IAsyncResult result) {
            return base.Channel.EndgetAtmosConfig(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getAtmosConfigResponse EndgetAtmosConfig(System.IAsyncResult result) {
            getAtmosConfigResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetAtmosConfig(result);
            return retVal.getAtmosConfigResponse;
        }
        
        private System.IAsyncResult OnBegingetAtmosConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Adapter reading the single request placed by getAtmosConfigAsync.
            getAtmosConfigRequest inValue = ((getAtmosConfigRequest)(inValues[0]));
            return this.BegingetAtmosConfig(inValue, callback, asyncState);
        }
        
        private object[] OnEndgetAtmosConfig(System.IAsyncResult result) {
            // Packs the response as the only Results element for the completion args.
            getAtmosConfigResponse retVal = this.EndgetAtmosConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetAtmosConfigCompleted(object state) {
            // Skips raising getAtmosConfigCompleted when it has no handlers.
            if ((this.getAtmosConfigCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getAtmosConfigCompleted(this, new getAtmosConfigCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getAtmosConfigAsync(getAtmosConfigRequest getAtmosConfigRequest) {
            this.getAtmosConfigAsync(getAtmosConfigRequest, null);
        }
        
        /// <summary>
        /// Starts getAtmosConfig through InvokeAsync after ensuring its three adapters exist.
        /// Completion is reported through getAtmosConfigCompleted.
        /// </summary>
        public void getAtmosConfigAsync(getAtmosConfigRequest getAtmosConfigRequest, object userState) {
            if ((this.onBegingetAtmosConfigDelegate == null)) {
                this.onBegingetAtmosConfigDelegate = new BeginOperationDelegate(this.OnBegingetAtmosConfig);
            }
            if ((this.onEndgetAtmosConfigDelegate == null)) {
                this.onEndgetAtmosConfigDelegate = new EndOperationDelegate(this.OnEndgetAtmosConfig);
            }
            if ((this.ongetAtmosConfigCompletedDelegate == null)) {
                this.ongetAtmosConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetAtmosConfigCompleted);
            }
            base.InvokeAsync(this.onBegingetAtmosConfigDelegate, new object[] {
                        getAtmosConfigRequest}, this.onEndgetAtmosConfigDelegate, this.ongetAtmosConfigCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAtmosConfigResponse1 SystemManagementService_v1_1.setAtmosConfig(setAtmosConfigRequest1 request) {
            return base.Channel.setAtmosConfig(request);
        }
        
        /// <summary>
        /// Synchronous setAtmosConfig: the request goes out in a fresh setAtmosConfigRequest1, and
        /// the inner setAtmosConfigResponse is returned.
        /// </summary>
        public setAtmosConfigResponse setAtmosConfig(setAtmosConfigRequest setAtmosConfigRequest) {
            setAtmosConfigRequest1 inValue = new setAtmosConfigRequest1();
            inValue.setAtmosConfigRequest = setAtmosConfigRequest;
            setAtmosConfigResponse1 retVal = ((SystemManagementService_v1_1)(this)).setAtmosConfig(inValue);
            return retVal.setAtmosConfigResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetAtmosConfig(setAtmosConfigRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetAtmosConfig(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetAtmosConfig(setAtmosConfigRequest setAtmosConfigRequest, System.AsyncCallback callback, object asyncState) {
            setAtmosConfigRequest1 inValue = new setAtmosConfigRequest1();
            inValue.setAtmosConfigRequest = setAtmosConfigRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetAtmosConfig(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAtmosConfigResponse1 SystemManagementService_v1_1.EndsetAtmosConfig(System.IAsyncResult result) {
            return base.Channel.EndsetAtmosConfig(result);
        }
    }
}
