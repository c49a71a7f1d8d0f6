/*
 * Wraps a SOAP service channel so callers can reach its macro, gain and mute operations in three
 * styles: blocking calls, Begin/End pairs that take an IAsyncResult, and fire-and-forget *Async
 * methods that report back through completion events. Public methods take the bare request object,
 * put it into a wrapper message type (the name ending in 1), and call the matching explicit
 * interface member, which hands the wrapper to base.Channel. The reply comes back wrapped in the
 * same way and is unwrapped before it is returned. The *Async methods drive the Begin/End pair
 * through ClientBase.InvokeAsync, using handler delegates that each operation caches in its own
 * fields.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    using System;
    
    
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        
        /// <summary>
        /// Completion callback for listMacrosAsync. InvokeAsync runs it once the End step has
        /// produced results or an error. If nothing is subscribed to listMacrosCompleted, the
        /// outcome is dropped without notice, including any error.
        /// </summary>
        private void OnlistMacrosCompleted(object state) {
            if ((this.listMacrosCompleted != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the untyped
                // state, so this cast cannot fail when the method is reached through
                // onlistMacrosCompletedDelegate.
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args get the whole Results array, not just its first element, along
                // with the error, the cancellation flag and the caller's userState, so a handler
                // can tell apart overlapping calls that share one client.
                this.listMacrosCompleted(this, new listMacrosCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null userState. The completed event then
        /// carries null in UserState, which is fine unless several calls are in flight and must be
        /// told apart.
        /// </summary>
        public void listMacrosAsync(listMacrosRequest listMacrosRequest) {
            this.listMacrosAsync(listMacrosRequest, null);
        }
        
        /// <summary>
        /// Each of the three handler delegates is created on the first call and reused after that.
        /// The checks take no lock, so first calls made at the same moment could each build an
        /// equivalent delegate, and the last assignment stays.
        /// </summary>
        public void listMacrosAsync(listMacrosRequest listMacrosRequest, object userState) {
            if ((this.onBeginlistMacrosDelegate == null)) {
                this.onBeginlistMacrosDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginlistMacros);
            }
            if ((this.onEndlistMacrosDelegate == null)) {
                this.onEndlistMacrosDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndlistMacros);
            }
            if ((this.onlistMacrosCompletedDelegate == null)) {
                // A SendOrPostCallback lets InvokeAsync post the completion step through the
                // synchronization context it captured, so the event handler runs in the caller's
                // context, such as a UI thread, and not on the I/O thread.
                this.onlistMacrosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnlistMacrosCompleted);
            }
            // The request travels in a one-element object array. InvokeAsync passes that array to
            // the begin delegate, passes the IAsyncResult to the end delegate, and sends the
            // packaged outcome to the completion delegate.
            base.InvokeAsync(this.onBeginlistMacrosDelegate, new object[] {
                        listMacrosRequest}, this.onEndlistMacrosDelegate, this.onlistMacrosCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that works on the wrapper message. The Advanced browsable
        /// state hides it from the usual member lists, so callers are steered to the public
        /// overload that takes the bare request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCurrentMacroResponse1 SystemManagementService_v1_1.getCurrentMacro(getCurrentMacroRequest1 request) {
            // The channel is the proxy that ClientBase builds for SystemManagementService_v1_1.
            // Calling it blocks until the reply arrives or the channel throws, for example on a
            // timeout or a fault.
            return base.Channel.getCurrentMacro(request);
        }
        
        /// <summary>
        /// Blocking call. It wraps the request, sends it through the interface member, and returns
        /// the inner response, so callers never deal with the wrapper types.
        /// </summary>
        public getCurrentMacroResponse getCurrentMacro(getCurrentMacroRequest getCurrentMacroRequest) {
            getCurrentMacroRequest1 inValue = new getCurrentMacroRequest1();
            inValue.getCurrentMacroRequest = getCurrentMacroRequest;
            // The cast to the interface is needed because an explicit interface member can only be
            // called through an interface-typed reference. Without the cast, no public overload
            // accepts getCurrentMacroRequest1.
            getCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).getCurrentMacro(inValue);
            // Only the getCurrentMacroResponse property of the wrapper is returned. Anything else
            // the wrapper carries is not passed back to the caller.
            return retVal.getCurrentMacroResponse;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous call and returns at once. The callback fires when the
        /// reply is ready, and asyncState is carried unchanged in the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetCurrentMacro(getCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetCurrentMacro(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public start of the Begin/End pair. The caller must later pass the IAsyncResult it
        /// returns to EndgetCurrentMacro, usually from inside the callback, to collect the reply or
        /// see the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetCurrentMacro(getCurrentMacroRequest getCurrentMacroRequest, System.AsyncCallback callback, object asyncState) {
            getCurrentMacroRequest1 inValue = new getCurrentMacroRequest1();
            inValue.getCurrentMacroRequest = getCurrentMacroRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetCurrentMacro(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel call for the given IAsyncResult. Any exception from the call is
        /// raised here, not in BegingetCurrentMacro.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCurrentMacroResponse1 SystemManagementService_v1_1.EndgetCurrentMacro(System.IAsyncResult result) {
            return base.Channel.EndgetCurrentMacro(result);
        }
        
        /// <summary>
        /// Pairs with the public BegingetCurrentMacro. It unwraps the reply in the same way the
        /// blocking getCurrentMacro does, so both paths hand the caller the same response type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getCurrentMacroResponse EndgetCurrentMacro(System.IAsyncResult result) {
            getCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetCurrentMacro(result);
            return retVal.getCurrentMacroResponse;
        }
        
        /// <summary>
        /// Begin adapter for InvokeAsync. getCurrentMacroAsync always builds inValues with exactly
        /// one element, the request, so index 0 is the only slot read. A different array shape
        /// would throw here.
        /// </summary>
        private System.IAsyncResult OnBegingetCurrentMacro(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getCurrentMacroRequest inValue = ((getCurrentMacroRequest)(inValues[0]));
            return this.BegingetCurrentMacro(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter. It turns the typed reply into a one-element object array, because
        /// InvokeAsync stores whatever this returns as the Results of its completed-event args.
        /// </summary>
        private object[] OnEndgetCurrentMacro(System.IAsyncResult result) {
            getCurrentMacroResponse retVal = this.EndgetCurrentMacro(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If the End step threw, ClientBase records the exception in e.Error, and it reaches
        /// handlers here instead of the code that called getCurrentMacroAsync.
        /// </summary>
        private void OngetCurrentMacroCompleted(object state) {
            if ((this.getCurrentMacroCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getCurrentMacroCompleted(this, new getCurrentMacroCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getCurrentMacroAsync(getCurrentMacroRequest getCurrentMacroRequest) {
            this.getCurrentMacroAsync(getCurrentMacroRequest, null);
        }
        
        /// <summary>
        /// Event-based start for getCurrentMacro. The caller gets nothing back directly. The reply,
        /// the error or the cancellation arrives later through getCurrentMacroCompleted.
        /// </summary>
        public void getCurrentMacroAsync(getCurrentMacroRequest getCurrentMacroRequest, object userState) {
            if ((this.onBegingetCurrentMacroDelegate == null)) {
                this.onBegingetCurrentMacroDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetCurrentMacro);
            }
            if ((this.onEndgetCurrentMacroDelegate == null)) {
                this.onEndgetCurrentMacroDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetCurrentMacro);
            }
            if ((this.ongetCurrentMacroCompletedDelegate == null)) {
                this.ongetCurrentMacroCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetCurrentMacroCompleted);
            }
            // The call goes out through OnBegingetCurrentMacro, then BegingetCurrentMacro, then
            // the channel. When it completes, OnEndgetCurrentMacro and then
            // OngetCurrentMacroCompleted run, in that order.
            base.InvokeAsync(this.onBegingetCurrentMacroDelegate, new object[] {
                        getCurrentMacroRequest}, this.onEndgetCurrentMacroDelegate, this.ongetCurrentMacroCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit channel pass-through for setCurrentMacro. Like the other explicit members, it
        /// only forwards the wrapper and adds no checks or retries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setCurrentMacroResponse1 SystemManagementService_v1_1.setCurrentMacro(setCurrentMacroRequest1 request) {
            return base.Channel.setCurrentMacro(request);
        }
        
        /// <summary>
        /// Blocking call that sends the wrapped setCurrentMacro request and returns the inner
        /// response. A channel exception reaches the caller unchanged.
        /// </summary>
        public setCurrentMacroResponse setCurrentMacro(setCurrentMacroRequest setCurrentMacroRequest) {
            setCurrentMacroRequest1 inValue = new setCurrentMacroRequest1();
            inValue.setCurrentMacroRequest = setCurrentMacroRequest;
            setCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).setCurrentMacro(inValue);
            return retVal.setCurrentMacroResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetCurrentMacro(setCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetCurrentMacro(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetCurrentMacro(setCurrentMacroRequest setCurrentMacroRequest, System.AsyncCallback callback, object asyncState) {
            setCurrentMacroRequest1 inValue = new setCurrentMacroRequest1();
            inValue.setCurrentMacroRequest = setCurrentMacroRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetCurrentMacro(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setCurrentMacroResponse1 SystemManagementService_v1_1.EndsetCurrentMacro(System.IAsyncResult result) {
            return base.Channel.EndsetCurrentMacro(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setCurrentMacroResponse EndsetCurrentMacro(System.IAsyncResult result) {
            setCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetCurrentMacro(result);
            return retVal.setCurrentMacroResponse;
        }
        
        /// <summary>
        /// Begin adapter for setCurrentMacroAsync. It reads the single request that
        /// setCurrentMacroAsync put at index 0 and hands it to the public Begin method, which wraps
        /// it.
        /// </summary>
        private System.IAsyncResult OnBeginsetCurrentMacro(object[] inValues, System.AsyncCallback callback, object asyncState) {
            setCurrentMacroRequest inValue = ((setCurrentMacroRequest)(inValues[0]));
            return this.BeginsetCurrentMacro(inValue, callback, asyncState);
        }
        
        private object[] OnEndsetCurrentMacro(System.IAsyncResult result) {
            setCurrentMacroResponse retVal = this.EndsetCurrentMacro(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises setCurrentMacroCompleted only when a handler is attached. The state is the args
        /// object InvokeAsync built, and it already holds the one-element result array from
        /// OnEndsetCurrentMacro.
        /// </summary>
        private void OnsetCurrentMacroCompleted(object state) {
            if ((this.setCurrentMacroCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setCurrentMacroCompleted(this, new setCurrentMacroCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void setCurrentMacroAsync(setCurrentMacroRequest setCurrentMacroRequest) {
            this.setCurrentMacroAsync(setCurrentMacroRequest, null);
        }
        
        /// <summary>
        /// Uses the same lazy caching as the other *Async methods, with its own three fields, so
        /// the handlers of one operation never get mixed up with those of another.
        /// </summary>
        public void setCurrentMacroAsync(setCurrentMacroRequest setCurrentMacroRequest, object userState) {
            if ((this.onBeginsetCurrentMacroDelegate == null)) {
                this.onBeginsetCurrentMacroDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetCurrentMacro);
            }
            if ((this.onEndsetCurrentMacroDelegate == null)) {
                this.onEndsetCurrentMacroDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetCurrentMacro);
            }
            if ((this.onsetCurrentMacroCompletedDelegate == null)) {
                this.onsetCurrentMacroCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetCurrentMacroCompleted);
            }
            base.InvokeAsync(this.onBeginsetCurrentMacroDelegate, new object[] {
                        setCurrentMacroRequest}, this.onEndsetCurrentMacroDelegate, this.onsetCurrentMacroCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGainResponse1 SystemManagementService_v1_1.getGain(getGainRequest1 request) {
            return base.Channel.getGain(request);
        }
        
        /// <summary>
        /// Blocking getGain follows the same wrap, call and unwrap steps: getGainRequest goes into
        /// getGainRequest1.getGainRequest, and the reply is read from
        /// getGainResponse1.getGainResponse.
        /// </summary>
        public getGainResponse getGain(getGainRequest getGainRequest) {
            getGainRequest1 inValue = new getGainRequest1();
            inValue.getGainRequest = getGainRequest;
            getGainResponse1 retVal = ((SystemManagementService_v1_1)(this)).getGain(inValue);
            return retVal.getGainResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetGain(getGainRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetGain(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetGain(getGainRequest getGainRequest, System.AsyncCallback callback, object asyncState) {
            getGainRequest1 inValue = new getGainRequest1();
            inValue.getGainRequest = getGainRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetGain(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGainResponse1 SystemManagementService_v1_1.EndgetGain(System.IAsyncResult result) {
            return base.Channel.EndgetGain(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getGainResponse EndgetGain(System.IAsyncResult result) {
            getGainResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetGain(result);
            return retVal.getGainResponse;
        }
        
        /// <summary>
        /// Example for getGainAsync(r, "a"): inValues is {r}, r is cast back here, BegingetGain
        /// wraps it as getGainRequest1, and the returned IAsyncResult lets InvokeAsync call
        /// OnEndgetGain later.
        /// </summary>
        private System.IAsyncResult OnBegingetGain(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getGainRequest inValue = ((getGainRequest)(inValues[0]));
            return this.BegingetGain(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// The array returned here becomes e.Results in OngetGainCompleted. This is how the typed
        /// getGainResponse reaches getGainCompletedEventArgs1.
        /// </summary>
        private object[] OnEndgetGain(System.IAsyncResult result) {
            getGainResponse retVal = this.EndgetGain(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetGainCompleted(object state) {
            if ((this.getGainCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getGainCompleted(this, new getGainCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getGainAsync(getGainRequest getGainRequest) {
            this.getGainAsync(getGainRequest, null);
        }
        
        /// <summary>
        /// The userState given here comes back unchanged as e.UserState in OngetGainCompleted, so a
        /// handler can match each reply to its request.
        /// </summary>
        public void getGainAsync(getGainRequest getGainRequest, object userState) {
            if ((this.onBegingetGainDelegate == null)) {
                this.onBegingetGainDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetGain);
            }
            if ((this.onEndgetGainDelegate == null)) {
                this.onEndgetGainDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetGain);
            }
            if ((this.ongetGainCompletedDelegate == null)) {
                this.ongetGainCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetGainCompleted);
            }
            base.InvokeAsync(this.onBegingetGainDelegate, new object[] {
                        getGainRequest}, this.onEndgetGainDelegate, this.ongetGainCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setGainResponse1 SystemManagementService_v1_1.setGain(setGainRequest1 request) {
            return base.Channel.setGain(request);
        }
        
        /// <summary>
        /// Blocking setGain. It returns only after the channel reply arrives, so calling it on a UI
        /// thread stalls that thread for the full round trip.
        /// </summary>
        public setGainResponse setGain(setGainRequest setGainRequest) {
            setGainRequest1 inValue = new setGainRequest1();
            inValue.setGainRequest = setGainRequest;
            setGainResponse1 retVal = ((SystemManagementService_v1_1)(this)).setGain(inValue);
            return retVal.setGainResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetGain(setGainRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetGain(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetGain(setGainRequest setGainRequest, System.AsyncCallback callback, object asyncState) {
            setGainRequest1 inValue = new setGainRequest1();
            inValue.setGainRequest = setGainRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetGain(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setGainResponse1 SystemManagementService_v1_1.EndsetGain(System.IAsyncResult result) {
            return base.Channel.EndsetGain(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setGainResponse EndsetGain(System.IAsyncResult result) {
            setGainResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetGain(result);
            return retVal.setGainResponse;
        }
        
        /// <summary>
        /// Begin adapter for setGainAsync. It casts the only element of inValues back to
        /// setGainRequest and starts the wrapped call through the public BeginsetGain.
        /// </summary>
        private System.IAsyncResult OnBeginsetGain(object[] inValues, System.AsyncCallback callback, object asyncState) {
            setGainRequest inValue = ((setGainRequest)(inValues[0]));
            return this.BeginsetGain(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter for setGainAsync. It gets the reply through the public EndsetGain, so any
        /// exception is raised here, and ClientBase then records it as the error for the completed
        /// event.
        /// </summary>
        private object[] OnEndsetGain(System.IAsyncResult result) {
            setGainResponse retVal = this.EndsetGain(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the untyped InvokeAsync outcome into setGainCompletedEventArgs1. Handlers should
        /// check Error and Cancelled before reading the result.
        /// </summary>
        private void OnsetGainCompleted(object state) {
            if ((this.setGainCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setGainCompleted(this, new setGainCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void setGainAsync(setGainRequest setGainRequest) {
            this.setGainAsync(setGainRequest, null);
        }
        
        /// <summary>
        /// Example for setGainAsync(r, "tag"): InvokeAsync calls OnBeginsetGain with {r}, then
        /// OnEndsetGain returns {response}, then OnsetGainCompleted raises setGainCompleted with
        /// UserState "tag".
        /// </summary>
        public void setGainAsync(setGainRequest setGainRequest, object userState) {
            if ((this.onBeginsetGainDelegate == null)) {
                this.onBeginsetGainDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetGain);
            }
            if ((this.onEndsetGainDelegate == null)) {
                this.onEndsetGainDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetGain);
            }
            if ((this.onsetGainCompletedDelegate == null)) {
                this.onsetGainCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetGainCompleted);
            }
            base.InvokeAsync(this.onBeginsetGainDelegate, new object[] {
                        setGainRequest}, this.onEndsetGainDelegate, this.onsetGainCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMuteResponse1 SystemManagementService_v1_1.getMute(getMuteRequest1 request) {
            return base.Channel.getMute(request);
        }
        
        /// <summary>
        /// Blocking getMute. It puts the request into getMuteRequest1 and returns
        /// getMuteResponse1.getMuteResponse from the channel reply.
        /// </summary>
        public getMuteResponse getMute(getMuteRequest getMuteRequest) {
            getMuteRequest1 inValue = new getMuteRequest1();
            inValue.getMuteRequest = getMuteRequest;
            getMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).getMute(inValue);
            return retVal.getMuteResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetMute(getMuteRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetMute(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetMute(getMuteRequest getMuteRequest, System.AsyncCallback callback, object asyncState) {
            getMuteRequest1 inValue = new getMuteRequest1();
            inValue.getMuteRequest = getMuteRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetMute(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMuteResponse1 SystemManagementService_v1_1.EndgetMute(System.IAsyncResult result) {
            return base.Channel.EndgetMute(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getMuteResponse EndgetMute(System.IAsyncResult result) {
            getMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetMute(result);
            return retVal.getMuteResponse;
        }
        
        /// <summary>
        /// Begin adapter for getMuteAsync, built like those of the other operations: one request at
        /// index 0, forwarded to the public BegingetMute.
        /// </summary>
        private System.IAsyncResult OnBegingetMute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getMuteRequest inValue = ((getMuteRequest)(inValues[0]));
            return this.BegingetMute(inValue, callback, asyncState);
        }
        
        private object[] OnEndgetMute(System.IAsyncResult result) {
            getMuteResponse retVal = this.EndgetMute(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing when getMuteCompleted has no subscriber. The call still runs on the
        /// channel, but its result is dropped.
        /// </summary>
        private void OngetMuteCompleted(object state) {
            if ((this.getMuteCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getMuteCompleted(this, new getMuteCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getMuteAsync(getMuteRequest getMuteRequest) {
            this.getMuteAsync(getMuteRequest, null);
        }
        
        /// <summary>
        /// Starts getMute without blocking. The reply comes through getMuteCompleted, in the
        /// context captured when InvokeAsync was called.
        /// </summary>
        public void getMuteAsync(getMuteRequest getMuteRequest, object userState) {
            if ((this.onBegingetMuteDelegate == null)) {
                this.onBegingetMuteDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetMute);
            }
            if ((this.onEndgetMuteDelegate == null)) {
                this.onEndgetMuteDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetMute);
            }
            if ((this.ongetMuteCompletedDelegate == null)) {
                this.ongetMuteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetMuteCompleted);
            }
            base.InvokeAsync(this.onBegingetMuteDelegate, new object[] {
                        getMuteRequest}, this.onEndgetMuteDelegate, this.ongetMuteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMuteResponse1 SystemManagementService_v1_1.setMute(setMuteRequest1 request) {
            return base.Channel.setMute(request);
        }
        
        /// <summary>
        /// Blocking setMute. It wraps the request, calls the explicit interface member, and returns
        /// the unwrapped setMuteResponse.
        /// </summary>
        public setMuteResponse setMute(setMuteRequest setMuteRequest) {
            setMuteRequest1 inValue = new setMuteRequest1();
            inValue.setMuteRequest = setMuteRequest;
            setMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).setMute(inValue);
            return retVal.setMuteResponse;
        }
        
        /// <summary>
        /// Explicit start of the channel's asynchronous setMute call. The wrapper request, the
        /// callback and the state go to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetMute(setMuteRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetMute(request, callback, asyncState);
        }
    }
}
