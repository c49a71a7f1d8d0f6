namespace WelsaLio.Device.AudioProcessors.API.DolbyCP850 {
    /// <summary>
    /// Interface to allow the exchange of messages for managing the CP850
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1", ConfigurationName="SystemManagementService_v1_0")]
    public interface SystemManagementService_v1_0 {
        
        // CODEGEN: Generating message contract since the operation listMacros is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/listMacros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/listMacros", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        listMacrosResponse listMacros(listMacrosRequest1 request);
        
        // CODEGEN: Generating message contract since the operation listMacros is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/listMacros", ReplyAction="*")]
        System.IAsyncResult BeginlistMacros(listMacrosRequest1 request, System.AsyncCallback callback, object asyncState);
        
        listMacrosResponse EndlistMacros(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getCurrentMacro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getCurrentMacro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getCurrentMacro", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getCurrentMacroResponse1 getCurrentMacro(getCurrentMacroRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getCurrentMacro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getCurrentMacro", ReplyAction="*")]
        System.IAsyncResult BegingetCurrentMacro(getCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getCurrentMacroResponse1 EndgetCurrentMacro(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setCurrentMacro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setCurrentMacro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setCurrentMacro", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setCurrentMacroResponse1 setCurrentMacro(setCurrentMacroRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setCurrentMacro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setCurrentMacro", ReplyAction="*")]
        System.IAsyncResult BeginsetCurrentMacro(setCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setCurrentMacroResponse1 EndsetCurrentMacro(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getGain is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getGain", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getGain", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getGainResponse1 getGain(getGainRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getGain is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getGain", ReplyAction="*")]
        System.IAsyncResult BegingetGain(getGainRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getGainResponse1 EndgetGain(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setGain is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setGain", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setGain", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setGainResponse1 setGain(setGainRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setGain is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setGain", ReplyAction="*")]
        System.IAsyncResult BeginsetGain(setGainRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setGainResponse1 EndsetGain(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getMute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getMute", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getMute", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getMuteResponse1 getMute(getMuteRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getMute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getMute", ReplyAction="*")]
        System.IAsyncResult BegingetMute(getMuteRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getMuteResponse1 EndgetMute(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setMute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setMute", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setMute", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setMuteResponse1 setMute(setMuteRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setMute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setMute", ReplyAction="*")]
        System.IAsyncResult BeginsetMute(setMuteRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setMuteResponse1 EndsetMute(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation isAtmosContent is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isAtmosContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/isAtmosContent", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        isAtmosContentResponse1 isAtmosContent(isAtmosContentRequest1 request);
        
        // CODEGEN: Generating message contract since the operation isAtmosContent is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isAtmosContent", ReplyAction="*")]
        System.IAsyncResult BeginisAtmosContent(isAtmosContentRequest1 request, System.AsyncCallback callback, object asyncState);
        
        isAtmosContentResponse1 EndisAtmosContent(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getAudioStreamInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getAudioStreamInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getAudioStreamInfo", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getAudioStreamInfoResponse1 getAudioStreamInfo(getAudioStreamInfoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getAudioStreamInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getAudioStreamInfo", ReplyAction="*")]
        System.IAsyncResult BegingetAudioStreamInfo(getAudioStreamInfoRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getAudioStreamInfoResponse1 EndgetAudioStreamInfo(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getAtmosConfigInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfigInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfigInfo", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getAtmosConfigInfoResponse1 getAtmosConfigInfo(getAtmosConfigInfoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getAtmosConfigInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfigInfo", ReplyAction="*")]
        System.IAsyncResult BegingetAtmosConfigInfo(getAtmosConfigInfoRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getAtmosConfigInfoResponse1 EndgetAtmosConfigInfo(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getAtmosConfig is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfig", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfig", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getAtmosConfigResponse1 getAtmosConfig(getAtmosConfigRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getAtmosConfig is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfig", ReplyAction="*")]
        System.IAsyncResult BegingetAtmosConfig(getAtmosConfigRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getAtmosConfigResponse1 EndgetAtmosConfig(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setAtmosConfig is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setAtmosConfig", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setAtmosConfig", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setAtmosConfigResponse1 setAtmosConfig(setAtmosConfigRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setAtmosConfig is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setAtmosConfig", ReplyAction="*")]
        System.IAsyncResult BeginsetAtmosConfig(setAtmosConfigRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setAtmosConfigResponse1 EndsetAtmosConfig(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getTestSignalOutput is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalOutput", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalOutput", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getTestSignalOutputResponse1 getTestSignalOutput(getTestSignalOutputRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getTestSignalOutput is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalOutput", ReplyAction="*")]
        System.IAsyncResult BegingetTestSignalOutput(getTestSignalOutputRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getTestSignalOutputResponse1 EndgetTestSignalOutput(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setTestSignalOutput is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalOutput", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalOutput", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setTestSignalOutputResponse1 setTestSignalOutput(setTestSignalOutputRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setTestSignalOutput is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalOutput", ReplyAction="*")]
        System.IAsyncResult BeginsetTestSignalOutput(setTestSignalOutputRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setTestSignalOutputResponse1 EndsetTestSignalOutput(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getTestSignalMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalMode", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getTestSignalModeResponse1 getTestSignalMode(getTestSignalModeRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getTestSignalMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalMode", ReplyAction="*")]
        System.IAsyncResult BegingetTestSignalMode(getTestSignalModeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getTestSignalModeResponse1 EndgetTestSignalMode(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setTestSignalMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalMode", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setTestSignalModeResponse1 setTestSignalMode(setTestSignalModeRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setTestSignalMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalMode", ReplyAction="*")]
        System.IAsyncResult BeginsetTestSignalMode(setTestSignalModeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setTestSignalModeResponse1 EndsetTestSignalMode(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation isBassManagementEnabled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isBassManagementEnabled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/isBassManagementEnabled", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        isBassManagementEnabledResponse1 isBassManagementEnabled(isBassManagementEnabledRequest1 request);
        
        // CODEGEN: Generating message contract since the operation isBassManagementEnabled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isBassManagementEnabled", ReplyAction="*")]
        System.IAsyncResult BeginisBassManagementEnabled(isBassManagementEnabledRequest1 request, System.AsyncCallback callback, object asyncState);
        
        isBassManagementEnabledResponse1 EndisBassManagementEnabled(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation enableBassManagement is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/enableBassManagement", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/enableBassManagement", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        enableBassManagementResponse1 enableBassManagement(enableBassManagementRequest1 request);
        
        // CODEGEN: Generating message contract since the operation enableBassManagement is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/enableBassManagement", ReplyAction="*")]
        System.IAsyncResult BeginenableBassManagement(enableBassManagementRequest1 request, System.AsyncCallback callback, object asyncState);
        
        enableBassManagementResponse1 EndenableBassManagement(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation isGlobalEqEnabled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isGlobalEqEnabled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/isGlobalEqEnabled", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        isGlobalEqEnabledResponse1 isGlobalEqEnabled(isGlobalEqEnabledRequest1 request);
        
        // CODEGEN: Generating message contract since the operation isGlobalEqEnabled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isGlobalEqEnabled", ReplyAction="*")]
        System.IAsyncResult BeginisGlobalEqEnabled(isGlobalEqEnabledRequest1 request, System.AsyncCallback callback, object asyncState);
        
        isGlobalEqEnabledResponse1 EndisGlobalEqEnabled(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation enableGlobalEq is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/enableGlobalEq", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/enableGlobalEq", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        enableGlobalEqResponse1 enableGlobalEq(enableGlobalEqRequest1 request);
        
        // CODEGEN: Generating message contract since the operation enableGlobalEq is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/enableGlobalEq", ReplyAction="*")]
        System.IAsyncResult BeginenableGlobalEq(enableGlobalEqRequest1 request, System.AsyncCallback callback, object asyncState);
        
        enableGlobalEqResponse1 EndenableGlobalEq(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getDeviceInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceInfo", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getDeviceInfoResponse getDeviceInfo(getDeviceInfoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getDeviceInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceInfo", ReplyAction="*")]
        System.IAsyncResult BegingetDeviceInfo(getDeviceInfoRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getDeviceInfoResponse EndgetDeviceInfo(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getDeviceAlarms is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceAlarms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceAlarms", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getDeviceAlarmsResponse getDeviceAlarms(getDeviceAlarmsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getDeviceAlarms is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceAlarms", ReplyAction="*")]
        System.IAsyncResult BegingetDeviceAlarms(getDeviceAlarmsRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getDeviceAlarmsResponse EndgetDeviceAlarms(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation getTimeZone is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getTimeZone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/getTimeZone", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        getTimeZoneResponse1 getTimeZone(getTimeZoneRequest1 request);
        
        // CODEGEN: Generating message contract since the operation getTimeZone is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getTimeZone", ReplyAction="*")]
        System.IAsyncResult BegingetTimeZone(getTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState);
        
        getTimeZoneResponse1 EndgetTimeZone(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation setTimeZone is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setTimeZone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/setTimeZone", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        setTimeZoneResponse1 setTimeZone(setTimeZoneRequest1 request);
        
        // CODEGEN: Generating message contract since the operation setTimeZone is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setTimeZone", ReplyAction="*")]
        System.IAsyncResult BeginsetTimeZone(setTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState);
        
        setTimeZoneResponse1 EndsetTimeZone(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation isAutoEqModeEnabled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isAutoEqModeEnabled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/isAutoEqModeEnabled", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        isAutoEqModeEnabledResponse1 isAutoEqModeEnabled(isAutoEqModeEnabledRequest1 request);
        
        // CODEGEN: Generating message contract since the operation isAutoEqModeEnabled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isAutoEqModeEnabled", ReplyAction="*")]
        System.IAsyncResult BeginisAutoEqModeEnabled(isAutoEqModeEnabledRequest1 request, System.AsyncCallback callback, object asyncState);
        
        isAutoEqModeEnabledResponse1 EndisAutoEqModeEnabled(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation enableAutoEqMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/enableAutoEqMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/enableAutoEqMode", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        enableAutoEqModeResponse1 enableAutoEqMode(enableAutoEqModeRequest1 request);
        
        // CODEGEN: Generating message contract since the operation enableAutoEqMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/enableAutoEqMode", ReplyAction="*")]
        System.IAsyncResult BeginenableAutoEqMode(enableAutoEqModeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        enableAutoEqModeResponse1 EndenableAutoEqMode(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation performSystemUpgrade is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/performSystemUpgrade", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault), Action="http://www.dolby.com/cp/ws/smi/v1/performSystemUpgrade", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        performSystemUpgradeResponse1 performSystemUpgrade(performSystemUpgradeRequest1 request);
        
        // CODEGEN: Generating message contract since the operation performSystemUpgrade is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/performSystemUpgrade", ReplyAction="*")]
        System.IAsyncResult BeginperformSystemUpgrade(performSystemUpgradeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        performSystemUpgradeResponse1 EndperformSystemUpgrade(System.IAsyncResult result);
    }
}
