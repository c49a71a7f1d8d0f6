/*
 * Calls a remote system-management service over WCF by way of ClientBase and the service contract
 * interface, exposing each operation in three call styles: blocking, Begin/End pairs, and an
 * event-based Async method. Each public method takes the caller's plain request type, wraps it in
 * a numbered message type (such as isGlobalEqEnabledRequest1), and calls the explicit interface
 * implementation. That implementation forwards to base.Channel, and the response is then unwrapped
 * back to its plain type. The Async methods hand private OnBegin/OnEnd/OnCompleted callbacks to
 * ClientBase.InvokeAsync, which drives the Begin/End pair and then raises the matching Completed
 * event. The delegate fields for these callbacks are created on first use and reused after that.
 */
namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;

	#region "Unsupported"

    public partial class SystemManagementService_v1_0Client : System.ServiceModel.ClientBase<SystemManagementService_v1_0>, SystemManagementService_v1_0 {
        
        /// <summary>
        /// Begin callback for enableBassManagementAsync, in the shape InvokeAsync expects; it takes
        /// the request from the argument array and starts the public Begin call, which then reaches
        /// the channel.
        /// </summary>
        private System.IAsyncResult OnBeginenableBassManagement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is the one-element array built in enableBassManagementAsync, so index 0
            // always holds the request passed there; any other element type would throw
            // InvalidCastException here.
            enableBassManagementRequest request = ((enableBassManagementRequest)(inValues[0]));
            return this.BeginenableBassManagement(request, callback, asyncState);
        }
        
        /// <summary>
        /// End callback that finishes the call and packs the response as the only element of an
        /// object array, which InvokeAsync passes on as Results of the completed-event args.
        /// </summary>
        private object[] OnEndenableBassManagement(System.IAsyncResult result) {
            enableBassManagementResponse retVal = this.EndenableBassManagement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs once the call has finished, after InvokeAsync has posted it through the
        /// synchronization context that was captured when the call started; state is the completion
        /// args InvokeAsync built.
        /// </summary>
        private void OnenableBassManagementCompleted(object state) {
            // With no subscriber the completion is dropped, including any Error it carries, so
            // callers of enableBassManagementAsync must attach the event before calling if they
            // need the outcome.
            if ((this.enableBassManagementCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed through unchanged; the typed
                // event args read the response from Results, whose index 0 was filled by
                // OnEndenableBassManagement.
                this.enableBassManagementCompleted(this, new enableBassManagementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state, so handlers cannot use
        /// UserState to tell overlapping calls apart.
        /// </summary>
        public void enableBassManagementAsync(enableBassManagementRequest enableBassManagementRequest) {
            this.enableBassManagementAsync(enableBassManagementRequest, null);
        }
        
        /// <summary>
        /// Event-based entry point, which returns at once; the response arrives only through
        /// enableBassManagementCompleted, and userState comes back as that event's UserState.
        /// </summary>
        public void enableBassManagementAsync(enableBassManagementRequest enableBassManagementRequest, object userState) {
            // The three delegates are built on the first call only and kept in fields, so later
            // calls pass the same instances to InvokeAsync instead of allocating new ones.
            if ((this.onBeginenableBassManagementDelegate == null)) {
                this.onBeginenableBassManagementDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginenableBassManagement);
            }
            if ((this.onEndenableBassManagementDelegate == null)) {
                this.onEndenableBassManagementDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndenableBassManagement);
            }
            if ((this.onenableBassManagementCompletedDelegate == null)) {
                this.onenableBassManagementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnenableBassManagementCompleted);
            }
            // The request goes in as the only element of the array that
            // OnBeginenableBassManagement later unpacks at index 0; InvokeAsync calls Begin, then
            // End, then the completed callback, in that order.
            base.InvokeAsync(this.onBeginenableBassManagementDelegate, new object[] {
                        enableBassManagementRequest}, this.onEndenableBassManagementDelegate, this.onenableBassManagementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract implementation taking the wrapped message type; it forwards straight
        /// to the channel proxy and is reachable only through a reference typed as the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isGlobalEqEnabledResponse1 SystemManagementService_v1_0.isGlobalEqEnabled(isGlobalEqEnabledRequest1 request) {
            return base.Channel.isGlobalEqEnabled(request);
        }
        
        /// <summary>
        /// Blocking call: the plain request is wrapped in isGlobalEqEnabledRequest1 and the plain
        /// response is unwrapped from isGlobalEqEnabledResponse1, so callers never see the message
        /// wrappers.
        /// </summary>
        public isGlobalEqEnabledResponse isGlobalEqEnabled(isGlobalEqEnabledRequest isGlobalEqEnabledRequest) {
            isGlobalEqEnabledRequest1 inValue = new isGlobalEqEnabledRequest1();
            inValue.isGlobalEqEnabledRequest = isGlobalEqEnabledRequest;
            // The cast selects the explicit interface member; without it the name resolves to this
            // public overload, whose parameter type is different.
            isGlobalEqEnabledResponse1 retVal = ((SystemManagementService_v1_0)(this)).isGlobalEqEnabled(inValue);
            return retVal.isGlobalEqEnabledResponse;
        }
        
        /// <summary>
        /// Explicit Begin member that starts the wrapped-message call on the channel; callback and
        /// asyncState go to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_0.BeginisGlobalEqEnabled(isGlobalEqEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisGlobalEqEnabled(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin: wraps the plain request in the same way as the blocking call, then goes
        /// through the interface cast to the explicit Begin member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisGlobalEqEnabled(isGlobalEqEnabledRequest isGlobalEqEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isGlobalEqEnabledRequest1 inValue = new isGlobalEqEnabledRequest1();
            inValue.isGlobalEqEnabledRequest = isGlobalEqEnabledRequest;
            return ((SystemManagementService_v1_0)(this)).BeginisGlobalEqEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End member: finishes the channel call and returns the wrapped response; result
        /// must be the IAsyncResult returned by the matching Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isGlobalEqEnabledResponse1 SystemManagementService_v1_0.EndisGlobalEqEnabled(System.IAsyncResult result) {
            return base.Channel.EndisGlobalEqEnabled(result);
        }
        
        /// <summary>
        /// Public End: unwraps the plain response from the message wrapper; any fault from the
        /// channel's End call is thrown here, to the caller of this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isGlobalEqEnabledResponse EndisGlobalEqEnabled(System.IAsyncResult result) {
            isGlobalEqEnabledResponse1 retVal = ((SystemManagementService_v1_0)(this)).EndisGlobalEqEnabled(result);
            return retVal.isGlobalEqEnabledResponse;
        }
        
        /// <summary>
        /// Begin callback for isGlobalEqEnabledAsync; it reads the request from index 0 of the
        /// array built in that method and starts the public Begin.
        /// </summary>
        private System.IAsyncResult OnBeginisGlobalEqEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            isGlobalEqEnabledRequest request = ((isGlobalEqEnabledRequest)(inValues[0]));
            return this.BeginisGlobalEqEnabled(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the unwrapped response as Results[0] for isGlobalEqEnabledCompletedEventArgs.
        /// </summary>
        private object[] OnEndisGlobalEqEnabled(System.IAsyncResult result) {
            isGlobalEqEnabledResponse retVal = this.EndisGlobalEqEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises isGlobalEqEnabledCompleted only when a handler is attached; without one the
        /// outcome, including an error, is discarded.
        /// </summary>
        private void OnisGlobalEqEnabledCompleted(object state) {
            if ((this.isGlobalEqEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.isGlobalEqEnabledCompleted(this, new isGlobalEqEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void isGlobalEqEnabledAsync(isGlobalEqEnabledRequest isGlobalEqEnabledRequest) {
            this.isGlobalEqEnabledAsync(isGlobalEqEnabledRequest, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other Async methods, with separate fields per
        /// operation so the callbacks of different operations never mix.
        /// </summary>
        public void isGlobalEqEnabledAsync(isGlobalEqEnabledRequest isGlobalEqEnabledRequest, object userState) {
            if ((this.onBeginisGlobalEqEnabledDelegate == null)) {
                this.onBeginisGlobalEqEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginisGlobalEqEnabled);
            }
            if ((this.onEndisGlobalEqEnabledDelegate == null)) {
                this.onEndisGlobalEqEnabledDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndisGlobalEqEnabled);
            }
            if ((this.onisGlobalEqEnabledCompletedDelegate == null)) {
                this.onisGlobalEqEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisGlobalEqEnabledCompleted);
            }
            // InvokeAsync runs OnBeginisGlobalEqEnabled, then OnEndisGlobalEqEnabled when the
            // channel completes, then posts OnisGlobalEqEnabledCompleted with userState attached.
            base.InvokeAsync(this.onBeginisGlobalEqEnabledDelegate, new object[] {
                        isGlobalEqEnabledRequest}, this.onEndisGlobalEqEnabledDelegate, this.onisGlobalEqEnabledCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member for enableGlobalEq, which forwards the wrapped message to the
        /// channel without changing it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableGlobalEqResponse1 SystemManagementService_v1_0.enableGlobalEq(enableGlobalEqRequest1 request) {
            return base.Channel.enableGlobalEq(request);
        }
        
        /// <summary>
        /// Blocking call that wraps the request in enableGlobalEqRequest1 and returns the inner
        /// enableGlobalEqResponse.
        /// </summary>
        public enableGlobalEqResponse enableGlobalEq(enableGlobalEqRequest enableGlobalEqRequest) {
            enableGlobalEqRequest1 inValue = new enableGlobalEqRequest1();
            inValue.enableGlobalEqRequest = enableGlobalEqRequest;
            // Interface cast routes this to the explicit member that takes the wrapper type.
            enableGlobalEqResponse1 retVal = ((SystemManagementService_v1_0)(this)).enableGlobalEq(inValue);
            return retVal.enableGlobalEqResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_0.BeginenableGlobalEq(enableGlobalEqRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableGlobalEq(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin for enableGlobalEq; the returned IAsyncResult must later go to
        /// EndenableGlobalEq.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginenableGlobalEq(enableGlobalEqRequest enableGlobalEqRequest, System.AsyncCallback callback, object asyncState) {
            enableGlobalEqRequest1 inValue = new enableGlobalEqRequest1();
            inValue.enableGlobalEqRequest = enableGlobalEqRequest;
            return ((SystemManagementService_v1_0)(this)).BeginenableGlobalEq(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableGlobalEqResponse1 SystemManagementService_v1_0.EndenableGlobalEq(System.IAsyncResult result) {
            return base.Channel.EndenableGlobalEq(result);
        }
        
        /// <summary>
        /// Unwraps the plain response after the channel's End call returns; errors from the call
        /// come out of this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public enableGlobalEqResponse EndenableGlobalEq(System.IAsyncResult result) {
            enableGlobalEqResponse1 retVal = ((SystemManagementService_v1_0)(this)).EndenableGlobalEq(result);
            return retVal.enableGlobalEqResponse;
        }
        
        /// <summary>
        /// Begin callback; index 0 holds the request that enableGlobalEqAsync put into the array.
        /// </summary>
        private System.IAsyncResult OnBeginenableGlobalEq(object[] inValues, System.AsyncCallback callback, object asyncState) {
            enableGlobalEqRequest request = ((enableGlobalEqRequest)(inValues[0]));
            return this.BeginenableGlobalEq(request, callback, asyncState);
        }
        
        /// <summary>
        /// Places the response at Results[0], where enableGlobalEqCompletedEventArgs reads it.
        /// </summary>
        private object[] OnEndenableGlobalEq(System.IAsyncResult result) {
            enableGlobalEqResponse retVal = this.EndenableGlobalEq(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises enableGlobalEqCompleted with the completion args passed through; nothing happens
        /// if no handler is attached.
        /// </summary>
        private void OnenableGlobalEqCompleted(object state) {
            if ((this.enableGlobalEqCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.enableGlobalEqCompleted(this, new enableGlobalEqCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void enableGlobalEqAsync(enableGlobalEqRequest enableGlobalEqRequest) {
            this.enableGlobalEqAsync(enableGlobalEqRequest, null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use, then hands them to InvokeAsync with the request
        /// and userState.
        /// </summary>
        public void enableGlobalEqAsync(enableGlobalEqRequest enableGlobalEqRequest, object userState) {
            if ((this.onBeginenableGlobalEqDelegate == null)) {
                this.onBeginenableGlobalEqDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBeginenableGlobalEq);
            }
            if ((this.onEndenableGlobalEqDelegate == null)) {
                this.onEndenableGlobalEqDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndenableGlobalEq);
            }
            if ((this.onenableGlobalEqCompletedDelegate == null)) {
                this.onenableGlobalEqCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnenableGlobalEqCompleted);
            }
            // The one-element array carries the request to OnBeginenableGlobalEq.
            base.InvokeAsync(this.onBeginenableGlobalEqDelegate, new object[] {
                        enableGlobalEqRequest}, this.onEndenableGlobalEqDelegate, this.onenableGlobalEqCompletedDelegate, userState);
        }
        
        /// <summary>
        /// For this operation the response wrapper type is getDeviceInfoResponse and its payload
        /// member is getDeviceInfoResponse1, the reverse of the numbering used for the global EQ
        /// operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceInfoResponse SystemManagementService_v1_0.getDeviceInfo(getDeviceInfoRequest1 request) {
            return base.Channel.getDeviceInfo(request);
        }
        
        /// <summary>
        /// Blocking call that returns the keyValuePair array from the wrapper rather than a single
        /// response object.
        /// </summary>
        public keyValuePair[] getDeviceInfo(getDeviceInfoRequest getDeviceInfoRequest) {
            getDeviceInfoRequest1 inValue = new getDeviceInfoRequest1();
            inValue.getDeviceInfoRequest = getDeviceInfoRequest;
            getDeviceInfoResponse retVal = ((SystemManagementService_v1_0)(this)).getDeviceInfo(inValue);
            // Whatever the channel put in getDeviceInfoResponse1, null or empty included, is
            // returned as is, with no checks.
            return retVal.getDeviceInfoResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_0.BegingetDeviceInfo(getDeviceInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetDeviceInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin for getDeviceInfo, wrapping the request in getDeviceInfoRequest1 before the
        /// interface call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetDeviceInfo(getDeviceInfoRequest getDeviceInfoRequest, System.AsyncCallback callback, object asyncState) {
            getDeviceInfoRequest1 inValue = new getDeviceInfoRequest1();
            inValue.getDeviceInfoRequest = getDeviceInfoRequest;
            return ((SystemManagementService_v1_0)(this)).BegingetDeviceInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceInfoResponse SystemManagementService_v1_0.EndgetDeviceInfo(System.IAsyncResult result) {
            return base.Channel.EndgetDeviceInfo(result);
        }
        
        /// <summary>
        /// Public End that returns the keyValuePair array taken from the wrapped response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public keyValuePair[] EndgetDeviceInfo(System.IAsyncResult result) {
            getDeviceInfoResponse retVal = ((SystemManagementService_v1_0)(this)).EndgetDeviceInfo(result);
            return retVal.getDeviceInfoResponse1;
        }
        
        /// <summary>
        /// Begin callback; reads the request at index 0 of the array built in getDeviceInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBegingetDeviceInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getDeviceInfoRequest request = ((getDeviceInfoRequest)(inValues[0]));
            return this.BegingetDeviceInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// The whole array is stored as the single element Results[0], not spread across Results,
        /// so handlers get it back in one piece.
        /// </summary>
        private object[] OnEndgetDeviceInfo(System.IAsyncResult result) {
            keyValuePair[] retVal = this.EndgetDeviceInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getDeviceInfoCompleted when a handler is attached; otherwise the result is
        /// dropped.
        /// </summary>
        private void OngetDeviceInfoCompleted(object state) {
            if ((this.getDeviceInfoCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.getDeviceInfoCompleted(this, new getDeviceInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void getDeviceInfoAsync(getDeviceInfoRequest getDeviceInfoRequest) {
            this.getDeviceInfoAsync(getDeviceInfoRequest, null);
        }
        
        /// <summary>
        /// Builds the callback delegates on first use and starts the call through InvokeAsync.
        /// </summary>
        public void getDeviceInfoAsync(getDeviceInfoRequest getDeviceInfoRequest, object userState) {
            if ((this.onBegingetDeviceInfoDelegate == null)) {
                this.onBegingetDeviceInfoDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBegingetDeviceInfo);
            }
            if ((this.onEndgetDeviceInfoDelegate == null)) {
                this.onEndgetDeviceInfoDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndgetDeviceInfo);
            }
            if ((this.ongetDeviceInfoCompletedDelegate == null)) {
                this.ongetDeviceInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetDeviceInfoCompleted);
            }
            base.InvokeAsync(this.onBegingetDeviceInfoDelegate, new object[] {
                        getDeviceInfoRequest}, this.onEndgetDeviceInfoDelegate, this.ongetDeviceInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member for getDeviceAlarms; as with getDeviceInfo, the response
        /// wrapper holds its payload in a member ending in 1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceAlarmsResponse SystemManagementService_v1_0.getDeviceAlarms(getDeviceAlarmsRequest1 request) {
            return base.Channel.getDeviceAlarms(request);
        }
        
        /// <summary>
        /// Blocking call that returns the alarm array from getDeviceAlarmsResponse1, with no check
        /// on null or empty contents.
        /// </summary>
        public alarm[] getDeviceAlarms(getDeviceAlarmsRequest getDeviceAlarmsRequest) {
            getDeviceAlarmsRequest1 inValue = new getDeviceAlarmsRequest1();
            inValue.getDeviceAlarmsRequest = getDeviceAlarmsRequest;
            getDeviceAlarmsResponse retVal = ((SystemManagementService_v1_0)(this)).getDeviceAlarms(inValue);
            return retVal.getDeviceAlarmsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_0.BegingetDeviceAlarms(getDeviceAlarmsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetDeviceAlarms(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin: wraps the request in getDeviceAlarmsRequest1 and goes through the
        /// interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetDeviceAlarms(getDeviceAlarmsRequest getDeviceAlarmsRequest, System.AsyncCallback callback, object asyncState) {
            getDeviceAlarmsRequest1 inValue = new getDeviceAlarmsRequest1();
            inValue.getDeviceAlarmsRequest = getDeviceAlarmsRequest;
            return ((SystemManagementService_v1_0)(this)).BegingetDeviceAlarms(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceAlarmsResponse SystemManagementService_v1_0.EndgetDeviceAlarms(System.IAsyncResult result) {
            return base.Channel.EndgetDeviceAlarms(result);
        }
        
        /// <summary>
        /// Public End returning the alarm array; pass it the IAsyncResult from
        /// BegingetDeviceAlarms.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public alarm[] EndgetDeviceAlarms(System.IAsyncResult result) {
            getDeviceAlarmsResponse retVal = ((SystemManagementService_v1_0)(this)).EndgetDeviceAlarms(result);
            return retVal.getDeviceAlarmsResponse1;
        }
        
        /// <summary>
        /// Begin callback; the array element at index 0 is the getDeviceAlarmsRequest given to
        /// getDeviceAlarmsAsync.
        /// </summary>
        private System.IAsyncResult OnBegingetDeviceAlarms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getDeviceAlarmsRequest request = ((getDeviceAlarmsRequest)(inValues[0]));
            return this.BegingetDeviceAlarms(request, callback, asyncState);
        }
        
        /// <summary>
        /// Example: if the device reports two alarms, Results is an object array of length 1 whose
        /// element is the two-element alarm array.
        /// </summary>
        private object[] OnEndgetDeviceAlarms(System.IAsyncResult result) {
            alarm[] retVal = this.EndgetDeviceAlarms(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands Results, Error, Cancelled and UserState to getDeviceAlarmsCompletedEventArgs;
        /// handlers should check Error before reading the alarms.
        /// </summary>
        private void OngetDeviceAlarmsCompleted(object state) {
            if ((this.getDeviceAlarmsCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.getDeviceAlarmsCompleted(this, new getDeviceAlarmsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void getDeviceAlarmsAsync(getDeviceAlarmsRequest getDeviceAlarmsRequest) {
            this.getDeviceAlarmsAsync(getDeviceAlarmsRequest, null);
        }
        
        /// <summary>
        /// Example: getDeviceAlarmsAsync(req, "poll") leads to OnBegingetDeviceAlarms, then
        /// BegingetDeviceAlarms, then the channel; on completion OnEndgetDeviceAlarms runs, and the
        /// event is raised with UserState "poll".
        /// </summary>
        public void getDeviceAlarmsAsync(getDeviceAlarmsRequest getDeviceAlarmsRequest, object userState) {
            if ((this.onBegingetDeviceAlarmsDelegate == null)) {
                this.onBegingetDeviceAlarmsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.BeginOperationDelegate(this.OnBegingetDeviceAlarms);
            }
            if ((this.onEndgetDeviceAlarmsDelegate == null)) {
                this.onEndgetDeviceAlarmsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_0>.EndOperationDelegate(this.OnEndgetDeviceAlarms);
            }
            if ((this.ongetDeviceAlarmsCompletedDelegate == null)) {
                this.ongetDeviceAlarmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetDeviceAlarmsCompleted);
            }
            // The request array and the cached delegates are passed to InvokeAsync, which manages
            // the operation's lifetime from this point on.
            base.InvokeAsync(this.onBegingetDeviceAlarmsDelegate, new object[] {
                        getDeviceAlarmsRequest}, this.onEndgetDeviceAlarmsDelegate, this.ongetDeviceAlarmsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member for getTimeZone, which forwards the getTimeZoneRequest1 wrapper
        /// to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeZoneResponse1 SystemManagementService_v1_0.getTimeZone(getTimeZoneRequest1 request) {
            return base.Channel.getTimeZone(request);
        }
        
        /// <summary>
        /// Blocking call that wraps the request in getTimeZoneRequest1 and returns the inner
        /// getTimeZoneResponse.
        /// </summary>
        public getTimeZoneResponse getTimeZone(getTimeZoneRequest getTimeZoneRequest) {
            getTimeZoneRequest1 inValue = new getTimeZoneRequest1();
            inValue.getTimeZoneRequest = getTimeZoneRequest;
            getTimeZoneResponse1 retVal = ((SystemManagementService_v1_0)(this)).getTimeZone(inValue);
            return retVal.getTimeZoneResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_0.BegingetTimeZone(getTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetTimeZone(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin for getTimeZone; the IAsyncResult it returns must be passed to
        /// EndgetTimeZone.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetTimeZone(getTimeZoneRequest getTimeZoneRequest, System.AsyncCallback callback, object asyncState) {
            getTimeZoneRequest1 inValue = new getTimeZoneRequest1();
            inValue.getTimeZoneRequest = getTimeZoneRequest;
            return ((SystemManagementService_v1_0)(this)).BegingetTimeZone(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeZoneResponse1 SystemManagementService_v1_0.EndgetTimeZone(System.IAsyncResult result) {
            return base.Channel.EndgetTimeZone(result);
        }
        
        /// <summary>
        /// Public End that unwraps getTimeZoneResponse from the message wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getTimeZoneResponse EndgetTimeZone(System.IAsyncResult result) {
            getTimeZoneResponse1 retVal = ((SystemManagementService_v1_0)(this)).EndgetTimeZone(result);
            return retVal.getTimeZoneResponse;
        }
        
        /// <summary>
        /// Begin callback; index 0 holds the getTimeZoneRequest passed to the Async method.
        /// </summary>
        private System.IAsyncResult OnBegingetTimeZone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getTimeZoneRequest request = ((getTimeZoneRequest)(inValues[0]));
            return this.BegingetTimeZone(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the time-zone response as Results[0] for getTimeZoneCompletedEventArgs.
        /// </summary>
        private object[] OnEndgetTimeZone(System.IAsyncResult result) {
            getTimeZoneResponse retVal = this.EndgetTimeZone(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getTimeZoneCompleted only when a handler is subscribed.
        /// </summary>
        private void OngetTimeZoneCompleted(object state) {
            if ((this.getTimeZoneCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_0>.InvokeAsyncCompletedEventArgs)(state));
                this.getTimeZoneCompleted(this, new getTimeZoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the two-argument getTimeZoneAsync overload, which starts the
        /// call.
        /// </summary>
        public void getTimeZoneAsync(getTimeZoneRequest getTimeZoneRequest) {
            this.getTimeZoneAsync(getTimeZoneRequest, null);
        }
    }

	#endregion
}
