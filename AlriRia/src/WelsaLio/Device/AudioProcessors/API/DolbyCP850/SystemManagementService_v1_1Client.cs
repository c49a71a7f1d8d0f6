namespace WelsaLio.Device.AudioProcessors.API.DolbyCP850 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        public SystemManagementService_v1_1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        listMacrosResponse SystemManagementService_v1_1.listMacros(listMacrosRequest1 request) {
            return base.Channel.listMacros(request);
        }
        public macro[] listMacros(listMacrosRequest listMacrosRequest) {
            listMacrosRequest1 inValue = new listMacrosRequest1();
            inValue.listMacrosRequest = listMacrosRequest;
            listMacrosResponse retVal = ((SystemManagementService_v1_1)(this)).listMacros(inValue);
            return retVal.listMacrosResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginlistMacros(listMacrosRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginlistMacros(request, callback, asyncState);
        }
        public System.IAsyncResult BeginlistMacros(listMacrosRequest listMacrosRequest, System.AsyncCallback callback, object asyncState) {
            listMacrosRequest1 inValue = new listMacrosRequest1();
            inValue.listMacrosRequest = listMacrosRequest;
            return ((SystemManagementService_v1_1)(this)).BeginlistMacros(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        listMacrosResponse SystemManagementService_v1_1.EndlistMacros(System.IAsyncResult result) {
            return base.Channel.EndlistMacros(result);
        }
        public macro[] EndlistMacros(System.IAsyncResult result) {
            listMacrosResponse retVal = ((SystemManagementService_v1_1)(this)).EndlistMacros(result);
            return retVal.listMacrosResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCurrentMacroResponse1 SystemManagementService_v1_1.getCurrentMacro(getCurrentMacroRequest1 request) {
            return base.Channel.getCurrentMacro(request);
        }
        public getCurrentMacroResponse getCurrentMacro(getCurrentMacroRequest getCurrentMacroRequest) {
            getCurrentMacroRequest1 inValue = new getCurrentMacroRequest1();
            inValue.getCurrentMacroRequest = getCurrentMacroRequest;
            getCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).getCurrentMacro(inValue);
            return retVal.getCurrentMacroResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetCurrentMacro(getCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetCurrentMacro(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetCurrentMacro(getCurrentMacroRequest getCurrentMacroRequest, System.AsyncCallback callback, object asyncState) {
            getCurrentMacroRequest1 inValue = new getCurrentMacroRequest1();
            inValue.getCurrentMacroRequest = getCurrentMacroRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetCurrentMacro(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCurrentMacroResponse1 SystemManagementService_v1_1.EndgetCurrentMacro(System.IAsyncResult result) {
            return base.Channel.EndgetCurrentMacro(result);
        }
        public getCurrentMacroResponse EndgetCurrentMacro(System.IAsyncResult result) {
            getCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetCurrentMacro(result);
            return retVal.getCurrentMacroResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setCurrentMacroResponse1 SystemManagementService_v1_1.setCurrentMacro(setCurrentMacroRequest1 request) {
            return base.Channel.setCurrentMacro(request);
        }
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
        public System.IAsyncResult BeginsetCurrentMacro(setCurrentMacroRequest setCurrentMacroRequest, System.AsyncCallback callback, object asyncState) {
            setCurrentMacroRequest1 inValue = new setCurrentMacroRequest1();
            inValue.setCurrentMacroRequest = setCurrentMacroRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetCurrentMacro(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setCurrentMacroResponse1 SystemManagementService_v1_1.EndsetCurrentMacro(System.IAsyncResult result) {
            return base.Channel.EndsetCurrentMacro(result);
        }
        public setCurrentMacroResponse EndsetCurrentMacro(System.IAsyncResult result) {
            setCurrentMacroResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetCurrentMacro(result);
            return retVal.setCurrentMacroResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGainResponse1 SystemManagementService_v1_1.getGain(getGainRequest1 request) {
            return base.Channel.getGain(request);
        }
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
        public System.IAsyncResult BegingetGain(getGainRequest getGainRequest, System.AsyncCallback callback, object asyncState) {
            getGainRequest1 inValue = new getGainRequest1();
            inValue.getGainRequest = getGainRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetGain(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGainResponse1 SystemManagementService_v1_1.EndgetGain(System.IAsyncResult result) {
            return base.Channel.EndgetGain(result);
        }
        public getGainResponse EndgetGain(System.IAsyncResult result) {
            getGainResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetGain(result);
            return retVal.getGainResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setGainResponse1 SystemManagementService_v1_1.setGain(setGainRequest1 request) {
            return base.Channel.setGain(request);
        }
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
        public System.IAsyncResult BeginsetGain(setGainRequest setGainRequest, System.AsyncCallback callback, object asyncState) {
            setGainRequest1 inValue = new setGainRequest1();
            inValue.setGainRequest = setGainRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetGain(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setGainResponse1 SystemManagementService_v1_1.EndsetGain(System.IAsyncResult result) {
            return base.Channel.EndsetGain(result);
        }
        public setGainResponse EndsetGain(System.IAsyncResult result) {
            setGainResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetGain(result);
            return retVal.setGainResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMuteResponse1 SystemManagementService_v1_1.getMute(getMuteRequest1 request) {
            return base.Channel.getMute(request);
        }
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
        public System.IAsyncResult BegingetMute(getMuteRequest getMuteRequest, System.AsyncCallback callback, object asyncState) {
            getMuteRequest1 inValue = new getMuteRequest1();
            inValue.getMuteRequest = getMuteRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetMute(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMuteResponse1 SystemManagementService_v1_1.EndgetMute(System.IAsyncResult result) {
            return base.Channel.EndgetMute(result);
        }
        public getMuteResponse EndgetMute(System.IAsyncResult result) {
            getMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetMute(result);
            return retVal.getMuteResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMuteResponse1 SystemManagementService_v1_1.setMute(setMuteRequest1 request) {
            return base.Channel.setMute(request);
        }
        public setMuteResponse setMute(setMuteRequest setMuteRequest) {
            setMuteRequest1 inValue = new setMuteRequest1();
            inValue.setMuteRequest = setMuteRequest;
            setMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).setMute(inValue);
            return retVal.setMuteResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetMute(setMuteRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetMute(request, callback, asyncState);
        }
        public System.IAsyncResult BeginsetMute(setMuteRequest setMuteRequest, System.AsyncCallback callback, object asyncState) {
            setMuteRequest1 inValue = new setMuteRequest1();
            inValue.setMuteRequest = setMuteRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetMute(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMuteResponse1 SystemManagementService_v1_1.EndsetMute(System.IAsyncResult result) {
            return base.Channel.EndsetMute(result);
        }
        public setMuteResponse EndsetMute(System.IAsyncResult result) {
            setMuteResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetMute(result);
            return retVal.setMuteResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAtmosContentResponse1 SystemManagementService_v1_1.isAtmosContent(isAtmosContentRequest1 request) {
            return base.Channel.isAtmosContent(request);
        }
        public isAtmosContentResponse isAtmosContent(isAtmosContentRequest isAtmosContentRequest) {
            isAtmosContentRequest1 inValue = new isAtmosContentRequest1();
            inValue.isAtmosContentRequest = isAtmosContentRequest;
            isAtmosContentResponse1 retVal = ((SystemManagementService_v1_1)(this)).isAtmosContent(inValue);
            return retVal.isAtmosContentResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisAtmosContent(isAtmosContentRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisAtmosContent(request, callback, asyncState);
        }
        public System.IAsyncResult BeginisAtmosContent(isAtmosContentRequest isAtmosContentRequest, System.AsyncCallback callback, object asyncState) {
            isAtmosContentRequest1 inValue = new isAtmosContentRequest1();
            inValue.isAtmosContentRequest = isAtmosContentRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisAtmosContent(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAtmosContentResponse1 SystemManagementService_v1_1.EndisAtmosContent(System.IAsyncResult result) {
            return base.Channel.EndisAtmosContent(result);
        }
        public isAtmosContentResponse EndisAtmosContent(System.IAsyncResult result) {
            isAtmosContentResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisAtmosContent(result);
            return retVal.isAtmosContentResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAudioStreamInfoResponse1 SystemManagementService_v1_1.getAudioStreamInfo(getAudioStreamInfoRequest1 request) {
            return base.Channel.getAudioStreamInfo(request);
        }
        public getAudioStreamInfoResponse getAudioStreamInfo(getAudioStreamInfoRequest getAudioStreamInfoRequest) {
            getAudioStreamInfoRequest1 inValue = new getAudioStreamInfoRequest1();
            inValue.getAudioStreamInfoRequest = getAudioStreamInfoRequest;
            getAudioStreamInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).getAudioStreamInfo(inValue);
            return retVal.getAudioStreamInfoResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetAudioStreamInfo(getAudioStreamInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetAudioStreamInfo(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetAudioStreamInfo(getAudioStreamInfoRequest getAudioStreamInfoRequest, System.AsyncCallback callback, object asyncState) {
            getAudioStreamInfoRequest1 inValue = new getAudioStreamInfoRequest1();
            inValue.getAudioStreamInfoRequest = getAudioStreamInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetAudioStreamInfo(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAudioStreamInfoResponse1 SystemManagementService_v1_1.EndgetAudioStreamInfo(System.IAsyncResult result) {
            return base.Channel.EndgetAudioStreamInfo(result);
        }
        public getAudioStreamInfoResponse EndgetAudioStreamInfo(System.IAsyncResult result) {
            getAudioStreamInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetAudioStreamInfo(result);
            return retVal.getAudioStreamInfoResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigInfoResponse1 SystemManagementService_v1_1.getAtmosConfigInfo(getAtmosConfigInfoRequest1 request) {
            return base.Channel.getAtmosConfigInfo(request);
        }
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
        public System.IAsyncResult BegingetAtmosConfigInfo(getAtmosConfigInfoRequest getAtmosConfigInfoRequest, System.AsyncCallback callback, object asyncState) {
            getAtmosConfigInfoRequest1 inValue = new getAtmosConfigInfoRequest1();
            inValue.getAtmosConfigInfoRequest = getAtmosConfigInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetAtmosConfigInfo(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigInfoResponse1 SystemManagementService_v1_1.EndgetAtmosConfigInfo(System.IAsyncResult result) {
            return base.Channel.EndgetAtmosConfigInfo(result);
        }
        public getAtmosConfigInfoResponse EndgetAtmosConfigInfo(System.IAsyncResult result) {
            getAtmosConfigInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetAtmosConfigInfo(result);
            return retVal.getAtmosConfigInfoResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigResponse1 SystemManagementService_v1_1.getAtmosConfig(getAtmosConfigRequest1 request) {
            return base.Channel.getAtmosConfig(request);
        }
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
        public System.IAsyncResult BegingetAtmosConfig(getAtmosConfigRequest getAtmosConfigRequest, System.AsyncCallback callback, object asyncState) {
            getAtmosConfigRequest1 inValue = new getAtmosConfigRequest1();
            inValue.getAtmosConfigRequest = getAtmosConfigRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetAtmosConfig(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAtmosConfigResponse1 SystemManagementService_v1_1.EndgetAtmosConfig(System.IAsyncResult result) {
            return base.Channel.EndgetAtmosConfig(result);
        }
        public getAtmosConfigResponse EndgetAtmosConfig(System.IAsyncResult result) {
            getAtmosConfigResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetAtmosConfig(result);
            return retVal.getAtmosConfigResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAtmosConfigResponse1 SystemManagementService_v1_1.setAtmosConfig(setAtmosConfigRequest1 request) {
            return base.Channel.setAtmosConfig(request);
        }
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
        public System.IAsyncResult BeginsetAtmosConfig(setAtmosConfigRequest setAtmosConfigRequest, System.AsyncCallback callback, object asyncState) {
            setAtmosConfigRequest1 inValue = new setAtmosConfigRequest1();
            inValue.setAtmosConfigRequest = setAtmosConfigRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetAtmosConfig(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAtmosConfigResponse1 SystemManagementService_v1_1.EndsetAtmosConfig(System.IAsyncResult result) {
            return base.Channel.EndsetAtmosConfig(result);
        }
        public setAtmosConfigResponse EndsetAtmosConfig(System.IAsyncResult result) {
            setAtmosConfigResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetAtmosConfig(result);
            return retVal.setAtmosConfigResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalOutputResponse1 SystemManagementService_v1_1.getTestSignalOutput(getTestSignalOutputRequest1 request) {
            return base.Channel.getTestSignalOutput(request);
        }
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
        public System.IAsyncResult BegingetTestSignalOutput(getTestSignalOutputRequest getTestSignalOutputRequest, System.AsyncCallback callback, object asyncState) {
            getTestSignalOutputRequest1 inValue = new getTestSignalOutputRequest1();
            inValue.getTestSignalOutputRequest = getTestSignalOutputRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetTestSignalOutput(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalOutputResponse1 SystemManagementService_v1_1.EndgetTestSignalOutput(System.IAsyncResult result) {
            return base.Channel.EndgetTestSignalOutput(result);
        }
        public getTestSignalOutputResponse EndgetTestSignalOutput(System.IAsyncResult result) {
            getTestSignalOutputResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetTestSignalOutput(result);
            return retVal.getTestSignalOutputResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalOutputResponse1 SystemManagementService_v1_1.setTestSignalOutput(setTestSignalOutputRequest1 request) {
            return base.Channel.setTestSignalOutput(request);
        }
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
        public System.IAsyncResult BeginsetTestSignalOutput(setTestSignalOutputRequest setTestSignalOutputRequest, System.AsyncCallback callback, object asyncState) {
            setTestSignalOutputRequest1 inValue = new setTestSignalOutputRequest1();
            inValue.setTestSignalOutputRequest = setTestSignalOutputRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetTestSignalOutput(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalOutputResponse1 SystemManagementService_v1_1.EndsetTestSignalOutput(System.IAsyncResult result) {
            return base.Channel.EndsetTestSignalOutput(result);
        }
        public setTestSignalOutputResponse EndsetTestSignalOutput(System.IAsyncResult result) {
            setTestSignalOutputResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetTestSignalOutput(result);
            return retVal.setTestSignalOutputResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalModeResponse1 SystemManagementService_v1_1.getTestSignalMode(getTestSignalModeRequest1 request) {
            return base.Channel.getTestSignalMode(request);
        }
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
        public System.IAsyncResult BegingetTestSignalMode(getTestSignalModeRequest getTestSignalModeRequest, System.AsyncCallback callback, object asyncState) {
            getTestSignalModeRequest1 inValue = new getTestSignalModeRequest1();
            inValue.getTestSignalModeRequest = getTestSignalModeRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetTestSignalMode(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTestSignalModeResponse1 SystemManagementService_v1_1.EndgetTestSignalMode(System.IAsyncResult result) {
            return base.Channel.EndgetTestSignalMode(result);
        }
        public getTestSignalModeResponse EndgetTestSignalMode(System.IAsyncResult result) {
            getTestSignalModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetTestSignalMode(result);
            return retVal.getTestSignalModeResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalModeResponse1 SystemManagementService_v1_1.setTestSignalMode(setTestSignalModeRequest1 request) {
            return base.Channel.setTestSignalMode(request);
        }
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
        public System.IAsyncResult BeginsetTestSignalMode(setTestSignalModeRequest setTestSignalModeRequest, System.AsyncCallback callback, object asyncState) {
            setTestSignalModeRequest1 inValue = new setTestSignalModeRequest1();
            inValue.setTestSignalModeRequest = setTestSignalModeRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetTestSignalMode(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTestSignalModeResponse1 SystemManagementService_v1_1.EndsetTestSignalMode(System.IAsyncResult result) {
            return base.Channel.EndsetTestSignalMode(result);
        }
        public setTestSignalModeResponse EndsetTestSignalMode(System.IAsyncResult result) {
            setTestSignalModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetTestSignalMode(result);
            return retVal.setTestSignalModeResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isBassManagementEnabledResponse1 SystemManagementService_v1_1.isBassManagementEnabled(isBassManagementEnabledRequest1 request) {
            return base.Channel.isBassManagementEnabled(request);
        }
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
        public System.IAsyncResult BeginisBassManagementEnabled(isBassManagementEnabledRequest isBassManagementEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isBassManagementEnabledRequest1 inValue = new isBassManagementEnabledRequest1();
            inValue.isBassManagementEnabledRequest = isBassManagementEnabledRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisBassManagementEnabled(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isBassManagementEnabledResponse1 SystemManagementService_v1_1.EndisBassManagementEnabled(System.IAsyncResult result) {
            return base.Channel.EndisBassManagementEnabled(result);
        }
        public isBassManagementEnabledResponse EndisBassManagementEnabled(System.IAsyncResult result) {
            isBassManagementEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisBassManagementEnabled(result);
            return retVal.isBassManagementEnabledResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableBassManagementResponse1 SystemManagementService_v1_1.enableBassManagement(enableBassManagementRequest1 request) {
            return base.Channel.enableBassManagement(request);
        }
        public enableBassManagementResponse enableBassManagement(enableBassManagementRequest enableBassManagementRequest) {
            enableBassManagementRequest1 inValue = new enableBassManagementRequest1();
            inValue.enableBassManagementRequest = enableBassManagementRequest;
            enableBassManagementResponse1 retVal = ((SystemManagementService_v1_1)(this)).enableBassManagement(inValue);
            return retVal.enableBassManagementResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginenableBassManagement(enableBassManagementRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableBassManagement(request, callback, asyncState);
        }
        public System.IAsyncResult BeginenableBassManagement(enableBassManagementRequest enableBassManagementRequest, System.AsyncCallback callback, object asyncState) {
            enableBassManagementRequest1 inValue = new enableBassManagementRequest1();
            inValue.enableBassManagementRequest = enableBassManagementRequest;
            return ((SystemManagementService_v1_1)(this)).BeginenableBassManagement(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableBassManagementResponse1 SystemManagementService_v1_1.EndenableBassManagement(System.IAsyncResult result) {
            return base.Channel.EndenableBassManagement(result);
        }
        public enableBassManagementResponse EndenableBassManagement(System.IAsyncResult result) {
            enableBassManagementResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndenableBassManagement(result);
            return retVal.enableBassManagementResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isGlobalEqEnabledResponse1 SystemManagementService_v1_1.isGlobalEqEnabled(isGlobalEqEnabledRequest1 request) {
            return base.Channel.isGlobalEqEnabled(request);
        }
        public isGlobalEqEnabledResponse isGlobalEqEnabled(isGlobalEqEnabledRequest isGlobalEqEnabledRequest) {
            isGlobalEqEnabledRequest1 inValue = new isGlobalEqEnabledRequest1();
            inValue.isGlobalEqEnabledRequest = isGlobalEqEnabledRequest;
            isGlobalEqEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isGlobalEqEnabled(inValue);
            return retVal.isGlobalEqEnabledResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisGlobalEqEnabled(isGlobalEqEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisGlobalEqEnabled(request, callback, asyncState);
        }
        public System.IAsyncResult BeginisGlobalEqEnabled(isGlobalEqEnabledRequest isGlobalEqEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isGlobalEqEnabledRequest1 inValue = new isGlobalEqEnabledRequest1();
            inValue.isGlobalEqEnabledRequest = isGlobalEqEnabledRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisGlobalEqEnabled(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isGlobalEqEnabledResponse1 SystemManagementService_v1_1.EndisGlobalEqEnabled(System.IAsyncResult result) {
            return base.Channel.EndisGlobalEqEnabled(result);
        }
        public isGlobalEqEnabledResponse EndisGlobalEqEnabled(System.IAsyncResult result) {
            isGlobalEqEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisGlobalEqEnabled(result);
            return retVal.isGlobalEqEnabledResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableGlobalEqResponse1 SystemManagementService_v1_1.enableGlobalEq(enableGlobalEqRequest1 request) {
            return base.Channel.enableGlobalEq(request);
        }
        public enableGlobalEqResponse enableGlobalEq(enableGlobalEqRequest enableGlobalEqRequest) {
            enableGlobalEqRequest1 inValue = new enableGlobalEqRequest1();
            inValue.enableGlobalEqRequest = enableGlobalEqRequest;
            enableGlobalEqResponse1 retVal = ((SystemManagementService_v1_1)(this)).enableGlobalEq(inValue);
            return retVal.enableGlobalEqResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginenableGlobalEq(enableGlobalEqRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginenableGlobalEq(request, callback, asyncState);
        }
        public System.IAsyncResult BeginenableGlobalEq(enableGlobalEqRequest enableGlobalEqRequest, System.AsyncCallback callback, object asyncState) {
            enableGlobalEqRequest1 inValue = new enableGlobalEqRequest1();
            inValue.enableGlobalEqRequest = enableGlobalEqRequest;
            return ((SystemManagementService_v1_1)(this)).BeginenableGlobalEq(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableGlobalEqResponse1 SystemManagementService_v1_1.EndenableGlobalEq(System.IAsyncResult result) {
            return base.Channel.EndenableGlobalEq(result);
        }
        public enableGlobalEqResponse EndenableGlobalEq(System.IAsyncResult result) {
            enableGlobalEqResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndenableGlobalEq(result);
            return retVal.enableGlobalEqResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceInfoResponse SystemManagementService_v1_1.getDeviceInfo(getDeviceInfoRequest1 request) {
            return base.Channel.getDeviceInfo(request);
        }
        public keyValuePair[] getDeviceInfo(getDeviceInfoRequest getDeviceInfoRequest) {
            getDeviceInfoRequest1 inValue = new getDeviceInfoRequest1();
            inValue.getDeviceInfoRequest = getDeviceInfoRequest;
            getDeviceInfoResponse retVal = ((SystemManagementService_v1_1)(this)).getDeviceInfo(inValue);
            return retVal.getDeviceInfoResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetDeviceInfo(getDeviceInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetDeviceInfo(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetDeviceInfo(getDeviceInfoRequest getDeviceInfoRequest, System.AsyncCallback callback, object asyncState) {
            getDeviceInfoRequest1 inValue = new getDeviceInfoRequest1();
            inValue.getDeviceInfoRequest = getDeviceInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetDeviceInfo(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceInfoResponse SystemManagementService_v1_1.EndgetDeviceInfo(System.IAsyncResult result) {
            return base.Channel.EndgetDeviceInfo(result);
        }
        public keyValuePair[] EndgetDeviceInfo(System.IAsyncResult result) {
            getDeviceInfoResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetDeviceInfo(result);
            return retVal.getDeviceInfoResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceAlarmsResponse SystemManagementService_v1_1.getDeviceAlarms(getDeviceAlarmsRequest1 request) {
            return base.Channel.getDeviceAlarms(request);
        }
        public alarm[] getDeviceAlarms(getDeviceAlarmsRequest getDeviceAlarmsRequest) {
            getDeviceAlarmsRequest1 inValue = new getDeviceAlarmsRequest1();
            inValue.getDeviceAlarmsRequest = getDeviceAlarmsRequest;
            getDeviceAlarmsResponse retVal = ((SystemManagementService_v1_1)(this)).getDeviceAlarms(inValue);
            return retVal.getDeviceAlarmsResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetDeviceAlarms(getDeviceAlarmsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetDeviceAlarms(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetDeviceAlarms(getDeviceAlarmsRequest getDeviceAlarmsRequest, System.AsyncCallback callback, object asyncState) {
            getDeviceAlarmsRequest1 inValue = new getDeviceAlarmsRequest1();
            inValue.getDeviceAlarmsRequest = getDeviceAlarmsRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetDeviceAlarms(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeviceAlarmsResponse SystemManagementService_v1_1.EndgetDeviceAlarms(System.IAsyncResult result) {
            return base.Channel.EndgetDeviceAlarms(result);
        }
        public alarm[] EndgetDeviceAlarms(System.IAsyncResult result) {
            getDeviceAlarmsResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetDeviceAlarms(result);
            return retVal.getDeviceAlarmsResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeZoneResponse1 SystemManagementService_v1_1.getTimeZone(getTimeZoneRequest1 request) {
            return base.Channel.getTimeZone(request);
        }
        public getTimeZoneResponse getTimeZone(getTimeZoneRequest getTimeZoneRequest) {
            getTimeZoneRequest1 inValue = new getTimeZoneRequest1();
            inValue.getTimeZoneRequest = getTimeZoneRequest;
            getTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).getTimeZone(inValue);
            return retVal.getTimeZoneResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetTimeZone(getTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetTimeZone(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetTimeZone(getTimeZoneRequest getTimeZoneRequest, System.AsyncCallback callback, object asyncState) {
            getTimeZoneRequest1 inValue = new getTimeZoneRequest1();
            inValue.getTimeZoneRequest = getTimeZoneRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetTimeZone(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeZoneResponse1 SystemManagementService_v1_1.EndgetTimeZone(System.IAsyncResult result) {
            return base.Channel.EndgetTimeZone(result);
        }
        public getTimeZoneResponse EndgetTimeZone(System.IAsyncResult result) {
            getTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetTimeZone(result);
            return retVal.getTimeZoneResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTimeZoneResponse1 SystemManagementService_v1_1.setTimeZone(setTimeZoneRequest1 request) {
            return base.Channel.setTimeZone(request);
        }
        public setTimeZoneResponse setTimeZone(setTimeZoneRequest setTimeZoneRequest) {
            setTimeZoneRequest1 inValue = new setTimeZoneRequest1();
            inValue.setTimeZoneRequest = setTimeZoneRequest;
            setTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).setTimeZone(inValue);
            return retVal.setTimeZoneResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetTimeZone(setTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetTimeZone(request, callback, asyncState);
        }
        public System.IAsyncResult BeginsetTimeZone(setTimeZoneRequest setTimeZoneRequest, System.AsyncCallback callback, object asyncState) {
            setTimeZoneRequest1 inValue = new setTimeZoneRequest1();
            inValue.setTimeZoneRequest = setTimeZoneRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetTimeZone(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTimeZoneResponse1 SystemManagementService_v1_1.EndsetTimeZone(System.IAsyncResult result) {
            return base.Channel.EndsetTimeZone(result);
        }
        public setTimeZoneResponse EndsetTimeZone(System.IAsyncResult result) {
            setTimeZoneResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetTimeZone(result);
            return retVal.setTimeZoneResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAutoEqModeEnabledResponse1 SystemManagementService_v1_1.isAutoEqModeEnabled(isAutoEqModeEnabledRequest1 request) {
            return base.Channel.isAutoEqModeEnabled(request);
        }
        public isAutoEqModeEnabledResponse isAutoEqModeEnabled(isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest) {
            isAutoEqModeEnabledRequest1 inValue = new isAutoEqModeEnabledRequest1();
            inValue.isAutoEqModeEnabledRequest = isAutoEqModeEnabledRequest;
            isAutoEqModeEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).isAutoEqModeEnabled(inValue);
            return retVal.isAutoEqModeEnabledResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginisAutoEqModeEnabled(isAutoEqModeEnabledRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisAutoEqModeEnabled(request, callback, asyncState);
        }
        public System.IAsyncResult BeginisAutoEqModeEnabled(isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest, System.AsyncCallback callback, object asyncState) {
            isAutoEqModeEnabledRequest1 inValue = new isAutoEqModeEnabledRequest1();
            inValue.isAutoEqModeEnabledRequest = isAutoEqModeEnabledRequest;
            return ((SystemManagementService_v1_1)(this)).BeginisAutoEqModeEnabled(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAutoEqModeEnabledResponse1 SystemManagementService_v1_1.EndisAutoEqModeEnabled(System.IAsyncResult result) {
            return base.Channel.EndisAutoEqModeEnabled(result);
        }
        public isAutoEqModeEnabledResponse EndisAutoEqModeEnabled(System.IAsyncResult result) {
            isAutoEqModeEnabledResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndisAutoEqModeEnabled(result);
            return retVal.isAutoEqModeEnabledResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableAutoEqModeResponse1 SystemManagementService_v1_1.enableAutoEqMode(enableAutoEqModeRequest1 request) {
            return base.Channel.enableAutoEqMode(request);
        }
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
        public System.IAsyncResult BeginenableAutoEqMode(enableAutoEqModeRequest enableAutoEqModeRequest, System.AsyncCallback callback, object asyncState) {
            enableAutoEqModeRequest1 inValue = new enableAutoEqModeRequest1();
            inValue.enableAutoEqModeRequest = enableAutoEqModeRequest;
            return ((SystemManagementService_v1_1)(this)).BeginenableAutoEqMode(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enableAutoEqModeResponse1 SystemManagementService_v1_1.EndenableAutoEqMode(System.IAsyncResult result) {
            return base.Channel.EndenableAutoEqMode(result);
        }
        public enableAutoEqModeResponse EndenableAutoEqMode(System.IAsyncResult result) {
            enableAutoEqModeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndenableAutoEqMode(result);
            return retVal.enableAutoEqModeResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        performSystemUpgradeResponse1 SystemManagementService_v1_1.performSystemUpgrade(performSystemUpgradeRequest1 request) {
            return base.Channel.performSystemUpgrade(request);
        }
        public performSystemUpgradeResponse performSystemUpgrade(performSystemUpgradeRequest performSystemUpgradeRequest) {
            performSystemUpgradeRequest1 inValue = new performSystemUpgradeRequest1();
            inValue.performSystemUpgradeRequest = performSystemUpgradeRequest;
            performSystemUpgradeResponse1 retVal = ((SystemManagementService_v1_1)(this)).performSystemUpgrade(inValue);
            return retVal.performSystemUpgradeResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginperformSystemUpgrade(performSystemUpgradeRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginperformSystemUpgrade(request, callback, asyncState);
        }
        public System.IAsyncResult BeginperformSystemUpgrade(performSystemUpgradeRequest performSystemUpgradeRequest, System.AsyncCallback callback, object asyncState) {
            performSystemUpgradeRequest1 inValue = new performSystemUpgradeRequest1();
            inValue.performSystemUpgradeRequest = performSystemUpgradeRequest;
            return ((SystemManagementService_v1_1)(this)).BeginperformSystemUpgrade(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        performSystemUpgradeResponse1 SystemManagementService_v1_1.EndperformSystemUpgrade(System.IAsyncResult result) {
            return base.Channel.EndperformSystemUpgrade(result);
        }
        public performSystemUpgradeResponse EndperformSystemUpgrade(System.IAsyncResult result) {
            performSystemUpgradeResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndperformSystemUpgrade(result);
            return retVal.performSystemUpgradeResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCertificateResponse1 SystemManagementService_v1_1.getCertificate(getCertificateRequest1 request) {
            return base.Channel.getCertificate(request);
        }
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
        public System.IAsyncResult BegingetCertificate(getCertificateRequest getCertificateRequest, System.AsyncCallback callback, object asyncState) {
            getCertificateRequest1 inValue = new getCertificateRequest1();
            inValue.getCertificateRequest = getCertificateRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetCertificate(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCertificateResponse1 SystemManagementService_v1_1.EndgetCertificate(System.IAsyncResult result) {
            return base.Channel.EndgetCertificate(result);
        }
        public getCertificateResponse EndgetCertificate(System.IAsyncResult result) {
            getCertificateResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetCertificate(result);
            return retVal.getCertificateResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSystemVersionsResponse SystemManagementService_v1_1.getSystemVersions(getSystemVersionsRequest1 request) {
            return base.Channel.getSystemVersions(request);
        }
        public keyValuePair[] getSystemVersions(getSystemVersionsRequest getSystemVersionsRequest) {
            getSystemVersionsRequest1 inValue = new getSystemVersionsRequest1();
            inValue.getSystemVersionsRequest = getSystemVersionsRequest;
            getSystemVersionsResponse retVal = ((SystemManagementService_v1_1)(this)).getSystemVersions(inValue);
            return retVal.getSystemVersionsResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetSystemVersions(getSystemVersionsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetSystemVersions(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetSystemVersions(getSystemVersionsRequest getSystemVersionsRequest, System.AsyncCallback callback, object asyncState) {
            getSystemVersionsRequest1 inValue = new getSystemVersionsRequest1();
            inValue.getSystemVersionsRequest = getSystemVersionsRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetSystemVersions(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSystemVersionsResponse SystemManagementService_v1_1.EndgetSystemVersions(System.IAsyncResult result) {
            return base.Channel.EndgetSystemVersions(result);
        }
        public keyValuePair[] EndgetSystemVersions(System.IAsyncResult result) {
            getSystemVersionsResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetSystemVersions(result);
            return retVal.getSystemVersionsResponse1;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWayParamsResponse1 SystemManagementService_v1_1.setWayParams(setWayParamsRequest1 request) {
            return base.Channel.setWayParams(request);
        }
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
        public System.IAsyncResult BeginsetWayParams(setWayParamsRequest setWayParamsRequest, System.AsyncCallback callback, object asyncState) {
            setWayParamsRequest1 inValue = new setWayParamsRequest1();
            inValue.setWayParamsRequest = setWayParamsRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetWayParams(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWayParamsResponse1 SystemManagementService_v1_1.EndsetWayParams(System.IAsyncResult result) {
            return base.Channel.EndsetWayParams(result);
        }
        public setWayParamsResponse EndsetWayParams(System.IAsyncResult result) {
            setWayParamsResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetWayParams(result);
            return retVal.setWayParamsResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWayParamsResponse1 SystemManagementService_v1_1.getWayParams(getWayParamsRequest1 request) {
            return base.Channel.getWayParams(request);
        }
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
        public System.IAsyncResult BegingetWayParams(getWayParamsRequest getWayParamsRequest, System.AsyncCallback callback, object asyncState) {
            getWayParamsRequest1 inValue = new getWayParamsRequest1();
            inValue.getWayParamsRequest = getWayParamsRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetWayParams(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWayParamsResponse1 SystemManagementService_v1_1.EndgetWayParams(System.IAsyncResult result) {
            return base.Channel.EndgetWayParams(result);
        }
        public getWayParamsResponse EndgetWayParams(System.IAsyncResult result) {
            getWayParamsResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetWayParams(result);
            return retVal.getWayParamsResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWayFiltersResponse1 SystemManagementService_v1_1.getWayFilters(getWayFiltersRequest1 request) {
            return base.Channel.getWayFilters(request);
        }
        public getWayFiltersResponse getWayFilters(getWayFiltersRequest getWayFiltersRequest) {
            getWayFiltersRequest1 inValue = new getWayFiltersRequest1();
            inValue.getWayFiltersRequest = getWayFiltersRequest;
            getWayFiltersResponse1 retVal = ((SystemManagementService_v1_1)(this)).getWayFilters(inValue);
            return retVal.getWayFiltersResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetWayFilters(getWayFiltersRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetWayFilters(request, callback, asyncState);
        }
        public System.IAsyncResult BegingetWayFilters(getWayFiltersRequest getWayFiltersRequest, System.AsyncCallback callback, object asyncState) {
            getWayFiltersRequest1 inValue = new getWayFiltersRequest1();
            inValue.getWayFiltersRequest = getWayFiltersRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetWayFilters(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWayFiltersResponse1 SystemManagementService_v1_1.EndgetWayFilters(System.IAsyncResult result) {
            return base.Channel.EndgetWayFilters(result);
        }
        public getWayFiltersResponse EndgetWayFilters(System.IAsyncResult result) {
            getWayFiltersResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetWayFilters(result);
            return retVal.getWayFiltersResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWayFilterResponse1 SystemManagementService_v1_1.setWayFilter(setWayFilterRequest1 request) {
            return base.Channel.setWayFilter(request);
        }
        public setWayFilterResponse setWayFilter(setWayFilterRequest setWayFilterRequest) {
            setWayFilterRequest1 inValue = new setWayFilterRequest1();
            inValue.setWayFilterRequest = setWayFilterRequest;
            setWayFilterResponse1 retVal = ((SystemManagementService_v1_1)(this)).setWayFilter(inValue);
            return retVal.setWayFilterResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BeginsetWayFilter(setWayFilterRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsetWayFilter(request, callback, asyncState);
        }
        public System.IAsyncResult BeginsetWayFilter(setWayFilterRequest setWayFilterRequest, System.AsyncCallback callback, object asyncState) {
            setWayFilterRequest1 inValue = new setWayFilterRequest1();
            inValue.setWayFilterRequest = setWayFilterRequest;
            return ((SystemManagementService_v1_1)(this)).BeginsetWayFilter(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWayFilterResponse1 SystemManagementService_v1_1.EndsetWayFilter(System.IAsyncResult result) {
            return base.Channel.EndsetWayFilter(result);
        }
        public setWayFilterResponse EndsetWayFilter(System.IAsyncResult result) {
            setWayFilterResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndsetWayFilter(result);
            return retVal.setWayFilterResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteWayFilterResponse1 SystemManagementService_v1_1.deleteWayFilter(deleteWayFilterRequest1 request) {
            return base.Channel.deleteWayFilter(request);
        }
        public deleteWayFilterResponse deleteWayFilter(deleteWayFilterRequest deleteWayFilterRequest) {
            deleteWayFilterRequest1 inValue = new deleteWayFilterRequest1();
            inValue.deleteWayFilterRequest = deleteWayFilterRequest;
            deleteWayFilterResponse1 retVal = ((SystemManagementService_v1_1)(this)).deleteWayFilter(inValue);
            return retVal.deleteWayFilterResponse;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegindeleteWayFilter(deleteWayFilterRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegindeleteWayFilter(request, callback, asyncState);
        }
        public System.IAsyncResult BegindeleteWayFilter(deleteWayFilterRequest deleteWayFilterRequest, System.AsyncCallback callback, object asyncState) {
            deleteWayFilterRequest1 inValue = new deleteWayFilterRequest1();
            inValue.deleteWayFilterRequest = deleteWayFilterRequest;
            return ((SystemManagementService_v1_1)(this)).BegindeleteWayFilter(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteWayFilterResponse1 SystemManagementService_v1_1.EnddeleteWayFilter(System.IAsyncResult result) {
            return base.Channel.EnddeleteWayFilter(result);
        }
        public deleteWayFilterResponse EnddeleteWayFilter(System.IAsyncResult result) {
            deleteWayFilterResponse1 retVal = ((SystemManagementService_v1_1)(this)).EnddeleteWayFilter(result);
            return retVal.deleteWayFilterResponse;
        }
    }
}
