namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setAtmosConfigResponse EndsetAtmosConfig(System.IAsyncResult result) {
            setAtmosConfigResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetAtmosConfig(result);
            return retVal.setAtmosConfigResponse;
        }
        
        private System.IAsyncResult OnBeginsetAtmosConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            setAtmosConfigRequest setAtmosConfigRequest = ((setAtmosConfigRequest)(inValues[0]));
            return this.BeginsetAtmosConfig(setAtmosConfigRequest, callback, asyncState);
        }
        
        private object[] OnEndsetAtmosConfig(System.IAsyncResult result) {
            setAtmosConfigResponse retVal = this.EndsetAtmosConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnsetAtmosConfigCompleted(object state) {
            if ((this.setAtmosConfigCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setAtmosConfigCompleted(this, new setAtmosConfigCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void setAtmosConfigAsync(setAtmosConfigRequest setAtmosConfigRequest) {
            this.setAtmosConfigAsync(setAtmosConfigRequest, null);
        }
        
        /// <remarks/>
        public void setAtmosConfigAsync(setAtmosConfigRequest setAtmosConfigRequest, object userState) {
            if ((this.onBeginsetAtmosConfigDelegate == null)) {
                this.onBeginsetAtmosConfigDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetAtmosConfig);
            }
            if ((this.onEndsetAtmosConfigDelegate == null)) {
                this.onEndsetAtmosConfigDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetAtmosConfig);
            }
            if ((this.onsetAtmosConfigCompletedDelegate == null)) {
                this.onsetAtmosConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetAtmosConfigCompleted);
            }
            base.InvokeAsync(this.onBeginsetAtmosConfigDelegate, new object[] {
                        setAtmosConfigRequest}, this.onEndsetAtmosConfigDelegate, this.onsetAtmosConfigCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalOutputResponse1 SystemManagementService_v1_1.getTestSignalOutput(getTestSignalOutputRequest1 request) {
            return base.Channel.getTestSignalOutput(request);
        }
        
        /// <remarks/>
        public getTestSignalOutputResponse getTestSignalOutput(getTestSignalOutputRequest getTestSignalOutputRequest) {
            getTestSignalOutputRequest1 inValue = new getTestSignalOutputRequest1();
            inValue.getTestSignalOutputRequest = getTestSignalOutputRequest;
            getTestSignalOutputResponse1 retVal = ((SystemManagementService_v1_1)(this)).getTestSignalOutput(inValue);
            return retVal.getTestSignalOutputResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetTestSignalOutput(getTestSignalOutputRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetTestSignalOutput(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetTestSignalOutput(getTestSignalOutputRequest getTestSignalOutputRequest, System.AsyncCallback callback, object asyncState) {
            getTestSignalOutputRequest1 inValue = new getTestSignalOutputRequest1();
            inValue.getTestSignalOutputRequest = getTestSignalOutputRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetTestSignalOutput(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalOutputResponse1 SystemManagementService_v1_1.EndgetTestSignalOutput(System.IAsyncResult result) {
            return base.Channel.EndgetTestSignalOutput(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getTestSignalOutputResponse EndgetTestSignalOutput(System.IAsyncResult result) {
            getTestSignalOutputResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetTestSignalOutput(result);
            return retVal.getTestSignalOutputResponse;
        }
        
        private System.IAsyncResult OnBegingetTestSignalOutput(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getTestSignalOutputRequest getTestSignalOutputRequest = ((getTestSignalOutputRequest)(inValues[0]));
            return this.BegingetTestSignalOutput(getTestSignalOutputRequest, callback, asyncState);
        }
        
        private object[] OnEndgetTestSignalOutput(System.IAsyncResult result) {
            getTestSignalOutputResponse retVal = this.EndgetTestSignalOutput(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetTestSignalOutputCompleted(object state) {
            if ((this.getTestSignalOutputCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getTestSignalOutputCompleted(this, new getTestSignalOutputCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getTestSignalOutputAsync(getTestSignalOutputRequest getTestSignalOutputRequest) {
            this.getTestSignalOutputAsync(getTestSignalOutputRequest, null);
        }
        
        /// <remarks/>
        public void getTestSignalOutputAsync(getTestSignalOutputRequest getTestSignalOutputRequest, object userState) {
            if ((this.onBegingetTestSignalOutputDelegate == null)) {
                this.onBegingetTestSignalOutputDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetTestSignalOutput);
            }
            if ((this.onEndgetTestSignalOutputDelegate == null)) {
                this.onEndgetTestSignalOutputDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetTestSignalOutput);
            }
            if ((this.ongetTestSignalOutputCompletedDelegate == null)) {
                this.ongetTestSignalOutputCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetTestSignalOutputCompleted);
            }
            base.InvokeAsync(this.onBegingetTestSignalOutputDelegate, new object[] {
                        getTestSignalOutputRequest}, this.onEndgetTestSignalOutputDelegate, this.ongetTestSignalOutputCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalOutputResponse1 SystemManagementService_v1_1.setTestSignalOutput(setTestSignalOutputRequest1 request) {
            return base.Channel.setTestSignalOutput(request);
        }
        
        /// <remarks/>
        public setTestSignalOutputResponse setTestSignalOutput(setTestSignalOutputRequest setTestSignalOutputRequest) {
            setTestSignalOutputRequest1 inValue = new setTestSignalOutputRequest1();
            inValue.setTestSignalOutputRequest = setTestSignalOutputRequest;
            setTestSignalOutputResponse1 retVal = ((SystemManagementService_v1_1)(this)).setTestSignalOutput(inValue);
            return retVal.setTestSignalOutputResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetTestSignalOutput(setTestSignalOutputRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetTestSignalOutput(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetTestSignalOutput(setTestSignalOutputRequest setTestSignalOutputRequest, System.AsyncCallback callback, object asyncState) {
            setTestSignalOutputRequest1 inValue = new setTestSignalOutputRequest1();
            inValue.setTestSignalOutputRequest = setTestSignalOutputRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetTestSignalOutput(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalOutputResponse1 SystemManagementService_v1_1.EndsetTestSignalOutput(System.IAsyncResult result) {
            return base.Channel.EndsetTestSignalOutput(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setTestSignalOutputResponse EndsetTestSignalOutput(System.IAsyncResult result) {
            setTestSignalOutputResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetTestSignalOutput(result);
            return retVal.setTestSignalOutputResponse;
        }
        
        private System.IAsyncResult OnBeginsetTestSignalOutput(object[] inValues, System.AsyncCallback callback, object asyncState) {
            setTestSignalOutputRequest setTestSignalOutputRequest = ((setTestSignalOutputRequest)(inValues[0]));
            return this.BeginsetTestSignalOutput(setTestSignalOutputRequest, callback, asyncState);
        }
        
        private object[] OnEndsetTestSignalOutput(System.IAsyncResult result) {
            setTestSignalOutputResponse retVal = this.EndsetTestSignalOutput(result);
            return new object[] {
                    retVal};
        }
        
        private void OnsetTestSignalOutputCompleted(object state) {
            if ((this.setTestSignalOutputCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setTestSignalOutputCompleted(this, new setTestSignalOutputCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void setTestSignalOutputAsync(setTestSignalOutputRequest setTestSignalOutputRequest) {
            this.setTestSignalOutputAsync(setTestSignalOutputRequest, null);
        }
        
        /// <remarks/>
        public void setTestSignalOutputAsync(setTestSignalOutputRequest setTestSignalOutputRequest, object userState) {
            if ((this.onBeginsetTestSignalOutputDelegate == null)) {
                this.onBeginsetTestSignalOutputDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetTestSignalOutput);
            }
            if ((this.onEndsetTestSignalOutputDelegate == null)) {
                this.onEndsetTestSignalOutputDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetTestSignalOutput);
            }
            if ((this.onsetTestSignalOutputCompletedDelegate == null)) {
                this.onsetTestSignalOutputCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetTestSignalOutputCompleted);
            }
            base.InvokeAsync(this.onBeginsetTestSignalOutputDelegate, new object[] {
                        setTestSignalOutputRequest}, this.onEndsetTestSignalOutputDelegate, this.onsetTestSignalOutputCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalModeResponse1 SystemManagementService_v1_1.getTestSignalMode(getTestSignalModeRequest1 request) {
            return base.Channel.getTestSignalMode(request);
        }
        
        /// <remarks/>
        public getTestSignalModeResponse getTestSignalMode(getTestSignalModeRequest getTestSignalModeRequest) {
            getTestSignalModeRequest1 inValue = new getTestSignalModeRequest1();
            inValue.getTestSignalModeRequest = getTestSignalModeRequest;
            getTestSignalModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).getTestSignalMode(inValue);
            return retVal.getTestSignalModeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetTestSignalMode(getTestSignalModeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetTestSignalMode(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetTestSignalMode(getTestSignalModeRequest getTestSignalModeRequest, System.AsyncCallback callback, object asyncState) {
            getTestSignalModeRequest1 inValue = new getTestSignalModeRequest1();
            inValue.getTestSignalModeRequest = getTestSignalModeRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetTestSignalMode(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalModeResponse1 SystemManagementService_v1_1.EndgetTestSignalMode(System.IAsyncResult result) {
            return base.Channel.EndgetTestSignalMode(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getTestSignalModeResponse EndgetTestSignalMode(System.IAsyncResult result) {
            getTestSignalModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetTestSignalMode(result);
            return retVal.getTestSignalModeResponse;
        }
        
        private System.IAsyncResult OnBegingetTestSignalMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getTestSignalModeRequest getTestSignalModeRequest = ((getTestSignalModeRequest)(inValues[0]));
            return this.BegingetTestSignalMode(getTestSignalModeRequest, callback, asyncState);
        }
        
        private object[] OnEndgetTestSignalMode(System.IAsyncResult result) {
            getTestSignalModeResponse retVal = this.EndgetTestSignalMode(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetTestSignalModeCompleted(object state) {
            if ((this.getTestSignalModeCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getTestSignalModeCompleted(this, new getTestSignalModeCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getTestSignalModeAsync(getTestSignalModeRequest getTestSignalModeRequest) {
            this.getTestSignalModeAsync(getTestSignalModeRequest, null);
        }
        
        /// <remarks/>
        public void getTestSignalModeAsync(getTestSignalModeRequest getTestSignalModeRequest, object userState) {
            if ((this.onBegingetTestSignalModeDelegate == null)) {
                this.onBegingetTestSignalModeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBegingetTestSignalMode);
            }
            if ((this.onEndgetTestSignalModeDelegate == null)) {
                this.onEndgetTestSignalModeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndgetTestSignalMode);
            }
            if ((this.ongetTestSignalModeCompletedDelegate == null)) {
                this.ongetTestSignalModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetTestSignalModeCompleted);
            }
            base.InvokeAsync(this.onBegingetTestSignalModeDelegate, new object[] {
                        getTestSignalModeRequest}, this.onEndgetTestSignalModeDelegate, this.ongetTestSignalModeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalModeResponse1 SystemManagementService_v1_1.setTestSignalMode(setTestSignalModeRequest1 request) {
            return base.Channel.setTestSignalMode(request);
        }
        
        /// <remarks/>
        public setTestSignalModeResponse setTestSignalMode(setTestSignalModeRequest setTestSignalModeRequest) {
            setTestSignalModeRequest1 inValue = new setTestSignalModeRequest1();
            inValue.setTestSignalModeRequest = setTestSignalModeRequest;
            setTestSignalModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).setTestSignalMode(inValue);
            return retVal.setTestSignalModeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetTestSignalMode(setTestSignalModeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetTestSignalMode(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginsetTestSignalMode(setTestSignalModeRequest setTestSignalModeRequest, System.AsyncCallback callback, object asyncState) {
            setTestSignalModeRequest1 inValue = new setTestSignalModeRequest1();
            inValue.setTestSignalModeRequest = setTestSignalModeRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetTestSignalMode(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalModeResponse1 SystemManagementService_v1_1.EndsetTestSignalMode(System.IAsyncResult result) {
            return base.Channel.EndsetTestSignalMode(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public setTestSignalModeResponse EndsetTestSignalMode(System.IAsyncResult result) {
            setTestSignalModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetTestSignalMode(result);
            return retVal.setTestSignalModeResponse;
        }
        
        private System.IAsyncResult OnBeginsetTestSignalMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            setTestSignalModeRequest setTestSignalModeRequest = ((setTestSignalModeRequest)(inValues[0]));
            return this.BeginsetTestSignalMode(setTestSignalModeRequest, callback, asyncState);
        }
        
        private object[] OnEndsetTestSignalMode(System.IAsyncResult result) {
            setTestSignalModeResponse retVal = this.EndsetTestSignalMode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnsetTestSignalModeCompleted(object state) {
            if ((this.setTestSignalModeCompleted != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.setTestSignalModeCompleted(this, new setTestSignalModeCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void setTestSignalModeAsync(setTestSignalModeRequest setTestSignalModeRequest) {
            this.setTestSignalModeAsync(setTestSignalModeRequest, null);
        }
        
        /// <remarks/>
        public void setTestSignalModeAsync(setTestSignalModeRequest setTestSignalModeRequest, object userState) {
            if ((this.onBeginsetTestSignalModeDelegate == null)) {
                this.onBeginsetTestSignalModeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(this.OnBeginsetTestSignalMode);
            }
            if ((this.onEndsetTestSignalModeDelegate == null)) {
                this.onEndsetTestSignalModeDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(this.OnEndsetTestSignalMode);
            }
            if ((this.onsetTestSignalModeCompletedDelegate == null)) {
                this.onsetTestSignalModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsetTestSignalModeCompleted);
            }
            base.InvokeAsync(this.onBeginsetTestSignalModeDelegate, new object[] {
                        setTestSignalModeRequest}, this.onEndsetTestSignalModeDelegate, this.onsetTestSignalModeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isBassManagementEnabledResponse1 SystemManagementService_v1_1.isBassManagementEnabled(isBassManagementEnabledRequest1 request) {
            return base.Channel.isBassManagementEnabled(request);
        }
        
        /// <remarks/>
        public isBassManagementEnabledResponse isBassManagementEnabled(isBassManagementEnabledRequest isBassManagementEnabledRequest) {
            isBassManagementEnabledRequest1 inValue = new isBassManagementEnabledRequest1();
            inValue.isBassManagementEnabledRequest = isBassManagementEnabledRequest;
            isBassManagementEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isBassManagementEnabled(inValue);
            return retVal.isBassManagementEnabledResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisBassManagementEnabled(isBassManagementEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisBassManagementEnabled(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisBassManagementEnabled(isBassManagementEnabledRequest isBassManagementEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isBassManagementEnabledRequest1 inValue = new isBassManagementEnabledRequest1();
            inValue.isBassManagementEnabledRequest = isBassManagementEnabledRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisBassManagementEnabled(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isBassManagementEnabledResponse1 SystemManagementService_v1_1.EndisBassManagementEnabled(System.IAsyncResult result) {
            return base.Channel.EndisBassManagementEnabled(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public isBassManagementEnabledResponse EndisBassManagementEnabled(System.IAsyncResult result) {
            isBassManagementEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisBassManagementEnabled(result);
            return retVal.isBassManagementEnabledResponse;
        }
        
        private System.IAsyncResult OnBeginisBassManagementEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            isBassManagementEnabledRequest isBassManagementEnabledRequest = ((isBassManagementEnabledRequest)(inValues[0]));
            return this.BeginisBassManagementEnabled(isBassManagementEnabledRequest, callback, asyncState);
        }
        
        private object[] OnEndisBassManagementEnabled(System.IAsyncResult result) {
            isBassManagementEnabledResponse retVal = this.EndisBassManagementEnabled(result);
            return new object[] {
                    retVal};
        }
    }
}
