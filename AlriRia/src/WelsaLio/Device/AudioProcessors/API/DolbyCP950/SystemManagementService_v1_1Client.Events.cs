// What the generated client pieces call and no piece declares: the constructor, the delegate fields of the
// event-based calls, the completion events (field-like for the operations whose events no piece declares; the
// others keep their add/remove events in SystemManagementService_v1_1.Async.cs over the xxxHandler fields),
// and the completion EventArgs with their Result.
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    public partial class SystemManagementService_v1_1Client {
        /// <summary>
        /// Passes the binding and the endpoint address straight to the base class constructor and
        /// does nothing else. Every delegate, event and handler field below therefore starts out
        /// null, so a client built this way has no subscribers and no stored operation delegates
        /// until other code assigns them.
        /// </summary>
        public SystemManagementService_v1_1Client(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        /// <summary>
        /// Each operation gets a triple of the same shape. The BeginOperationDelegate takes the
        /// input values as object[] plus an AsyncCallback and a state object, and returns an
        /// IAsyncResult. The EndOperationDelegate takes that IAsyncResult and returns the outputs
        /// as object[]. The SendOrPostCallback takes one state object. None has an initializer, so
        /// each stays null until assigned. The end delegate's object[] is the same shape the
        /// completion EventArgs below accept as their results, whose first element becomes Result.
        /// </summary>
        private BeginOperationDelegate onBeginlistMacrosDelegate; private EndOperationDelegate onEndlistMacrosDelegate; private SendOrPostCallback onlistMacrosCompletedDelegate;
        /// <summary>
        /// The three names in each triple share the operation name. That name appears again in the
        /// operation's event or handler field and in its EventArgs class below, so renaming an
        /// operation means keeping all of those names aligned.
        /// </summary>
        private BeginOperationDelegate onBegingetCurrentMacroDelegate; private EndOperationDelegate onEndgetCurrentMacroDelegate; private SendOrPostCallback ongetCurrentMacroCompletedDelegate;
        private BeginOperationDelegate onBeginsetCurrentMacroDelegate; private EndOperationDelegate onEndsetCurrentMacroDelegate; private SendOrPostCallback onsetCurrentMacroCompletedDelegate;
        private BeginOperationDelegate onBegingetGainDelegate; private EndOperationDelegate onEndgetGainDelegate; private SendOrPostCallback ongetGainCompletedDelegate;
        private BeginOperationDelegate onBeginsetGainDelegate; private EndOperationDelegate onEndsetGainDelegate; private SendOrPostCallback onsetGainCompletedDelegate;
        private BeginOperationDelegate onBegingetMuteDelegate; private EndOperationDelegate onEndgetMuteDelegate; private SendOrPostCallback ongetMuteCompletedDelegate;
        private BeginOperationDelegate onBeginsetMuteDelegate; private EndOperationDelegate onEndsetMuteDelegate; private SendOrPostCallback onsetMuteCompletedDelegate;
        private BeginOperationDelegate onBeginisAtmosContentDelegate; private EndOperationDelegate onEndisAtmosContentDelegate; private SendOrPostCallback onisAtmosContentCompletedDelegate;
        private BeginOperationDelegate onBegingetAudioStreamInfoDelegate; private EndOperationDelegate onEndgetAudioStreamInfoDelegate; private SendOrPostCallback ongetAudioStreamInfoCompletedDelegate;
        private BeginOperationDelegate onBegingetAtmosConfigInfoDelegate; private EndOperationDelegate onEndgetAtmosConfigInfoDelegate; private SendOrPostCallback ongetAtmosConfigInfoCompletedDelegate;
        private BeginOperationDelegate onBegingetAtmosConfigDelegate; private EndOperationDelegate onEndgetAtmosConfigDelegate; private SendOrPostCallback ongetAtmosConfigCompletedDelegate;
        private BeginOperationDelegate onBeginsetAtmosConfigDelegate; private EndOperationDelegate onEndsetAtmosConfigDelegate; private SendOrPostCallback onsetAtmosConfigCompletedDelegate;
        private BeginOperationDelegate onBegingetTestSignalOutputDelegate; private EndOperationDelegate onEndgetTestSignalOutputDelegate; private SendOrPostCallback ongetTestSignalOutputCompletedDelegate;
        private BeginOperationDelegate onBeginsetTestSignalOutputDelegate; private EndOperationDelegate onEndsetTestSignalOutputDelegate; private SendOrPostCallback onsetTestSignalOutputCompletedDelegate;
        private BeginOperationDelegate onBegingetTestSignalModeDelegate; private EndOperationDelegate onEndgetTestSignalModeDelegate; private SendOrPostCallback ongetTestSignalModeCompletedDelegate;
        private BeginOperationDelegate onBeginsetTestSignalModeDelegate; private EndOperationDelegate onEndsetTestSignalModeDelegate; private SendOrPostCallback onsetTestSignalModeCompletedDelegate;
        private BeginOperationDelegate onBeginisBassManagementEnabledDelegate; private EndOperationDelegate onEndisBassManagementEnabledDelegate; private SendOrPostCallback onisBassManagementEnabledCompletedDelegate;
        private BeginOperationDelegate onBeginenableBassManagementDelegate; private EndOperationDelegate onEndenableBassManagementDelegate; private SendOrPostCallback onenableBassManagementCompletedDelegate;
        private BeginOperationDelegate onBeginisGlobalEqEnabledDelegate; private EndOperationDelegate onEndisGlobalEqEnabledDelegate; private SendOrPostCallback onisGlobalEqEnabledCompletedDelegate;
        private BeginOperationDelegate onBeginenableGlobalEqDelegate; private EndOperationDelegate onEndenableGlobalEqDelegate; private SendOrPostCallback onenableGlobalEqCompletedDelegate;
        private BeginOperationDelegate onBegingetDeviceInfoDelegate; private EndOperationDelegate onEndgetDeviceInfoDelegate; private SendOrPostCallback ongetDeviceInfoCompletedDelegate;
        private BeginOperationDelegate onBegingetDeviceAlarmsDelegate; private EndOperationDelegate onEndgetDeviceAlarmsDelegate; private SendOrPostCallback ongetDeviceAlarmsCompletedDelegate;
        private BeginOperationDelegate onBegingetTimeZoneDelegate; private EndOperationDelegate onEndgetTimeZoneDelegate; private SendOrPostCallback ongetTimeZoneCompletedDelegate;
        private BeginOperationDelegate onBeginsetTimeZoneDelegate; private EndOperationDelegate onEndsetTimeZoneDelegate; private SendOrPostCallback onsetTimeZoneCompletedDelegate;
        private BeginOperationDelegate onBeginisAutoEqModeEnabledDelegate; private EndOperationDelegate onEndisAutoEqModeEnabledDelegate; private SendOrPostCallback onisAutoEqModeEnabledCompletedDelegate;
        private BeginOperationDelegate onBeginenableAutoEqModeDelegate; private EndOperationDelegate onEndenableAutoEqModeDelegate; private SendOrPostCallback onenableAutoEqModeCompletedDelegate;
        /// <summary>
        /// From isDolbyAtmosEnabled onward, the triples belong to operations whose completion goes
        /// through the private handler fields further down rather than through public field-like
        /// events. The delegate fields are declared the same way for both groups.
        /// </summary>
        private BeginOperationDelegate onBeginisDolbyAtmosEnabledDelegate; private EndOperationDelegate onEndisDolbyAtmosEnabledDelegate; private SendOrPostCallback onisDolbyAtmosEnabledCompletedDelegate;
        private BeginOperationDelegate onBegingetSiteInfoDelegate; private EndOperationDelegate onEndgetSiteInfoDelegate; private SendOrPostCallback ongetSiteInfoCompletedDelegate;
        private BeginOperationDelegate onBeginwinkDelegate; private EndOperationDelegate onEndwinkDelegate; private SendOrPostCallback onwinkCompletedDelegate;
        private BeginOperationDelegate onBegingetMeterIndicatorValueDelegate; private EndOperationDelegate onEndgetMeterIndicatorValueDelegate; private SendOrPostCallback ongetMeterIndicatorValueCompletedDelegate;
        private BeginOperationDelegate onBeginisForcePcmControlEnabledDelegate; private EndOperationDelegate onEndisForcePcmControlEnabledDelegate; private SendOrPostCallback onisForcePcmControlEnabledCompletedDelegate;
        private BeginOperationDelegate onBeginforcePcmControlDelegate; private EndOperationDelegate onEndforcePcmControlDelegate; private SendOrPostCallback onforcePcmControlCompletedDelegate;
        private BeginOperationDelegate onBeginperformSystemUpgradeDelegate; private EndOperationDelegate onEndperformSystemUpgradeDelegate; private SendOrPostCallback onperformSystemUpgradeCompletedDelegate;
        private BeginOperationDelegate onBegingetCertificateDelegate; private EndOperationDelegate onEndgetCertificateDelegate; private SendOrPostCallback ongetCertificateCompletedDelegate;
        private BeginOperationDelegate onBegingetSystemVersionsDelegate; private EndOperationDelegate onEndgetSystemVersionsDelegate; private SendOrPostCallback ongetSystemVersionsCompletedDelegate;
        private BeginOperationDelegate onBegingetSerialNumberDelegate; private EndOperationDelegate onEndgetSerialNumberDelegate; private SendOrPostCallback ongetSerialNumberCompletedDelegate;
        private BeginOperationDelegate onBeginsetWayParamsDelegate; private EndOperationDelegate onEndsetWayParamsDelegate; private SendOrPostCallback onsetWayParamsCompletedDelegate;
        private BeginOperationDelegate onBegingetWayParamsDelegate; private EndOperationDelegate onEndgetWayParamsDelegate; private SendOrPostCallback ongetWayParamsCompletedDelegate;
        private BeginOperationDelegate onBegingetWayFiltersDelegate; private EndOperationDelegate onEndgetWayFiltersDelegate; private SendOrPostCallback ongetWayFiltersCompletedDelegate;
        private BeginOperationDelegate onBeginsetWayFilterDelegate; private EndOperationDelegate onEndsetWayFilterDelegate; private SendOrPostCallback onsetWayFilterCompletedDelegate;
        private BeginOperationDelegate onBegindeleteWayFilterDelegate; private EndOperationDelegate onEnddeleteWayFilterDelegate; private SendOrPostCallback ondeleteWayFilterCompletedDelegate;
        private BeginOperationDelegate onBegingetWayCountDelegate; private EndOperationDelegate onEndgetWayCountDelegate; private SendOrPostCallback ongetWayCountCompletedDelegate;
        private BeginOperationDelegate onBegingetHotButtonAssignmentsDelegate; private EndOperationDelegate onEndgetHotButtonAssignmentsDelegate; private SendOrPostCallback ongetHotButtonAssignmentsCompletedDelegate;
        private BeginOperationDelegate onBegingetBitstreamInfoDelegate; private EndOperationDelegate onEndgetBitstreamInfoDelegate; private SendOrPostCallback ongetBitstreamInfoCompletedDelegate;
        private BeginOperationDelegate onBegingetInstalledEnablementsDelegate; private EndOperationDelegate onEndgetInstalledEnablementsDelegate; private SendOrPostCallback ongetInstalledEnablementsCompletedDelegate;

        /// <summary>
        /// For each field-like event, the compiler creates a hidden delegate field plus add and
        /// remove accessors that combine and remove subscribers. Inside this class the name reads
        /// like a field and is null when nobody has subscribed; outside it, only += and -= are
        /// allowed. Each event is typed to its own EventArgs subclass, so a handler written for one
        /// operation cannot be attached to another's event, even where the two result types match.
        /// </summary>
        public event EventHandler<listMacrosCompletedEventArgs1> listMacrosCompleted;
        public event EventHandler<getCurrentMacroCompletedEventArgs1> getCurrentMacroCompleted;
        public event EventHandler<setCurrentMacroCompletedEventArgs1> setCurrentMacroCompleted;
        public event EventHandler<getGainCompletedEventArgs1> getGainCompleted;
        public event EventHandler<setGainCompletedEventArgs1> setGainCompleted;
        public event EventHandler<getMuteCompletedEventArgs1> getMuteCompleted;
        public event EventHandler<setMuteCompletedEventArgs1> setMuteCompleted;
        public event EventHandler<isAtmosContentCompletedEventArgs1> isAtmosContentCompleted;
        public event EventHandler<getAudioStreamInfoCompletedEventArgs1> getAudioStreamInfoCompleted;
        public event EventHandler<getAtmosConfigInfoCompletedEventArgs1> getAtmosConfigInfoCompleted;
        public event EventHandler<getAtmosConfigCompletedEventArgs1> getAtmosConfigCompleted;
        public event EventHandler<setAtmosConfigCompletedEventArgs1> setAtmosConfigCompleted;
        public event EventHandler<getTestSignalOutputCompletedEventArgs1> getTestSignalOutputCompleted;
        public event EventHandler<setTestSignalOutputCompletedEventArgs1> setTestSignalOutputCompleted;
        public event EventHandler<getTestSignalModeCompletedEventArgs1> getTestSignalModeCompleted;
        public event EventHandler<setTestSignalModeCompletedEventArgs1> setTestSignalModeCompleted;
        public event EventHandler<isBassManagementEnabledCompletedEventArgs1> isBassManagementEnabledCompleted;
        public event EventHandler<enableBassManagementCompletedEventArgs1> enableBassManagementCompleted;
        public event EventHandler<isGlobalEqEnabledCompletedEventArgs1> isGlobalEqEnabledCompleted;
        public event EventHandler<enableGlobalEqCompletedEventArgs1> enableGlobalEqCompleted;
        public event EventHandler<getDeviceInfoCompletedEventArgs1> getDeviceInfoCompleted;
        public event EventHandler<getDeviceAlarmsCompletedEventArgs1> getDeviceAlarmsCompleted;
        public event EventHandler<getTimeZoneCompletedEventArgs1> getTimeZoneCompleted;
        public event EventHandler<setTimeZoneCompletedEventArgs1> setTimeZoneCompleted;
        public event EventHandler<isAutoEqModeEnabledCompletedEventArgs1> isAutoEqModeEnabledCompleted;
        public event EventHandler<enableAutoEqModeCompletedEventArgs1> enableAutoEqModeCompleted;
        /// <summary>
        /// These are plain private delegate fields, not events, so nothing generates add or remove
        /// accessors for them. Code that subscribes through them has to combine and remove
        /// delegates itself, for example with Delegate.Combine and Delegate.Remove. Code that
        /// invokes them has to allow for null when no handler is attached.
        /// </summary>
        private EventHandler<isDolbyAtmosEnabledCompletedEventArgs> isDolbyAtmosEnabledHandler;
        private EventHandler<getSiteInfoCompletedEventArgs> getSiteInfoHandler;
        private EventHandler<winkCompletedEventArgs> winkHandler;
        private EventHandler<getMeterIndicatorValueCompletedEventArgs> getMeterIndicatorValueHandler;
        private EventHandler<isForcePcmControlEnabledCompletedEventArgs> isForcePcmControlEnabledHandler;
        private EventHandler<forcePcmControlCompletedEventArgs> forcePcmControlHandler;
        /// <summary>
        /// Unlike its neighbours, this handler is typed to performSystemUpgradeCompletedEventArgs1,
        /// with the numeric suffix, which is the class declared for this operation below. The
        /// suffix is part of the name that any subscriber's handler signature must use.
        /// </summary>
        private EventHandler<performSystemUpgradeCompletedEventArgs1> performSystemUpgradeHandler;
        private EventHandler<getCertificateCompletedEventArgs> getCertificateHandler;
        private EventHandler<getSystemVersionsCompletedEventArgs> getSystemVersionsHandler;
        private EventHandler<getSerialNumberCompletedEventArgs> getSerialNumberHandler;
        private EventHandler<setWayParamsCompletedEventArgs> setWayParamsHandler;
        private EventHandler<getWayParamsCompletedEventArgs> getWayParamsHandler;
        private EventHandler<getWayFiltersCompletedEventArgs> getWayFiltersHandler;
        private EventHandler<setWayFilterCompletedEventArgs> setWayFilterHandler;
        private EventHandler<deleteWayFilterCompletedEventArgs> deleteWayFilterHandler;
        private EventHandler<getWayCountCompletedEventArgs> getWayCountHandler;
        private EventHandler<getHotButtonAssignmentsCompletedEventArgs> getHotButtonAssignmentsHandler;
        private EventHandler<getBitstreamInfoCompletedEventArgs> getBitstreamInfoHandler;
        /// <summary>
        /// The handler fields follow the same order as their operations' delegate triples, from
        /// isDolbyAtmosEnabled to getInstalledEnablements, which makes a missing pair easy to spot
        /// when an operation is added.
        /// </summary>
        private EventHandler<getInstalledEnablementsCompletedEventArgs> getInstalledEnablementsHandler;
    }

    /// <summary>
    /// This is the common base for every completion EventArgs below. It carries the outputs of one
    /// finished call as an untyped object[] and exposes the first element as a typed Result, while
    /// AsyncCompletedEventArgs supplies Error, Cancelled and UserState. T is the declared type of
    /// that first output, such as an array of records or a response object. The subclasses only fix
    /// T and forward their constructor arguments.
    /// </summary>
    public class CompletedEventArgs<T> : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the caller's array by reference. Readonly stops the field from being pointed at
        /// another array after construction, but it does not stop the array's elements from
        /// changing, and Result returns whatever the first element holds when it is read.
        /// </summary>
        private readonly object[] results;

        /// <summary>
        /// Stores results without checking it, so a null, empty or mismatched array is accepted
        /// here and only causes trouble when Result is read. Exception, cancelled and userState go
        /// to the base class, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        public CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// RaiseExceptionIfNecessary runs first. If Error is set, it throws
        /// TargetInvocationException wrapping that error; if Cancelled is true, it throws
        /// InvalidOperationException. Handlers must therefore check Error and Cancelled before
        /// reading Result, or catch. Only then is results[0] cast to T. A null array gives
        /// NullReferenceException, an empty one IndexOutOfRangeException, and a wrong element type
        /// InvalidCastException. A null element yields null when T is a reference type. Extra
        /// elements are ignored, and the cast reruns on every read.
        /// </summary>
        public T Result { get { RaiseExceptionIfNecessary(); return (T)results[0]; } }
    }

    /// <summary>
    /// listMacros completes with a macro[] directly rather than a response wrapper, so Result is
    /// the array itself and is null whenever the first output is null.
    /// </summary>
    public class listMacrosCompletedEventArgs1 : CompletedEventArgs<macro[]> { public listMacrosCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// From here to enableAutoEqMode, the Result types are response objects named after their
    /// operation, such as getCurrentMacroResponse. This class and the other suffixed ones up to
    /// enableAutoEqMode serve the operations whose public events are declared above.
    /// </summary>
    public class getCurrentMacroCompletedEventArgs1 : CompletedEventArgs<getCurrentMacroResponse> { public getCurrentMacroCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// Set operations also complete with a typed response object, so their handlers read Result the
    /// same way as the getters do.
    /// </summary>
    public class setCurrentMacroCompletedEventArgs1 : CompletedEventArgs<setCurrentMacroResponse> { public setCurrentMacroCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getGainCompletedEventArgs1 : CompletedEventArgs<getGainResponse> { public getGainCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setGainCompletedEventArgs1 : CompletedEventArgs<setGainResponse> { public setGainCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getMuteCompletedEventArgs1 : CompletedEventArgs<getMuteResponse> { public getMuteCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setMuteCompletedEventArgs1 : CompletedEventArgs<setMuteResponse> { public setMuteCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class isAtmosContentCompletedEventArgs1 : CompletedEventArgs<isAtmosContentResponse> { public isAtmosContentCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getAudioStreamInfoCompletedEventArgs1 : CompletedEventArgs<getAudioStreamInfoResponse> { public getAudioStreamInfoCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getAtmosConfigInfoCompletedEventArgs1 : CompletedEventArgs<getAtmosConfigInfoResponse> { public getAtmosConfigInfoCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getAtmosConfigCompletedEventArgs1 : CompletedEventArgs<getAtmosConfigResponse> { public getAtmosConfigCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setAtmosConfigCompletedEventArgs1 : CompletedEventArgs<setAtmosConfigResponse> { public setAtmosConfigCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getTestSignalOutputCompletedEventArgs1 : CompletedEventArgs<getTestSignalOutputResponse> { public getTestSignalOutputCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setTestSignalOutputCompletedEventArgs1 : CompletedEventArgs<setTestSignalOutputResponse> { public setTestSignalOutputCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getTestSignalModeCompletedEventArgs1 : CompletedEventArgs<getTestSignalModeResponse> { public getTestSignalModeCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setTestSignalModeCompletedEventArgs1 : CompletedEventArgs<setTestSignalModeResponse> { public setTestSignalModeCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class isBassManagementEnabledCompletedEventArgs1 : CompletedEventArgs<isBassManagementEnabledResponse> { public isBassManagementEnabledCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class enableBassManagementCompletedEventArgs1 : CompletedEventArgs<enableBassManagementResponse> { public enableBassManagementCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class isGlobalEqEnabledCompletedEventArgs1 : CompletedEventArgs<isGlobalEqEnabledResponse> { public isGlobalEqEnabledCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class enableGlobalEqCompletedEventArgs1 : CompletedEventArgs<enableGlobalEqResponse> { public enableGlobalEqCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getDeviceInfo completes with a keyValuePair[], the same Result type as getSystemVersions
    /// further down. The two classes stay separate, so each operation keeps its own handler
    /// signature.
    /// </summary>
    public class getDeviceInfoCompletedEventArgs1 : CompletedEventArgs<keyValuePair[]> { public getDeviceInfoCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getDeviceAlarms likewise yields a bare alarm[] as Result rather than a response object.
    /// </summary>
    public class getDeviceAlarmsCompletedEventArgs1 : CompletedEventArgs<alarm[]> { public getDeviceAlarmsCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getTimeZoneCompletedEventArgs1 : CompletedEventArgs<getTimeZoneResponse> { public getTimeZoneCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setTimeZoneCompletedEventArgs1 : CompletedEventArgs<setTimeZoneResponse> { public setTimeZoneCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class isAutoEqModeEnabledCompletedEventArgs1 : CompletedEventArgs<isAutoEqModeEnabledResponse> { public isAutoEqModeEnabledCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class enableAutoEqModeCompletedEventArgs1 : CompletedEventArgs<enableAutoEqModeResponse> { public enableAutoEqModeCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// From isDolbyAtmosEnabled on, the classes drop the numeric suffix, matching the types named
    /// by the private handler fields. Their behaviour is unchanged, since each of them differs from
    /// CompletedEventArgs only in T.
    /// </summary>
    public class isDolbyAtmosEnabledCompletedEventArgs : CompletedEventArgs<isDolbyAtmosEnabledResponse> { public isDolbyAtmosEnabledCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getSiteInfoCompletedEventArgs : CompletedEventArgs<getSiteInfoResponse> { public getSiteInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class winkCompletedEventArgs : CompletedEventArgs<winkResponse> { public winkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getMeterIndicatorValueCompletedEventArgs : CompletedEventArgs<getMeterIndicatorValueResponse> { public getMeterIndicatorValueCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class isForcePcmControlEnabledCompletedEventArgs : CompletedEventArgs<isForcePcmControlEnabledResponse> { public isForcePcmControlEnabledCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class forcePcmControlCompletedEventArgs : CompletedEventArgs<forcePcmControlResponse> { public forcePcmControlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// This is the one suffixed class among the handler-field operations.
    /// performSystemUpgradeHandler refers to this exact name, so the two must change together.
    /// </summary>
    public class performSystemUpgradeCompletedEventArgs1 : CompletedEventArgs<performSystemUpgradeResponse> { public performSystemUpgradeCompletedEventArgs1(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getCertificateCompletedEventArgs : CompletedEventArgs<getCertificateResponse> { public getCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// Shares keyValuePair[] with getDeviceInfo. Result is cast to that array type, so the first
    /// output must be a keyValuePair[], or reading Result throws InvalidCastException.
    /// </summary>
    public class getSystemVersionsCompletedEventArgs : CompletedEventArgs<keyValuePair[]> { public getSystemVersionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getSerialNumberCompletedEventArgs : CompletedEventArgs<getSerialNumberResponse> { public getSerialNumberCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setWayParamsCompletedEventArgs : CompletedEventArgs<setWayParamsResponse> { public setWayParamsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getWayParamsCompletedEventArgs : CompletedEventArgs<getWayParamsResponse> { public getWayParamsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getWayFiltersCompletedEventArgs : CompletedEventArgs<getWayFiltersResponse> { public getWayFiltersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class setWayFilterCompletedEventArgs : CompletedEventArgs<setWayFilterResponse> { public setWayFilterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class deleteWayFilterCompletedEventArgs : CompletedEventArgs<deleteWayFilterResponse> { public deleteWayFilterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getWayCountCompletedEventArgs : CompletedEventArgs<getWayCountResponse> { public getWayCountCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hotButtonAssignment[] arrives as the bare Result array, with the same null and cast rules as
    /// the other array results.
    /// </summary>
    public class getHotButtonAssignmentsCompletedEventArgs : CompletedEventArgs<hotButtonAssignment[]> { public getHotButtonAssignmentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class getBitstreamInfoCompletedEventArgs : CompletedEventArgs<getBitstreamInfoResponse> { public getBitstreamInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// enablement[] is the Result directly. As with the other classes here, the constructor only
    /// forwards its four arguments to CompletedEventArgs.
    /// </summary>
    public class getInstalledEnablementsCompletedEventArgs : CompletedEventArgs<enablement[]> { public getInstalledEnablementsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
}
