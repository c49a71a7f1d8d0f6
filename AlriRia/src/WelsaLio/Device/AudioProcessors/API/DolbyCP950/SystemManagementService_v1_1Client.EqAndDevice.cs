/*
 * Gives callers of the device's system management service three ways to run operations on bass
 * management, global EQ, device info and device alarms: a blocking call, a Begin/End pair, and an
 * event-based Async call that reports through a Completed event. Each public call wraps its bare
 * request in a generated message wrapper and passes it to an explicit interface member, which
 * forwards it to the ClientBase channel; the reply is then unwrapped. On the event path, XAsync
 * hands three delegates to ClientBase.InvokeAsync, which calls OnBeginX to start the call, OnEndX
 * to collect the result, and then posts OnXCompleted to raise the event. Those delegates live in
 * per-instance fields, created on first use and reused afterwards.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    using System;
    
    
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        
        /// <summary>
        /// ClientBase.InvokeAsync posts this callback after the end delegate has run, so handlers
        /// run on the synchronization context captured when the Async call began, not on the I/O
        /// thread that completed the call.
        /// </summary>
        private void OnisBassManagementEnabledCompleted(object state) {
            // With no subscriber, the result and any error are dropped without a trace, because
            // nothing else observes the outcome of an Async call.
            if ((this.isBassManagementEnabledCompleted != null)) {
                // The state is always the InvokeAsyncCompletedEventArgs that ClientBase builds,
                // and when the call succeeded its Results is the object array returned by
                // OnEndisBassManagementEnabled.
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged, so a handler should check
                // Error before using the result, and UserState lets it tell apart several calls
                // that are in flight at once.
                this.isBassManagementEnabledCompleted(this, new isBassManagementEnabledCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null user state, so the Completed handler gets a null UserState
        /// and cannot tell concurrent calls apart by it.
        /// </summary>
        public void isBassManagementEnabledAsync(isBassManagementEnabledRequest isBassManagementEnabledRequest) {
            this.isBassManagementEnabledAsync(isBassManagementEnabledRequest, null);
        }
        
        /// <summary>
        /// Returns at once, and the outcome arrives only through isBassManagementEnabledCompleted,
        /// so a caller must subscribe before starting the call or the result is lost.
        /// </summary>
        public void isBassManagementEnabledAsync(isBassManagementEnabledRequest isBassManagementEnabledRequest, object userState) {
            // Each of the three delegates is built on the first call and kept in a field, so later
            // calls on the same client reuse the same instances.
            if ((this.onBeginisBassManagementEnabledDelegate == null)) {
                this.onBeginisBassManagementEnabledDelegate = new BeginOperationDelegate(this.OnBeginisBassManagementEnabled);
            }
            if ((this.onEndisBassManagementEnabledDelegate == null)) {
                this.onEndisBassManagementEnabledDelegate = new EndOperationDelegate(this.OnEndisBassManagementEnabled);
            }
            if ((this.onisBassManagementEnabledCompletedDelegate == null)) {
                this.onisBassManagementEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisBassManagementEnabledCompleted);
            }
            // The request goes in as the only element of the argument array, which the begin
            // delegate reads back at index 0. The delegate order fixes the sequence: begin, then
            // end, then the completed callback.
            base.InvokeAsync(this.onBeginisBassManagementEnabledDelegate, new object[] {
                        isBassManagementEnabledRequest}, this.onEndisBassManagementEnabledDelegate, this.onisBassManagementEnabledCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This explicit interface member is the only route by which the synchronous call reaches
        /// the channel, and it works on the wrapper message type. EditorBrowsable Advanced hides it
        /// from normal IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableBassManagementResponse1 SystemManagementService_v1_1.enableBassManagement(enableBassManagementRequest1 request) {
            return base.Channel.enableBassManagement(request);
        }
        
        /// <summary>
        /// Blocks until the device replies, and faults or communication failures surface as
        /// exceptions thrown from the channel call.
        /// </summary>
        public enableBassManagementResponse enableBassManagement(enableBassManagementRequest enableBassManagementRequest) {
            // The channel contract takes the wrapper message, so the caller's bare request is
            // placed inside a new wrapper before sending.
            enableBassManagementRequest1 inValue = new enableBassManagementRequest1();
            inValue.enableBassManagementRequest = enableBassManagementRequest;
            // The cast to the interface is what reaches the explicit implementation, because
            // explicit members cannot be called through the class type.
            enableBassManagementResponse1 retVal = ((SystemManagementService_v1_1)(this)).enableBassManagement(inValue);
            // Only the inner response body goes back to the caller, and the wrapper object is
            // discarded here.
            return retVal.@enableBassManagementResponse;
        }
        
        /// <summary>
        /// The callback and asyncState go straight to the channel, and the channel hands them back
        /// through the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginenableBassManagement(enableBassManagementRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableBassManagement(request, callback, asyncState);
        }
        
        /// <summary>
        /// The IAsyncResult returned here must later be passed to EndenableBassManagement to get
        /// the reply, and any error from the call is observed there.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginenableBassManagement(enableBassManagementRequest enableBassManagementRequest, System.AsyncCallback callback, object asyncState) {
            enableBassManagementRequest1 inValue = new enableBassManagementRequest1();
            inValue.enableBassManagementRequest = enableBassManagementRequest;
            return ((SystemManagementService_v1_1)(this)).BeginenableBassManagement(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the operation has not finished yet, and rethrows any error that happened
        /// during the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableBassManagementResponse1 SystemManagementService_v1_1.EndenableBassManagement(System.IAsyncResult result) {
            return base.Channel.EndenableBassManagement(result);
        }
        
        /// <summary>
        /// Unwraps the body the same way the synchronous method does, so both paths give callers
        /// the same response type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public enableBassManagementResponse EndenableBassManagement(System.IAsyncResult result) {
            enableBassManagementResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndenableBassManagement(result);
            return retVal.@enableBassManagementResponse;
        }
        
        /// <summary>
        /// InvokeAsync calls this begin delegate with the array built in enableBassManagementAsync,
        /// so index 0 holds the request; an array of any other shape would fail the cast.
        /// </summary>
        private System.IAsyncResult OnBeginenableBassManagement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            enableBassManagementRequest inValue = ((enableBassManagementRequest)(inValues[0]));
            return this.BeginenableBassManagement(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// This end delegate packs the unwrapped reply into a one-element array, and that array
        /// becomes Results in the completed event args.
        /// </summary>
        private object[] OnEndenableBassManagement(System.IAsyncResult result) {
            enableBassManagementResponse retVal = this.EndenableBassManagement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The completed callback for enableBassManagement follows the same rules as the bass
        /// management query: it raises the event only when a handler is attached, and passes the
        /// error, cancellation flag and user state through.
        /// </summary>
        private void OnenableBassManagementCompleted(object state) {
            if ((this.enableBassManagementCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.enableBassManagementCompleted(this, new enableBassManagementCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void enableBassManagementAsync(enableBassManagementRequest enableBassManagementRequest) {
            this.enableBassManagementAsync(enableBassManagementRequest, null);
        }
        
        /// <summary>
        /// The delegates are built lazily in the same way as in the other Async methods, so the
        /// first call on a client pays the allocation and later calls do not.
        /// </summary>
        public void enableBassManagementAsync(enableBassManagementRequest enableBassManagementRequest, object userState) {
            if ((this.onBeginenableBassManagementDelegate == null)) {
                this.onBeginenableBassManagementDelegate = new BeginOperationDelegate(this.OnBeginenableBassManagement);
            }
            if ((this.onEndenableBassManagementDelegate == null)) {
                this.onEndenableBassManagementDelegate = new EndOperationDelegate(this.OnEndenableBassManagement);
            }
            if ((this.onenableBassManagementCompletedDelegate == null)) {
                this.onenableBassManagementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnenableBassManagementCompleted);
            }
            // The enable request travels as element 0, matching the index that
            // OnBeginenableBassManagement reads.
            base.InvokeAsync(this.onBeginenableBassManagementDelegate, new object[] {
                        enableBassManagementRequest}, this.onEndenableBassManagementDelegate, this.onenableBassManagementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The global EQ query follows the same layering: this member takes the wrapper type and is
        /// the only code here that touches the channel for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isGlobalEqEnabledResponse1 SystemManagementService_v1_1.isGlobalEqEnabled(isGlobalEqEnabledRequest1 request) {
            return base.Channel.isGlobalEqEnabled(request);
        }
        
        /// <summary>
        /// Synchronous global EQ query that wraps the request, calls through the interface cast,
        /// and returns the inner response body.
        /// </summary>
        public isGlobalEqEnabledResponse isGlobalEqEnabled(isGlobalEqEnabledRequest isGlobalEqEnabledRequest) {
            isGlobalEqEnabledRequest1 inValue = new isGlobalEqEnabledRequest1();
            inValue.isGlobalEqEnabledRequest = isGlobalEqEnabledRequest;
            isGlobalEqEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isGlobalEqEnabled(inValue);
            return retVal.@isGlobalEqEnabledResponse;
        }
        
        /// <summary>
        /// Passes the caller's callback and state through untouched, so the callback fires on
        /// whatever thread the channel completes on.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisGlobalEqEnabled(isGlobalEqEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisGlobalEqEnabled(request, callback, asyncState);
        }
        
        /// <summary>
        /// The public Begin overload takes the bare request and wraps it itself, so callers never
        /// build the wrapper message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisGlobalEqEnabled(isGlobalEqEnabledRequest isGlobalEqEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isGlobalEqEnabledRequest1 inValue = new isGlobalEqEnabledRequest1();
            inValue.isGlobalEqEnabledRequest = isGlobalEqEnabledRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisGlobalEqEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// The explicit End member returns the wrapper, and the public End overload below unwraps
        /// it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isGlobalEqEnabledResponse1 SystemManagementService_v1_1.EndisGlobalEqEnabled(System.IAsyncResult result) {
            return base.Channel.EndisGlobalEqEnabled(result);
        }
        
        /// <summary>
        /// The IAsyncResult must come from BeginisGlobalEqEnabled on this client, because the
        /// channel matches it to the pending call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isGlobalEqEnabledResponse EndisGlobalEqEnabled(System.IAsyncResult result) {
            isGlobalEqEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisGlobalEqEnabled(result);
            return retVal.@isGlobalEqEnabledResponse;
        }
        
        /// <summary>
        /// InvokeAsync supplies the array built in isGlobalEqEnabledAsync, whose single element is
        /// the request.
        /// </summary>
        private System.IAsyncResult OnBeginisGlobalEqEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            isGlobalEqEnabledRequest inValue = ((isGlobalEqEnabledRequest)(inValues[0]));
            return this.BeginisGlobalEqEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Runs after the channel call completes, and any exception thrown here is captured by
        /// InvokeAsync and reported as Error in the completed event rather than thrown to the
        /// caller.
        /// </summary>
        private object[] OnEndisGlobalEqEnabled(System.IAsyncResult result) {
            isGlobalEqEnabledResponse retVal = this.EndisGlobalEqEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the general completion state into the typed isGlobalEqEnabled event args, and
        /// does nothing when no handler is attached.
        /// </summary>
        private void OnisGlobalEqEnabledCompleted(object state) {
            if ((this.isGlobalEqEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.isGlobalEqEnabledCompleted(this, new isGlobalEqEnabledCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void isGlobalEqEnabledAsync(isGlobalEqEnabledRequest isGlobalEqEnabledRequest) {
            this.isGlobalEqEnabledAsync(isGlobalEqEnabledRequest, null);
        }
        
        /// <summary>
        /// Starts the query and returns without waiting, and the result arrives through
        /// isGlobalEqEnabledCompleted.
        /// </summary>
        public void isGlobalEqEnabledAsync(isGlobalEqEnabledRequest isGlobalEqEnabledRequest, object userState) {
            if ((this.onBeginisGlobalEqEnabledDelegate == null)) {
                this.onBeginisGlobalEqEnabledDelegate = new BeginOperationDelegate(this.OnBeginisGlobalEqEnabled);
            }
            if ((this.onEndisGlobalEqEnabledDelegate == null)) {
                this.onEndisGlobalEqEnabledDelegate = new EndOperationDelegate(this.OnEndisGlobalEqEnabled);
            }
            if ((this.onisGlobalEqEnabledCompletedDelegate == null)) {
                this.onisGlobalEqEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisGlobalEqEnabledCompleted);
            }
            // The begin, end and completed delegates passed here were all cached by the checks
            // above, so none of them is null at this point.
            base.InvokeAsync(this.onBeginisGlobalEqEnabledDelegate, new object[] {
                        isGlobalEqEnabledRequest}, this.onEndisGlobalEqEnabledDelegate, this.onisGlobalEqEnabledCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel entry for enabling global EQ, which takes and returns the wrapper message types.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableGlobalEqResponse1 SystemManagementService_v1_1.enableGlobalEq(enableGlobalEqRequest1 request) {
            return base.Channel.enableGlobalEq(request);
        }
        
        /// <summary>
        /// Blocks until the device acknowledges the change and returns the unwrapped response body.
        /// </summary>
        public enableGlobalEqResponse enableGlobalEq(enableGlobalEqRequest enableGlobalEqRequest) {
            enableGlobalEqRequest1 inValue = new enableGlobalEqRequest1();
            inValue.enableGlobalEqRequest = enableGlobalEqRequest;
            enableGlobalEqResponse1 retVal = ((SystemManagementService_v1_1)(this)).enableGlobalEq(inValue);
            return retVal.@enableGlobalEqResponse;
        }
        
        /// <summary>
        /// Starts the enable call on the channel, and the IAsyncResult carries the caller's
        /// asyncState back to the callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginenableGlobalEq(enableGlobalEqRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableGlobalEq(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bare request before going through the interface, in the same way as the
        /// synchronous method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginenableGlobalEq(enableGlobalEqRequest enableGlobalEqRequest, System.AsyncCallback callback, object asyncState) {
            enableGlobalEqRequest1 inValue = new enableGlobalEqRequest1();
            inValue.enableGlobalEqRequest = enableGlobalEqRequest;
            return ((SystemManagementService_v1_1)(this)).BeginenableGlobalEq(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// The explicit End member returns the wrapper, and the public overload below strips it
        /// off.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableGlobalEqResponse1 SystemManagementService_v1_1.EndenableGlobalEq(System.IAsyncResult result) {
            return base.Channel.EndenableGlobalEq(result);
        }
        
        /// <summary>
        /// Rethrows any fault from the enable call, so callers of the Begin/End pair handle errors
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public enableGlobalEqResponse EndenableGlobalEq(System.IAsyncResult result) {
            enableGlobalEqResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndenableGlobalEq(result);
            return retVal.@enableGlobalEqResponse;
        }
        
        /// <summary>
        /// Reads the request from index 0 of the array built in enableGlobalEqAsync and starts the
        /// Begin call.
        /// </summary>
        private System.IAsyncResult OnBeginenableGlobalEq(object[] inValues, System.AsyncCallback callback, object asyncState) {
            enableGlobalEqRequest inValue = ((enableGlobalEqRequest)(inValues[0]));
            return this.BeginenableGlobalEq(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array so that InvokeAsync can pass it on as Results.
        /// </summary>
        private object[] OnEndenableGlobalEq(System.IAsyncResult result) {
            enableGlobalEqResponse retVal = this.EndenableGlobalEq(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises enableGlobalEqCompleted with typed args built from the posted state, and skips
        /// this when there is no subscriber.
        /// </summary>
        private void OnenableGlobalEqCompleted(object state) {
            if ((this.enableGlobalEqCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.enableGlobalEqCompleted(this, new enableGlobalEqCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void enableGlobalEqAsync(enableGlobalEqRequest enableGlobalEqRequest) {
            this.enableGlobalEqAsync(enableGlobalEqRequest, null);
        }
        
        /// <summary>
        /// Starts the enable call and returns at once; callers learn the outcome only through
        /// enableGlobalEqCompleted.
        /// </summary>
        public void enableGlobalEqAsync(enableGlobalEqRequest enableGlobalEqRequest, object userState) {
            if ((this.onBeginenableGlobalEqDelegate == null)) {
                this.onBeginenableGlobalEqDelegate = new BeginOperationDelegate(this.OnBeginenableGlobalEq);
            }
            if ((this.onEndenableGlobalEqDelegate == null)) {
                this.onEndenableGlobalEqDelegate = new EndOperationDelegate(this.OnEndenableGlobalEq);
            }
            if ((this.onenableGlobalEqCompletedDelegate == null)) {
                this.onenableGlobalEqCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnenableGlobalEqCompleted);
            }
            // The request is placed as element 0, which OnBeginenableGlobalEq reads back.
            base.InvokeAsync(this.onBeginenableGlobalEqDelegate, new object[] {
                        enableGlobalEqRequest}, this.onEndenableGlobalEqDelegate, this.onenableGlobalEqCompletedDelegate, userState);
        }
        
        /// <summary>
        /// For this operation the response wrapper type is getDeviceInfoResponse itself, and the
        /// explicit member returns that wrapper from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceInfoResponse SystemManagementService_v1_1.getDeviceInfo(getDeviceInfoRequest1 request) {
            return base.Channel.getDeviceInfo(request);
        }
        
        /// <summary>
        /// Unlike the EQ calls, the public method returns the keyValuePair array held in the
        /// wrapper's getDeviceInfoResponse1 member, not a response object.
        /// </summary>
        public keyValuePair[] getDeviceInfo(getDeviceInfoRequest getDeviceInfoRequest) {
            getDeviceInfoRequest1 inValue = new getDeviceInfoRequest1();
            inValue.getDeviceInfoRequest = getDeviceInfoRequest;
            getDeviceInfoResponse retVal = ((SystemManagementService_v1_1)(this)).getDeviceInfo(inValue);
            // The array is returned as the channel produced it, with no copy or null check, so
            // callers must handle whatever the reply contained.
            return retVal.getDeviceInfoResponse1;
        }
        
        /// <summary>
        /// Starts the device info call on the channel and passes the callback and state straight
        /// through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetDeviceInfo(getDeviceInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetDeviceInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bare request so that callers of the Begin/End pair never handle
        /// getDeviceInfoRequest1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetDeviceInfo(getDeviceInfoRequest getDeviceInfoRequest, System.AsyncCallback callback, object asyncState) {
            getDeviceInfoRequest1 inValue = new getDeviceInfoRequest1();
            inValue.getDeviceInfoRequest = getDeviceInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetDeviceInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// The explicit End member returns the wrapper, and the public overload below returns only
        /// the array inside it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceInfoResponse SystemManagementService_v1_1.EndgetDeviceInfo(System.IAsyncResult result) {
            return base.Channel.EndgetDeviceInfo(result);
        }
        
        /// <summary>
        /// Gives the same keyValuePair array as the synchronous call, and any error from the call
        /// is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public keyValuePair[] EndgetDeviceInfo(System.IAsyncResult result) {
            getDeviceInfoResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetDeviceInfo(result);
            return retVal.getDeviceInfoResponse1;
        }
        
        /// <summary>
        /// Begin delegate for InvokeAsync that reads the request back from index 0 of the argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBegingetDeviceInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getDeviceInfoRequest inValue = ((getDeviceInfoRequest)(inValues[0]));
            return this.BegingetDeviceInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Places the array, not the wrapper, as the single element of Results, so the completed
        /// event args see the keyValuePair array.
        /// </summary>
        private object[] OnEndgetDeviceInfo(System.IAsyncResult result) {
            keyValuePair[] retVal = this.EndgetDeviceInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds the typed device info event args from the posted state, and only when a handler
        /// is attached.
        /// </summary>
        private void OngetDeviceInfoCompleted(object state) {
            if ((this.getDeviceInfoCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getDeviceInfoCompleted(this, new getDeviceInfoCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getDeviceInfoAsync(getDeviceInfoRequest getDeviceInfoRequest) {
            this.getDeviceInfoAsync(getDeviceInfoRequest, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and reused afterwards, in the same way as
        /// for the other operations.
        /// </summary>
        public void getDeviceInfoAsync(getDeviceInfoRequest getDeviceInfoRequest, object userState) {
            if ((this.onBegingetDeviceInfoDelegate == null)) {
                this.onBegingetDeviceInfoDelegate = new BeginOperationDelegate(this.OnBegingetDeviceInfo);
            }
            if ((this.onEndgetDeviceInfoDelegate == null)) {
                this.onEndgetDeviceInfoDelegate = new EndOperationDelegate(this.OnEndgetDeviceInfo);
            }
            if ((this.ongetDeviceInfoCompletedDelegate == null)) {
                this.ongetDeviceInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetDeviceInfoCompleted);
            }
            // The request travels as element 0 of the argument array, matching
            // OnBegingetDeviceInfo.
            base.InvokeAsync(this.onBegingetDeviceInfoDelegate, new object[] {
                        getDeviceInfoRequest}, this.onEndgetDeviceInfoDelegate, this.ongetDeviceInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// As with device info, the response wrapper here is getDeviceAlarmsResponse, and this
        /// member returns it straight from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceAlarmsResponse SystemManagementService_v1_1.getDeviceAlarms(getDeviceAlarmsRequest1 request) {
            return base.Channel.getDeviceAlarms(request);
        }
        
        /// <summary>
        /// Returns the alarm array from the wrapper's getDeviceAlarmsResponse1 member rather than a
        /// response object.
        /// </summary>
        public alarm[] getDeviceAlarms(getDeviceAlarmsRequest getDeviceAlarmsRequest) {
            getDeviceAlarmsRequest1 inValue = new getDeviceAlarmsRequest1();
            inValue.getDeviceAlarmsRequest = getDeviceAlarmsRequest;
            getDeviceAlarmsResponse retVal = ((SystemManagementService_v1_1)(this)).getDeviceAlarms(inValue);
            // The array is handed back without copying or checks, so it can be empty or null
            // exactly as the reply was read.
            return retVal.getDeviceAlarmsResponse1;
        }
        
        /// <summary>
        /// Starts the alarms query on the channel, with the caller's callback and state passed
        /// straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetDeviceAlarms(getDeviceAlarmsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetDeviceAlarms(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bare request before calling through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetDeviceAlarms(getDeviceAlarmsRequest getDeviceAlarmsRequest, System.AsyncCallback callback, object asyncState) {
            getDeviceAlarmsRequest1 inValue = new getDeviceAlarmsRequest1();
            inValue.getDeviceAlarmsRequest = getDeviceAlarmsRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetDeviceAlarms(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// The explicit End member returns the wrapper type, which the public End overload unwraps.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceAlarmsResponse SystemManagementService_v1_1.EndgetDeviceAlarms(System.IAsyncResult result) {
            return base.Channel.EndgetDeviceAlarms(result);
        }
        
        /// <summary>
        /// Blocks until the call is done if needed, rethrows any error, and otherwise returns the
        /// alarm array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public alarm[] EndgetDeviceAlarms(System.IAsyncResult result) {
            getDeviceAlarmsResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetDeviceAlarms(result);
            return retVal.getDeviceAlarmsResponse1;
        }
        
        /// <summary>
        /// Begin delegate that reads the alarms request from index 0 of the argument array.
        /// </summary>
        private System.IAsyncResult OnBegingetDeviceAlarms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getDeviceAlarmsRequest inValue = ((getDeviceAlarmsRequest)(inValues[0]));
            return this.BegingetDeviceAlarms(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the alarm array as the one element of Results for the completed event.
        /// </summary>
        private object[] OnEndgetDeviceAlarms(System.IAsyncResult result) {
            alarm[] retVal = this.EndgetDeviceAlarms(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getDeviceAlarmsCompleted only when a handler is attached, and otherwise drops the
        /// result and any error.
        /// </summary>
        private void OngetDeviceAlarmsCompleted(object state) {
            if ((this.getDeviceAlarmsCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getDeviceAlarmsCompleted(this, new getDeviceAlarmsCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the alarms query with a null user state, so the handler cannot tell overlapping
        /// calls apart by UserState.
        /// </summary>
        public void getDeviceAlarmsAsync(getDeviceAlarmsRequest getDeviceAlarmsRequest) {
            this.getDeviceAlarmsAsync(getDeviceAlarmsRequest, null);
        }
    }
}
