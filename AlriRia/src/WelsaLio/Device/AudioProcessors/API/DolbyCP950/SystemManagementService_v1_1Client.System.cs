/*
 * Exposes six device operations (system upgrade, certificate, system versions, serial number, and
 * setting and reading way parameters) through a WCF ClientBase proxy, each in up to three calling
 * styles: blocking, Begin/End, and event-based Async. Every style ends at base.Channel, the WCF
 * channel that sends the message. Public methods take and return the inner request and response
 * objects. Explicit interface methods take the wrapper types ending in 1, which carry those
 * objects as a single member. The public methods wrap the request, cast this to the interface to
 * reach the matching explicit method, and unwrap the reply. The Async methods cache their Begin,
 * End and completion delegates in fields on the client and reuse them on later calls.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        
        /// <summary>
        /// Explicit interface implementation that forwards the wrapped upgrade request unchanged to
        /// the channel. Callers reach it only through a SystemManagementService_v1_1 reference, so
        /// the public overload below can keep the simpler unwrapped signature. Any fault or
        /// communication exception raised by the channel passes straight through to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        performSystemUpgradeResponse1 SystemManagementService_v1_1.performSystemUpgrade(performSystemUpgradeRequest1 request) {
            return base.Channel.performSystemUpgrade(request);
        }
        
        /// <summary>
        /// Blocking upgrade call: puts the caller's request into a new
        /// performSystemUpgradeRequest1, sends it, and returns only the inner
        /// performSystemUpgradeResponse, so callers never handle the wrapper types. A null argument
        /// is not rejected here; it is simply carried as the wrapper's member.
        /// </summary>
        public performSystemUpgradeResponse performSystemUpgrade(performSystemUpgradeRequest performSystemUpgradeRequest) {
            performSystemUpgradeRequest1 inValue = new performSystemUpgradeRequest1();
            inValue.performSystemUpgradeRequest = performSystemUpgradeRequest;
            // The cast to the interface is required because the method taking
            // performSystemUpgradeRequest1 is an explicit implementation. The class itself has no
            // public overload that accepts the wrapper, so the call would not compile without the
            // cast.
            performSystemUpgradeResponse1 retVal = ((SystemManagementService_v1_1)(this)).performSystemUpgrade(inValue);
            // Unwraps the reply. If the channel returned a wrapper whose member is null, null is
            // what the caller receives.
            return retVal.performSystemUpgradeResponse;
        }
        
        /// <summary>
        /// Starts the wrapped upgrade call in the Begin/End pattern and returns the channel's
        /// IAsyncResult. The callback and asyncState are passed through untouched, so whatever the
        /// caller supplies comes back to it on completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginperformSystemUpgrade(performSystemUpgradeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginperformSystemUpgrade(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous counterpart of the blocking upgrade call. It wraps the request the same way
        /// and hands back the IAsyncResult, which must later be passed to EndperformSystemUpgrade
        /// on this same client to obtain the response or any exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginperformSystemUpgrade(performSystemUpgradeRequest performSystemUpgradeRequest, System.AsyncCallback callback, object asyncState) {
            performSystemUpgradeRequest1 inValue = new performSystemUpgradeRequest1();
            inValue.performSystemUpgradeRequest = performSystemUpgradeRequest;
            return ((SystemManagementService_v1_1)(this)).BeginperformSystemUpgrade(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by the explicit BeginperformSystemUpgrade and returns the
        /// wrapper. An error from the call surfaces here rather than at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        performSystemUpgradeResponse1 SystemManagementService_v1_1.EndperformSystemUpgrade(System.IAsyncResult result) {
            return base.Channel.EndperformSystemUpgrade(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous upgrade and unwraps the reply, mirroring the blocking method.
        /// It also serves as the End step that the event-based path reaches through
        /// OnEndperformSystemUpgrade.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public performSystemUpgradeResponse EndperformSystemUpgrade(System.IAsyncResult result) {
            performSystemUpgradeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndperformSystemUpgrade(result);
            return retVal.performSystemUpgradeResponse;
        }
        
        /// <summary>
        /// Adapter matching the BeginOperationDelegate signature that InvokeAsync expects.
        /// InvokeAsync hands back the same object[] that performSystemUpgradeAsync built, so the
        /// request is always element 0.
        /// </summary>
        private System.IAsyncResult OnBeginperformSystemUpgrade(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast fails with InvalidCastException only if the array holds something other
            // than a performSystemUpgradeRequest. A null element casts cleanly and is sent as a
            // null body.
            performSystemUpgradeRequest cast = ((performSystemUpgradeRequest)(inValues[0]));
            return this.BeginperformSystemUpgrade(cast, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter matching EndOperationDelegate. It packs the single response into a one-element
        /// array, and InvokeAsync delivers that array to the completion callback as e.Results. If
        /// the End call throws, the exception is reported through e.Error instead of being thrown
        /// to the caller.
        /// </summary>
        private object[] OnEndperformSystemUpgrade(System.IAsyncResult result) {
            performSystemUpgradeResponse retVal = this.EndperformSystemUpgrade(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts through a SendOrPostCallback, typically on
        /// the synchronization context captured when the call started. The state object is the
        /// InvokeAsyncCompletedEventArgs built by ClientBase, so the cast below matches what
        /// InvokeAsync supplies.
        /// </summary>
        private void OnperformSystemUpgradeCompleted(object state) {
            // With no handler attached, the result, including any error or cancellation, is
            // dropped without notice.
            if ((this.performSystemUpgradeHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Repackages results, error, cancel flag and user state into the
                // operation-specific event args, so subscribers receive typed arguments instead of
                // the raw base-class args.
                this.performSystemUpgradeHandler(this, new performSystemUpgradeCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the event-based call with a null user state. The
        /// completion event then carries null in UserState, which leaves callers unable to tell
        /// several overlapping upgrade calls apart.
        /// </summary>
        public void performSystemUpgradeAsync(performSystemUpgradeRequest performSystemUpgradeRequest) {
            this.performSystemUpgradeAsync(performSystemUpgradeRequest, null);
        }
        
        /// <summary>
        /// Event-based entry point: returns at once, and the result arrives later through the
        /// upgrade completion handler. The userState value travels unchanged to e.UserState,
        /// letting a caller match each completion to the call that started it.
        /// </summary>
        public void performSystemUpgradeAsync(performSystemUpgradeRequest performSystemUpgradeRequest, object userState) {
            // Each of the three delegates is created on first use and then reused by every later
            // call on this client. This saves allocating new delegate objects on each invocation;
            // the delegates always point at the same three private adapters.
            if ((this.onBeginperformSystemUpgradeDelegate == null)) {
                this.onBeginperformSystemUpgradeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginperformSystemUpgrade);
            }
            if ((this.onEndperformSystemUpgradeDelegate == null)) {
                this.onEndperformSystemUpgradeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndperformSystemUpgrade);
            }
            if ((this.onperformSystemUpgradeCompletedDelegate == null)) {
                this.onperformSystemUpgradeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnperformSystemUpgradeCompleted);
            }
            // ClientBase.InvokeAsync runs the Begin adapter with the one-element request array,
            // then the End adapter, then posts the completion callback with userState. Results and
            // any error reach the handler through that callback.
            base.InvokeAsync(this.onBeginperformSystemUpgradeDelegate, new object[] {
                        performSystemUpgradeRequest}, this.onEndperformSystemUpgradeDelegate, this.onperformSystemUpgradeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit implementation that sends the wrapped certificate request straight to the
        /// channel. The public getCertificate overload reaches it by casting this to the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCertificateResponse1 SystemManagementService_v1_1.getCertificate(getCertificateRequest1 request) {
            return base.Channel.getCertificate(request);
        }
        
        /// <summary>
        /// Blocking certificate call. Wrapping, interface cast and unwrapping work exactly as in
        /// performSystemUpgrade; only the request and response types differ.
        /// </summary>
        public getCertificateResponse getCertificate(getCertificateRequest getCertificateRequest) {
            getCertificateRequest1 inValue = new getCertificateRequest1();
            inValue.getCertificateRequest = getCertificateRequest;
            getCertificateResponse1 retVal = ((SystemManagementService_v1_1)(this)).getCertificate(inValue);
            return retVal.getCertificateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetCertificate(getCertificateRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetCertificate(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts a certificate request in the Begin/End pattern. The returned IAsyncResult must be
        /// handed to EndgetCertificate on this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetCertificate(getCertificateRequest getCertificateRequest, System.AsyncCallback callback, object asyncState) {
            getCertificateRequest1 inValue = new getCertificateRequest1();
            inValue.getCertificateRequest = getCertificateRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetCertificate(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCertificateResponse1 SystemManagementService_v1_1.EndgetCertificate(System.IAsyncResult result) {
            return base.Channel.EndgetCertificate(result);
        }
        
        /// <summary>
        /// Completes the asynchronous certificate call and unwraps the inner
        /// getCertificateResponse. Exceptions from the call are raised at this point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getCertificateResponse EndgetCertificate(System.IAsyncResult result) {
            getCertificateResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetCertificate(result);
            return retVal.getCertificateResponse;
        }
        
        private System.IAsyncResult OnBegingetCertificate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getCertificateRequest cast = ((getCertificateRequest)(inValues[0]));
            return this.BegingetCertificate(cast, callback, asyncState);
        }
        
        private object[] OnEndgetCertificate(System.IAsyncResult result) {
            getCertificateResponse retVal = this.EndgetCertificate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the certificate completion handler with typed getCertificateCompletedEventArgs.
        /// When no handler is attached, the outcome is discarded.
        /// </summary>
        private void OngetCertificateCompleted(object state) {
            if ((this.getCertificateHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getCertificateHandler(this, new getCertificateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getCertificateAsync(getCertificateRequest getCertificateRequest) {
            this.getCertificateAsync(getCertificateRequest, null);
        }
        
        /// <summary>
        /// Event-based certificate call. It builds and caches its own three delegates, separate
        /// from the upgrade ones, so the two operations never share callbacks.
        /// </summary>
        public void getCertificateAsync(getCertificateRequest getCertificateRequest, object userState) {
            if ((this.onBegingetCertificateDelegate == null)) {
                this.onBegingetCertificateDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetCertificate);
            }
            if ((this.onEndgetCertificateDelegate == null)) {
                this.onEndgetCertificateDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetCertificate);
            }
            if ((this.ongetCertificateCompletedDelegate == null)) {
                this.ongetCertificateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetCertificateCompleted);
            }
            base.InvokeAsync(this.onBegingetCertificateDelegate, new object[] {
                        getCertificateRequest}, this.onEndgetCertificateDelegate, this.ongetCertificateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the other operations, the explicit method returns getSystemVersionsResponse with
        /// no 1 suffix, and only the request side uses the wrapper type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSystemVersionsResponse SystemManagementService_v1_1.getSystemVersions(getSystemVersionsRequest1 request) {
            return base.Channel.getSystemVersions(request);
        }
        
        /// <summary>
        /// Returns the version list directly as a keyValuePair array taken from the response's
        /// getSystemVersionsResponse1 member, instead of returning a response object. A null member
        /// yields null rather than an empty array.
        /// </summary>
        public keyValuePair[] getSystemVersions(getSystemVersionsRequest getSystemVersionsRequest) {
            getSystemVersionsRequest1 inValue = new getSystemVersionsRequest1();
            inValue.getSystemVersionsRequest = getSystemVersionsRequest;
            getSystemVersionsResponse retVal = ((SystemManagementService_v1_1)(this)).getSystemVersions(inValue);
            // The member name and the type name are swapped compared with the other operations,
            // where the wrapper type ends in 1 and its member does not.
            return retVal.getSystemVersionsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetSystemVersions(getSystemVersionsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetSystemVersions(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetSystemVersions(getSystemVersionsRequest getSystemVersionsRequest, System.AsyncCallback callback, object asyncState) {
            getSystemVersionsRequest1 inValue = new getSystemVersionsRequest1();
            inValue.getSystemVersionsRequest = getSystemVersionsRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetSystemVersions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSystemVersionsResponse SystemManagementService_v1_1.EndgetSystemVersions(System.IAsyncResult result) {
            return base.Channel.EndgetSystemVersions(result);
        }
        
        /// <summary>
        /// Asynchronous counterpart of getSystemVersions. It unwraps to the same keyValuePair
        /// array, so both calling styles give callers identical data.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public keyValuePair[] EndgetSystemVersions(System.IAsyncResult result) {
            getSystemVersionsResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetSystemVersions(result);
            return retVal.getSystemVersionsResponse1;
        }
        
        private System.IAsyncResult OnBegingetSystemVersions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getSystemVersionsRequest cast = ((getSystemVersionsRequest)(inValues[0]));
            return this.BegingetSystemVersions(cast, callback, asyncState);
        }
        
        /// <summary>
        /// The array is placed as one element rather than spread out. For example, if the device
        /// reports 3 pairs, e.Results has length 1 and element 0 is the 3-element array.
        /// </summary>
        private object[] OnEndgetSystemVersions(System.IAsyncResult result) {
            keyValuePair[] retVal = this.EndgetSystemVersions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the version results to the handler as getSystemVersionsCompletedEventArgs.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void OngetSystemVersionsCompleted(object state) {
            if ((this.getSystemVersionsHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getSystemVersionsHandler(this, new getSystemVersionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getSystemVersionsAsync(getSystemVersionsRequest getSystemVersionsRequest) {
            this.getSystemVersionsAsync(getSystemVersionsRequest, null);
        }
        
        /// <summary>
        /// Event-based version query. Its delegates are cached per client on first use, and
        /// userState flows through to the completion event.
        /// </summary>
        public void getSystemVersionsAsync(getSystemVersionsRequest getSystemVersionsRequest, object userState) {
            if ((this.onBegingetSystemVersionsDelegate == null)) {
                this.onBegingetSystemVersionsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetSystemVersions);
            }
            if ((this.onEndgetSystemVersionsDelegate == null)) {
                this.onEndgetSystemVersionsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetSystemVersions);
            }
            if ((this.ongetSystemVersionsCompletedDelegate == null)) {
                this.ongetSystemVersionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetSystemVersionsCompleted);
            }
            base.InvokeAsync(this.onBegingetSystemVersionsDelegate, new object[] {
                        getSystemVersionsRequest}, this.onEndgetSystemVersionsDelegate, this.ongetSystemVersionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit implementation that forwards the wrapped serial-number request to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSerialNumberResponse1 SystemManagementService_v1_1.getSerialNumber(getSerialNumberRequest1 request) {
            return base.Channel.getSerialNumber(request);
        }
        
        /// <summary>
        /// Blocking serial-number query. It wraps the request, calls through the interface cast,
        /// and returns the inner getSerialNumberResponse.
        /// </summary>
        public getSerialNumberResponse getSerialNumber(getSerialNumberRequest getSerialNumberRequest) {
            getSerialNumberRequest1 inValue = new getSerialNumberRequest1();
            inValue.getSerialNumberRequest = getSerialNumberRequest;
            getSerialNumberResponse1 retVal = ((SystemManagementService_v1_1)(this)).getSerialNumber(inValue);
            return retVal.getSerialNumberResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetSerialNumber(getSerialNumberRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetSerialNumber(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begins the serial-number request. Completion is collected by passing the returned
        /// IAsyncResult to EndgetSerialNumber.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetSerialNumber(getSerialNumberRequest getSerialNumberRequest, System.AsyncCallback callback, object asyncState) {
            getSerialNumberRequest1 inValue = new getSerialNumberRequest1();
            inValue.getSerialNumberRequest = getSerialNumberRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetSerialNumber(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSerialNumberResponse1 SystemManagementService_v1_1.EndgetSerialNumber(System.IAsyncResult result) {
            return base.Channel.EndgetSerialNumber(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getSerialNumberResponse EndgetSerialNumber(System.IAsyncResult result) {
            getSerialNumberResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetSerialNumber(result);
            return retVal.getSerialNumberResponse;
        }
        
        private System.IAsyncResult OnBegingetSerialNumber(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getSerialNumberRequest cast = ((getSerialNumberRequest)(inValues[0]));
            return this.BegingetSerialNumber(cast, callback, asyncState);
        }
        
        private object[] OnEndgetSerialNumber(System.IAsyncResult result) {
            getSerialNumberResponse retVal = this.EndgetSerialNumber(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Serial-number completion callback. It casts the posted state to
        /// InvokeAsyncCompletedEventArgs and raises the handler with typed args, but only when a
        /// handler is attached.
        /// </summary>
        private void OngetSerialNumberCompleted(object state) {
            if ((this.getSerialNumberHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getSerialNumberHandler(this, new getSerialNumberCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getSerialNumberAsync(getSerialNumberRequest getSerialNumberRequest) {
            this.getSerialNumberAsync(getSerialNumberRequest, null);
        }
        
        /// <summary>
        /// Event-based serial-number query. It lazily creates its delegates once, then lets
        /// InvokeAsync run Begin, End and the completion callback in that order.
        /// </summary>
        public void getSerialNumberAsync(getSerialNumberRequest getSerialNumberRequest, object userState) {
            if ((this.onBegingetSerialNumberDelegate == null)) {
                this.onBegingetSerialNumberDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetSerialNumber);
            }
            if ((this.onEndgetSerialNumberDelegate == null)) {
                this.onEndgetSerialNumberDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetSerialNumber);
            }
            if ((this.ongetSerialNumberCompletedDelegate == null)) {
                this.ongetSerialNumberCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetSerialNumberCompleted);
            }
            base.InvokeAsync(this.onBegingetSerialNumberDelegate, new object[] {
                        getSerialNumberRequest}, this.onEndgetSerialNumberDelegate, this.ongetSerialNumberCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit implementation that sends the wrapped way-parameter update to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWayParamsResponse1 SystemManagementService_v1_1.setWayParams(setWayParamsRequest1 request) {
            return base.Channel.setWayParams(request);
        }
        
        /// <summary>
        /// Blocking update of way parameters. The caller's setWayParamsRequest is wrapped, sent,
        /// and the inner setWayParamsResponse is returned.
        /// </summary>
        public setWayParamsResponse setWayParams(setWayParamsRequest setWayParamsRequest) {
            setWayParamsRequest1 inValue = new setWayParamsRequest1();
            inValue.setWayParamsRequest = setWayParamsRequest;
            setWayParamsResponse1 retVal = ((SystemManagementService_v1_1)(this)).setWayParams(inValue);
            return retVal.setWayParamsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetWayParams(setWayParamsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetWayParams(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the way-parameter update asynchronously. The matching EndsetWayParams call
        /// returns the response or throws the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetWayParams(setWayParamsRequest setWayParamsRequest, System.AsyncCallback callback, object asyncState) {
            setWayParamsRequest1 inValue = new setWayParamsRequest1();
            inValue.setWayParamsRequest = setWayParamsRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetWayParams(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWayParamsResponse1 SystemManagementService_v1_1.EndsetWayParams(System.IAsyncResult result) {
            return base.Channel.EndsetWayParams(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setWayParamsResponse EndsetWayParams(System.IAsyncResult result) {
            setWayParamsResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetWayParams(result);
            return retVal.setWayParamsResponse;
        }
        
        private System.IAsyncResult OnBeginsetWayParams(object[] inValues, System.AsyncCallback callback, object asyncState) {
            setWayParamsRequest cast = ((setWayParamsRequest)(inValues[0]));
            return this.BeginsetWayParams(cast, callback, asyncState);
        }
        
        private object[] OnEndsetWayParams(System.IAsyncResult result) {
            setWayParamsResponse retVal = this.EndsetWayParams(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the way-parameter update handler with setWayParamsCompletedEventArgs. Errors and
        /// cancellation reach subscribers only through those args.
        /// </summary>
        private void OnsetWayParamsCompleted(object state) {
            if ((this.setWayParamsHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setWayParamsHandler(this, new setWayParamsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void setWayParamsAsync(setWayParamsRequest setWayParamsRequest) {
            this.setWayParamsAsync(setWayParamsRequest, null);
        }
        
        /// <summary>
        /// Event-based way-parameter update. As in the other Async methods, its three delegates are
        /// cached on first use and userState is passed through to the completion event.
        /// </summary>
        public void setWayParamsAsync(setWayParamsRequest setWayParamsRequest, object userState) {
            if ((this.onBeginsetWayParamsDelegate == null)) {
                this.onBeginsetWayParamsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetWayParams);
            }
            if ((this.onEndsetWayParamsDelegate == null)) {
                this.onEndsetWayParamsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetWayParams);
            }
            if ((this.onsetWayParamsCompletedDelegate == null)) {
                this.onsetWayParamsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetWayParamsCompleted);
            }
            base.InvokeAsync(this.onBeginsetWayParamsDelegate, new object[] {
                        setWayParamsRequest}, this.onEndsetWayParamsDelegate, this.onsetWayParamsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit implementation for reading way parameters. It passes the wrapped request
        /// directly to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWayParamsResponse1 SystemManagementService_v1_1.getWayParams(getWayParamsRequest1 request) {
            return base.Channel.getWayParams(request);
        }
        
        /// <summary>
        /// Blocking read of way parameters. It wraps the request in getWayParamsRequest1 and
        /// returns only the inner getWayParamsResponse.
        /// </summary>
        public getWayParamsResponse getWayParams(getWayParamsRequest getWayParamsRequest) {
            getWayParamsRequest1 inValue = new getWayParamsRequest1();
            inValue.getWayParamsRequest = getWayParamsRequest;
            getWayParamsResponse1 retVal = ((SystemManagementService_v1_1)(this)).getWayParams(inValue);
            return retVal.getWayParamsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetWayParams(getWayParamsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetWayParams(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begins an asynchronous read of way parameters by wrapping the request the same way as
        /// the blocking call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetWayParams(getWayParamsRequest getWayParamsRequest, System.AsyncCallback callback, object asyncState) {
            getWayParamsRequest1 inValue = new getWayParamsRequest1();
            inValue.getWayParamsRequest = getWayParamsRequest;
            // As in the other Begin wrappers, the interface cast is needed to reach the explicit
            // method that takes the wrapper type.
            return ((SystemManagementService_v1_1)(this)).BegingetWayParams(inValue, callback, asyncState);
        }
    }
}
