#pragma warning disable 1591

namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1", ConfigurationName="ServiceReference1.SystemManagementService_v1_0")]
    public interface SystemManagementService_v1_0
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/listMacros", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/listMacros", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.listMacrosResponse listMacros(WelsaLio.Device.AudioProcessors.API.DolbyCP950.listMacrosRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/listMacros", ReplyAction="*")]
        System.IAsyncResult BeginlistMacros(WelsaLio.Device.AudioProcessors.API.DolbyCP950.listMacrosRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.listMacrosResponse EndlistMacros(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getCurrentMacro", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getCurrentMacro", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getCurrentMacroResponse1 getCurrentMacro(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getCurrentMacroRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getCurrentMacro", ReplyAction="*")]
        System.IAsyncResult BegingetCurrentMacro(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getCurrentMacroResponse1 EndgetCurrentMacro(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setCurrentMacro", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setCurrentMacro", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setCurrentMacroResponse1 setCurrentMacro(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setCurrentMacroRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setCurrentMacro", ReplyAction="*")]
        System.IAsyncResult BeginsetCurrentMacro(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setCurrentMacroRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setCurrentMacroResponse1 EndsetCurrentMacro(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getGain", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getGain", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getGainResponse1 getGain(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getGainRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getGain", ReplyAction="*")]
        System.IAsyncResult BegingetGain(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getGainRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getGainResponse1 EndgetGain(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setGain", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setGain", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setGainResponse1 setGain(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setGainRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setGain", ReplyAction="*")]
        System.IAsyncResult BeginsetGain(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setGainRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setGainResponse1 EndsetGain(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getMute", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getMute", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getMuteResponse1 getMute(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getMuteRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getMute", ReplyAction="*")]
        System.IAsyncResult BegingetMute(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getMuteRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getMuteResponse1 EndgetMute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setMute", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setMute", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setMuteResponse1 setMute(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setMuteRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setMute", ReplyAction="*")]
        System.IAsyncResult BeginsetMute(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setMuteRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setMuteResponse1 EndsetMute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isAtmosContent", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/isAtmosContent", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAtmosContentResponse1 isAtmosContent(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAtmosContentRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isAtmosContent", ReplyAction="*")]
        System.IAsyncResult BeginisAtmosContent(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAtmosContentRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAtmosContentResponse1 EndisAtmosContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getAudioStreamInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getAudioStreamInfo", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAudioStreamInfoResponse1 getAudioStreamInfo(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAudioStreamInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getAudioStreamInfo", ReplyAction="*")]
        System.IAsyncResult BegingetAudioStreamInfo(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAudioStreamInfoRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAudioStreamInfoResponse1 EndgetAudioStreamInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfigInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfigInfo", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigInfoResponse1 getAtmosConfigInfo(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfigInfo", ReplyAction="*")]
        System.IAsyncResult BegingetAtmosConfigInfo(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigInfoRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigInfoResponse1 EndgetAtmosConfigInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfig", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfig", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigResponse1 getAtmosConfig(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getAtmosConfig", ReplyAction="*")]
        System.IAsyncResult BegingetAtmosConfig(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getAtmosConfigResponse1 EndgetAtmosConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setAtmosConfig", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setAtmosConfig", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setAtmosConfigResponse1 setAtmosConfig(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setAtmosConfigRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setAtmosConfig", ReplyAction="*")]
        System.IAsyncResult BeginsetAtmosConfig(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setAtmosConfigRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setAtmosConfigResponse1 EndsetAtmosConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalOutput", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalOutput", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalOutputResponse1 getTestSignalOutput(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalOutputRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalOutput", ReplyAction="*")]
        System.IAsyncResult BegingetTestSignalOutput(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalOutputRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalOutputResponse1 EndgetTestSignalOutput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalOutput", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalOutput", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalOutputResponse1 setTestSignalOutput(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalOutputRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalOutput", ReplyAction="*")]
        System.IAsyncResult BeginsetTestSignalOutput(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalOutputRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalOutputResponse1 EndsetTestSignalOutput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalMode", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalMode", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalModeResponse1 getTestSignalMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalModeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getTestSignalMode", ReplyAction="*")]
        System.IAsyncResult BegingetTestSignalMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalModeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTestSignalModeResponse1 EndgetTestSignalMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalMode", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalMode", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalModeResponse1 setTestSignalMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalModeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setTestSignalMode", ReplyAction="*")]
        System.IAsyncResult BeginsetTestSignalMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalModeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTestSignalModeResponse1 EndsetTestSignalMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isBassManagementEnabled", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/isBassManagementEnabled", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isBassManagementEnabledResponse1 isBassManagementEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isBassManagementEnabledRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isBassManagementEnabled", ReplyAction="*")]
        System.IAsyncResult BeginisBassManagementEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isBassManagementEnabledRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isBassManagementEnabledResponse1 EndisBassManagementEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/enableBassManagement", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/enableBassManagement", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableBassManagementResponse1 enableBassManagement(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableBassManagementRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/enableBassManagement", ReplyAction="*")]
        System.IAsyncResult BeginenableBassManagement(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableBassManagementRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableBassManagementResponse1 EndenableBassManagement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isGlobalEqEnabled", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/isGlobalEqEnabled", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isGlobalEqEnabledResponse1 isGlobalEqEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isGlobalEqEnabledRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isGlobalEqEnabled", ReplyAction="*")]
        System.IAsyncResult BeginisGlobalEqEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isGlobalEqEnabledRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isGlobalEqEnabledResponse1 EndisGlobalEqEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/enableGlobalEq", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/enableGlobalEq", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableGlobalEqResponse1 enableGlobalEq(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableGlobalEqRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/enableGlobalEq", ReplyAction="*")]
        System.IAsyncResult BeginenableGlobalEq(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableGlobalEqRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableGlobalEqResponse1 EndenableGlobalEq(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceInfo", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceInfoResponse getDeviceInfo(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceInfo", ReplyAction="*")]
        System.IAsyncResult BegingetDeviceInfo(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceInfoRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceInfoResponse EndgetDeviceInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceAlarms", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceAlarms", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceAlarmsResponse getDeviceAlarms(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceAlarmsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getDeviceAlarms", ReplyAction="*")]
        System.IAsyncResult BegingetDeviceAlarms(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceAlarmsRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getDeviceAlarmsResponse EndgetDeviceAlarms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/getTimeZone", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/getTimeZone", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTimeZoneResponse1 getTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTimeZoneRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/getTimeZone", ReplyAction="*")]
        System.IAsyncResult BegingetTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.getTimeZoneResponse1 EndgetTimeZone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/setTimeZone", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/setTimeZone", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse1 setTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/setTimeZone", ReplyAction="*")]
        System.IAsyncResult BeginsetTimeZone(WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.setTimeZoneResponse1 EndsetTimeZone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/isAutoEqModeEnabled", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/isAutoEqModeEnabled", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse1 isAutoEqModeEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/isAutoEqModeEnabled", ReplyAction="*")]
        System.IAsyncResult BeginisAutoEqModeEnabled(WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.isAutoEqModeEnabledResponse1 EndisAutoEqModeEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/enableAutoEqMode", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/enableAutoEqMode", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse1 enableAutoEqMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/enableAutoEqMode", ReplyAction="*")]
        System.IAsyncResult BeginenableAutoEqMode(WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.enableAutoEqModeResponse1 EndenableAutoEqMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dolby.com/cp/ws/smi/v1/performSystemUpgrade", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(fault), Action="http://www.dolby.com/cp/ws/smi/v1/performSystemUpgrade", Name="fault", Namespace="http://www.dolby.com/cp/ws/smi/v1_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse1 performSystemUpgrade(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.dolby.com/cp/ws/smi/v1/performSystemUpgrade", ReplyAction="*")]
        System.IAsyncResult BeginperformSystemUpgrade(WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeRequest1 request, System.AsyncCallback callback, object asyncState);
        
        WelsaLio.Device.AudioProcessors.API.DolbyCP950.performSystemUpgradeResponse1 EndperformSystemUpgrade(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
