// Message and data contracts of the SystemManagementService proxies, written from the interface signatures:
// one set for the CP950 and the CP850 proxies (the CP850 namespace reaches them through the aliases in
// DolbyCP850/SharedContracts.cs). Members stand only where the code reads or sets them; the other types are empty.
// The CP950 pieces name the fault contract and four CP850 enums as their own: the aliases below join them.
global using fault = www.dolby.com.cp.ws.smi.v1.schemas.systemmanagement.fault;
global using acmod = WelsaLio.Device.AudioProcessors.API.DolbyCP850.acmod;
global using alarmSeverity = WelsaLio.Device.AudioProcessors.API.DolbyCP850.alarmSeverity;
global using alarmType = WelsaLio.Device.AudioProcessors.API.DolbyCP850.alarmType;
global using audioStreamType = WelsaLio.Device.AudioProcessors.API.DolbyCP850.audioStreamType;
using System.ServiceModel;
using System.Xml.Serialization;

namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    /// <summary>
    /// Ns is a const rather than a static field because attribute arguments must be compile-time
    /// constants, and every XmlType and MessageBodyMember below takes it. Changing it moves every
    /// element these types write and expect into another XML namespace. XmlSerializer matches
    /// elements on name and namespace together, so replies still in the old namespace would no
    /// longer fill these members.
    /// </summary>
    static class Schema { internal const string Ns = "http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement"; }

    // The text of Reference.cs audioType; its values stand nowhere in the code, and no call here sends or reads one.
    public enum audioTypeEnum { }
    /// <summary>
    /// macro is read on two paths: listMacrosResponse returns an array of it and
    /// getCurrentMacroResponse holds one. XmlSerializer maps the public get/set properties id and
    /// name to child elements of those names in Schema.Ns. A child element that is absent leaves
    /// its property null, so code reading id or name must allow for null.
    /// </summary>
    [XmlType(Namespace = Schema.Ns)] public class macro { public string id { get; set; } public string name { get; set; } }
    /// <summary>
    /// keyValuePair has no members, so XmlSerializer builds one empty object for each matching
    /// element and drops that element's children. The getDeviceInfoResponse and
    /// getSystemVersionsResponse arrays therefore keep their item count but no keys or values.
    /// Public get/set properties whose names and namespace match the child elements are what the
    /// serializer would fill.
    /// </summary>
    [XmlType(Namespace = Schema.Ns)] public class keyValuePair { }
    /// <summary>
    /// Also empty, so getHotButtonAssignmentsResponse yields only how many items came back.
    /// </summary>
    [XmlType(Namespace = Schema.Ns)] public class hotButtonAssignment { }
    /// <summary>
    /// Empty in the same way; getInstalledEnablementsResponse gives a count of entries with no
    /// content.
    /// </summary>
    [XmlType(Namespace = Schema.Ns)] public class enablement { }

    /// <summary>
    /// Each operation has a request and a response message contract. IsWrapped = false puts the
    /// member's element straight into the SOAP body with no wrapper element, so the contract's
    /// class name, here with its 1 suffix, never appears in the XML. The element is named after the
    /// field, listMacrosRequest, in Schema.Ns, so renaming the field without adding a Name to
    /// MessageBodyMember renames the element that is sent.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class listMacrosRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public listMacrosRequest listMacrosRequest; }
    /// <summary>
    /// AnonymousType = true keeps this type from being a named schema type of its own; it only
    /// describes the content of the listMacrosRequest element. With no members the element goes out
    /// empty, and that empty element is the whole request.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class listMacrosRequest { }
    /// <summary>
    /// For array results the naming flips: the contract class takes the plain name and the field
    /// takes the 1 suffix, since C# does not allow a member to share its enclosing type's name.
    /// Name = "listMacrosResponse" restores the element name the field would otherwise lose.
    /// Without it the serializer would look for a listMacrosResponse1 element and find nothing.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class listMacrosResponse { [MessageBodyMember(Name = "listMacrosResponse", Namespace = Schema.Ns, Order = 0)] public macro[] listMacrosResponse1; }
    /// <summary>
    /// Order = 0 matters only once a contract has a second body member: body members are written
    /// and read in Order sequence, so a new member's Order fixes where it sits relative to this
    /// one.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getCurrentMacroRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getCurrentMacroRequest getCurrentMacroRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getCurrentMacroRequest { }
    /// <summary>
    /// For a single-object result the suffix sits on the contract instead: getCurrentMacroResponse1
    /// has a field named getCurrentMacroResponse of the same-named type. C# allows that because the
    /// field is not the enclosing class. No Name is needed, since the field already has the
    /// element's name.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getCurrentMacroResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getCurrentMacroResponse getCurrentMacroResponse; }
    /// <summary>
    /// The reply's one child, macro, is read through the macro type above. When the element is
    /// absent the property stays null, so code reading the current macro must check it before
    /// touching id or name.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getCurrentMacroResponse { public macro macro { get; set; } }
    [MessageContract(IsWrapped = false)] public class setCurrentMacroRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setCurrentMacroRequest setCurrentMacroRequest; }
    /// <summary>
    /// Only id is sent to pick a macro. A null id makes XmlSerializer leave the id element out, so
    /// the request then carries an empty setCurrentMacroRequest element.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setCurrentMacroRequest { public string id { get; set; } }
    [MessageContract(IsWrapped = false)] public class setCurrentMacroResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setCurrentMacroResponse setCurrentMacroResponse; }
    /// <summary>
    /// The set reply has no members, so success shows only as the call returning; WCF raises a SOAP
    /// fault reply as an exception rather than returning this type.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setCurrentMacroResponse { }
    [MessageContract(IsWrapped = false)] public class getGainRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getGainRequest getGainRequest; }
    /// <summary>
    /// Every get, is and list request type in this file has no members, so each such call sends
    /// only its empty element, and calls differ by element name alone.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getGainRequest { }
    [MessageContract(IsWrapped = false)] public class getGainResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getGainResponse getGainResponse; }
    /// <summary>
    /// gain is text in the reply: the string is handed over unparsed, so any conversion to a number
    /// happens in the caller, and an absent element leaves null rather than zero.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getGainResponse { public string gain { get; set; } }
    [MessageContract(IsWrapped = false)] public class setGainRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setGainRequest setGainRequest; }
    /// <summary>
    /// setGainRequest is one of three request types with members, beside setCurrentMacroRequest and
    /// setMuteRequest. It sends whatever string gain holds, with no formatting or range check here,
    /// and a null value drops the gain element from the request.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setGainRequest { public string gain { get; set; } }
    [MessageContract(IsWrapped = false)] public class setGainResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setGainResponse setGainResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setGainResponse { }
    [MessageContract(IsWrapped = false)] public class getMuteRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getMuteRequest getMuteRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getMuteRequest { }
    [MessageContract(IsWrapped = false)] public class getMuteResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getMuteResponse getMuteResponse; }
    /// <summary>
    /// isMuted is a bool, so a reply without that element reads as false, that is not muted. Text
    /// that is not an XML boolean (true, false, 1 or 0) makes deserialization throw.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getMuteResponse { public bool isMuted { get; set; } }
    [MessageContract(IsWrapped = false)] public class setMuteRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setMuteRequest setMuteRequest; }
    /// <summary>
    /// shouldBeMuted is a value type, so XmlSerializer always writes it: every setMute request
    /// states true or false, and a new instance that is never set asks for false.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setMuteRequest { public bool shouldBeMuted { get; set; } }
    [MessageContract(IsWrapped = false)] public class setMuteResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setMuteResponse setMuteResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setMuteResponse { }
    [MessageContract(IsWrapped = false)] public class isAtmosContentRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isAtmosContentRequest isAtmosContentRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isAtmosContentRequest { }
    [MessageContract(IsWrapped = false)] public class isAtmosContentResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isAtmosContentResponse isAtmosContentResponse; }
    /// <summary>
    /// Response types with no members, like this one, still deserialize; whatever the reply's
    /// element contains is dropped, so no result of the operation reaches the caller through this
    /// contract.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isAtmosContentResponse { }
    [MessageContract(IsWrapped = false)] public class getAudioStreamInfoRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getAudioStreamInfoRequest getAudioStreamInfoRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getAudioStreamInfoRequest { }
    [MessageContract(IsWrapped = false)] public class getAudioStreamInfoResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getAudioStreamInfoResponse getAudioStreamInfoResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getAudioStreamInfoResponse { }
    [MessageContract(IsWrapped = false)] public class getAtmosConfigInfoRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getAtmosConfigInfoRequest getAtmosConfigInfoRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getAtmosConfigInfoRequest { }
    [MessageContract(IsWrapped = false)] public class getAtmosConfigInfoResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getAtmosConfigInfoResponse getAtmosConfigInfoResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getAtmosConfigInfoResponse { }
    [MessageContract(IsWrapped = false)] public class getAtmosConfigRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getAtmosConfigRequest getAtmosConfigRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getAtmosConfigRequest { }
    [MessageContract(IsWrapped = false)] public class getAtmosConfigResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getAtmosConfigResponse getAtmosConfigResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getAtmosConfigResponse { }
    [MessageContract(IsWrapped = false)] public class setAtmosConfigRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setAtmosConfigRequest setAtmosConfigRequest; }
    /// <summary>
    /// Apart from the three named at setGainRequest, every set, enable, force, delete, wink and
    /// perform request here is empty like this one. It sends only its element and can carry no
    /// value for the service to apply.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setAtmosConfigRequest { }
    [MessageContract(IsWrapped = false)] public class setAtmosConfigResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setAtmosConfigResponse setAtmosConfigResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setAtmosConfigResponse { }
    [MessageContract(IsWrapped = false)] public class getTestSignalOutputRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getTestSignalOutputRequest getTestSignalOutputRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getTestSignalOutputRequest { }
    [MessageContract(IsWrapped = false)] public class getTestSignalOutputResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getTestSignalOutputResponse getTestSignalOutputResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getTestSignalOutputResponse { }
    [MessageContract(IsWrapped = false)] public class setTestSignalOutputRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setTestSignalOutputRequest setTestSignalOutputRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setTestSignalOutputRequest { }
    [MessageContract(IsWrapped = false)] public class setTestSignalOutputResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setTestSignalOutputResponse setTestSignalOutputResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setTestSignalOutputResponse { }
    [MessageContract(IsWrapped = false)] public class getTestSignalModeRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getTestSignalModeRequest getTestSignalModeRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getTestSignalModeRequest { }
    [MessageContract(IsWrapped = false)] public class getTestSignalModeResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getTestSignalModeResponse getTestSignalModeResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getTestSignalModeResponse { }
    [MessageContract(IsWrapped = false)] public class setTestSignalModeRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setTestSignalModeRequest setTestSignalModeRequest; }
    /// <summary>
    /// The test-signal pairs follow the pattern of the pairs above: 1-suffixed contract,
    /// plain-named anonymous type, element named after the field, all in Schema.Ns.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setTestSignalModeRequest { }
    [MessageContract(IsWrapped = false)] public class setTestSignalModeResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setTestSignalModeResponse setTestSignalModeResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setTestSignalModeResponse { }
    [MessageContract(IsWrapped = false)] public class isBassManagementEnabledRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isBassManagementEnabledRequest isBassManagementEnabledRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isBassManagementEnabledRequest { }
    [MessageContract(IsWrapped = false)] public class isBassManagementEnabledResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isBassManagementEnabledResponse isBassManagementEnabledResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isBassManagementEnabledResponse { }
    [MessageContract(IsWrapped = false)] public class enableBassManagementRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public enableBassManagementRequest enableBassManagementRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class enableBassManagementRequest { }
    [MessageContract(IsWrapped = false)] public class enableBassManagementResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public enableBassManagementResponse enableBassManagementResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class enableBassManagementResponse { }
    [MessageContract(IsWrapped = false)] public class isGlobalEqEnabledRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isGlobalEqEnabledRequest isGlobalEqEnabledRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isGlobalEqEnabledRequest { }
    [MessageContract(IsWrapped = false)] public class isGlobalEqEnabledResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isGlobalEqEnabledResponse isGlobalEqEnabledResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isGlobalEqEnabledResponse { }
    [MessageContract(IsWrapped = false)] public class enableGlobalEqRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public enableGlobalEqRequest enableGlobalEqRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class enableGlobalEqRequest { }
    [MessageContract(IsWrapped = false)] public class enableGlobalEqResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public enableGlobalEqResponse enableGlobalEqResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class enableGlobalEqResponse { }
    [MessageContract(IsWrapped = false)] public class getDeviceInfoRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getDeviceInfoRequest getDeviceInfoRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getDeviceInfoRequest { }
    /// <summary>
    /// Another array result, so the plain name sits on the contract and Name binds the suffixed
    /// field to the getDeviceInfoResponse element. Its items are keyValuePair, so only the count of
    /// entries arrives.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getDeviceInfoResponse { [MessageBodyMember(Name = "getDeviceInfoResponse", Namespace = Schema.Ns, Order = 0)] public keyValuePair[] getDeviceInfoResponse1; }
    [MessageContract(IsWrapped = false)] public class getDeviceAlarmsRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getDeviceAlarmsRequest getDeviceAlarmsRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getDeviceAlarmsRequest { }
    /// <summary>
    /// getDeviceAlarmsResponse1 holds one alarm per item under the getDeviceAlarmsResponse element.
    /// As with the other arrays, the Name argument is what binds the suffixed field to that
    /// element.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getDeviceAlarmsResponse { [MessageBodyMember(Name = "getDeviceAlarmsResponse", Namespace = Schema.Ns, Order = 0)] public alarm[] getDeviceAlarmsResponse1; }
    [MessageContract(IsWrapped = false)] public class getTimeZoneRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getTimeZoneRequest getTimeZoneRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getTimeZoneRequest { }
    [MessageContract(IsWrapped = false)] public class getTimeZoneResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getTimeZoneResponse getTimeZoneResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getTimeZoneResponse { }
    [MessageContract(IsWrapped = false)] public class setTimeZoneRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setTimeZoneRequest setTimeZoneRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setTimeZoneRequest { }
    [MessageContract(IsWrapped = false)] public class setTimeZoneResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setTimeZoneResponse setTimeZoneResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setTimeZoneResponse { }
    [MessageContract(IsWrapped = false)] public class isAutoEqModeEnabledRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isAutoEqModeEnabledRequest isAutoEqModeEnabledRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isAutoEqModeEnabledRequest { }
    [MessageContract(IsWrapped = false)] public class isAutoEqModeEnabledResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isAutoEqModeEnabledResponse isAutoEqModeEnabledResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isAutoEqModeEnabledResponse { }
    [MessageContract(IsWrapped = false)] public class enableAutoEqModeRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public enableAutoEqModeRequest enableAutoEqModeRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class enableAutoEqModeRequest { }
    [MessageContract(IsWrapped = false)] public class enableAutoEqModeResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public enableAutoEqModeResponse enableAutoEqModeResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class enableAutoEqModeResponse { }
    [MessageContract(IsWrapped = false)] public class isDolbyAtmosEnabledRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isDolbyAtmosEnabledRequest isDolbyAtmosEnabledRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isDolbyAtmosEnabledRequest { }
    [MessageContract(IsWrapped = false)] public class isDolbyAtmosEnabledResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isDolbyAtmosEnabledResponse isDolbyAtmosEnabledResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isDolbyAtmosEnabledResponse { }
    [MessageContract(IsWrapped = false)] public class getSiteInfoRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getSiteInfoRequest getSiteInfoRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getSiteInfoRequest { }
    [MessageContract(IsWrapped = false)] public class getSiteInfoResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getSiteInfoResponse getSiteInfoResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getSiteInfoResponse { }
    /// <summary>
    /// The request carries no target or duration; like every empty request, it sends only its own
    /// element.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class winkRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public winkRequest winkRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class winkRequest { }
    [MessageContract(IsWrapped = false)] public class winkResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public winkResponse winkResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class winkResponse { }
    [MessageContract(IsWrapped = false)] public class getMeterIndicatorValueRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getMeterIndicatorValueRequest getMeterIndicatorValueRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getMeterIndicatorValueRequest { }
    [MessageContract(IsWrapped = false)] public class getMeterIndicatorValueResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getMeterIndicatorValueResponse getMeterIndicatorValueResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getMeterIndicatorValueResponse { }
    [MessageContract(IsWrapped = false)] public class isForcePcmControlEnabledRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isForcePcmControlEnabledRequest isForcePcmControlEnabledRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isForcePcmControlEnabledRequest { }
    [MessageContract(IsWrapped = false)] public class isForcePcmControlEnabledResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public isForcePcmControlEnabledResponse isForcePcmControlEnabledResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class isForcePcmControlEnabledResponse { }
    [MessageContract(IsWrapped = false)] public class forcePcmControlRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public forcePcmControlRequest forcePcmControlRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class forcePcmControlRequest { }
    [MessageContract(IsWrapped = false)] public class forcePcmControlResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public forcePcmControlResponse forcePcmControlResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class forcePcmControlResponse { }
    [MessageContract(IsWrapped = false)] public class performSystemUpgradeRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public performSystemUpgradeRequest performSystemUpgradeRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class performSystemUpgradeRequest { }
    [MessageContract(IsWrapped = false)] public class performSystemUpgradeResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public performSystemUpgradeResponse performSystemUpgradeResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class performSystemUpgradeResponse { }
    [MessageContract(IsWrapped = false)] public class getCertificateRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getCertificateRequest getCertificateRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getCertificateRequest { }
    [MessageContract(IsWrapped = false)] public class getCertificateResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getCertificateResponse getCertificateResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getCertificateResponse { }
    [MessageContract(IsWrapped = false)] public class getSystemVersionsRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getSystemVersionsRequest getSystemVersionsRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getSystemVersionsRequest { }
    /// <summary>
    /// Uses keyValuePair items like getDeviceInfoResponse, so giving keyValuePair members changes
    /// what both replies deliver at once.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getSystemVersionsResponse { [MessageBodyMember(Name = "getSystemVersionsResponse", Namespace = Schema.Ns, Order = 0)] public keyValuePair[] getSystemVersionsResponse1; }
    [MessageContract(IsWrapped = false)] public class getSerialNumberRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getSerialNumberRequest getSerialNumberRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getSerialNumberRequest { }
    [MessageContract(IsWrapped = false)] public class getSerialNumberResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getSerialNumberResponse getSerialNumberResponse; }
    /// <summary>
    /// serialNumber maps to a serialNumber child element in Schema.Ns; when the reply omits it the
    /// property stays null. The only other response members that carry a single value are macro,
    /// gain and isMuted.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getSerialNumberResponse { public string serialNumber { get; set; } }
    [MessageContract(IsWrapped = false)] public class setWayParamsRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setWayParamsRequest setWayParamsRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setWayParamsRequest { }
    [MessageContract(IsWrapped = false)] public class setWayParamsResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setWayParamsResponse setWayParamsResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setWayParamsResponse { }
    [MessageContract(IsWrapped = false)] public class getWayParamsRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getWayParamsRequest getWayParamsRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getWayParamsRequest { }
    [MessageContract(IsWrapped = false)] public class getWayParamsResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getWayParamsResponse getWayParamsResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getWayParamsResponse { }
    [MessageContract(IsWrapped = false)] public class getWayFiltersRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getWayFiltersRequest getWayFiltersRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getWayFiltersRequest { }
    [MessageContract(IsWrapped = false)] public class getWayFiltersResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getWayFiltersResponse getWayFiltersResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getWayFiltersResponse { }
    [MessageContract(IsWrapped = false)] public class setWayFilterRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setWayFilterRequest setWayFilterRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setWayFilterRequest { }
    [MessageContract(IsWrapped = false)] public class setWayFilterResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public setWayFilterResponse setWayFilterResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class setWayFilterResponse { }
    [MessageContract(IsWrapped = false)] public class deleteWayFilterRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public deleteWayFilterRequest deleteWayFilterRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class deleteWayFilterRequest { }
    [MessageContract(IsWrapped = false)] public class deleteWayFilterResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public deleteWayFilterResponse deleteWayFilterResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class deleteWayFilterResponse { }
    /// <summary>
    /// The way pairs from setWayParams to getWayCount are all empty on both sides, so they send and
    /// deliver element names only.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getWayCountRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getWayCountRequest getWayCountRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getWayCountRequest { }
    [MessageContract(IsWrapped = false)] public class getWayCountResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getWayCountResponse getWayCountResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getWayCountResponse { }
    [MessageContract(IsWrapped = false)] public class getHotButtonAssignmentsRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getHotButtonAssignmentsRequest getHotButtonAssignmentsRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getHotButtonAssignmentsRequest { }
    /// <summary>
    /// Array result on the same pattern: the contract has the plain name, the field is suffixed,
    /// and Name maps it back to the getHotButtonAssignmentsResponse element.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getHotButtonAssignmentsResponse { [MessageBodyMember(Name = "getHotButtonAssignmentsResponse", Namespace = Schema.Ns, Order = 0)] public hotButtonAssignment[] getHotButtonAssignmentsResponse1; }
    [MessageContract(IsWrapped = false)] public class getBitstreamInfoRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getBitstreamInfoRequest getBitstreamInfoRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getBitstreamInfoRequest { }
    [MessageContract(IsWrapped = false)] public class getBitstreamInfoResponse1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getBitstreamInfoResponse getBitstreamInfoResponse; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getBitstreamInfoResponse { }
    [MessageContract(IsWrapped = false)] public class getInstalledEnablementsRequest1 { [MessageBodyMember(Namespace = Schema.Ns, Order = 0)] public getInstalledEnablementsRequest getInstalledEnablementsRequest; }
    [XmlType(AnonymousType = true, Namespace = Schema.Ns)] public class getInstalledEnablementsRequest { }
    /// <summary>
    /// This is the last of six array responses: listMacros, getDeviceInfo, getDeviceAlarms,
    /// getSystemVersions, getHotButtonAssignments and getInstalledEnablements. They are the only
    /// responses whose contract has no 1 suffix, so callers of these six take the plain-named type
    /// and every other response is taken through its suffixed contract.
    /// </summary>
    [MessageContract(IsWrapped = false)] public class getInstalledEnablementsResponse { [MessageBodyMember(Name = "getInstalledEnablementsResponse", Namespace = Schema.Ns, Order = 0)] public enablement[] getInstalledEnablementsResponse1; }
}
