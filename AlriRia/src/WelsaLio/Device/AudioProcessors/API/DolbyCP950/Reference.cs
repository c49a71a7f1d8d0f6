namespace WelsaLio.Device.AudioProcessors.API.DolbyCP950 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public class allPassFilter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private float frequencyField;
        
        private float bwField;
        
        private string orderField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
                this.RaisePropertyChanged("frequency");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float bw {
            get {
                return this.bwField;
            }
            set {
                this.bwField = value;
                this.RaisePropertyChanged("bw");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
                this.RaisePropertyChanged("order");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public class audioType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string extensionField;
        
        private audioTypeEnum valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("extension");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public audioTypeEnum Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public class audioStreamInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private audioStreamType typeField;
        
        private acmod acmodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public audioStreamType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public acmod acmod {
            get {
                return this.acmodField;
            }
            set {
                this.acmodField = value;
                this.RaisePropertyChanged("acmod");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement")]
    public class alarm : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string alarmIdField;
        
        private decimal timestampField;

        private bool timestampFieldSpecified;

        private bool clearableField;

        private bool clearableFieldSpecified;

        private string idField;
        
        private alarmSeverity severityField;

        private alarmType typeField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string alarmId {
            get {
                return this.alarmIdField;
            }
            set {
                this.alarmIdField = value;
                this.RaisePropertyChanged("alarmId");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
                this.RaisePropertyChanged("timestamp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
                this.RaisePropertyChanged("timestampSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool clearable {
            get {
                return this.clearableField;
            }
            set {
                this.clearableField = value;
                this.RaisePropertyChanged("clearable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearableSpecified {
            get {
                return this.clearableFieldSpecified;
            }
            set {
                this.clearableFieldSpecified = value;
                this.RaisePropertyChanged("clearableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public alarmSeverity severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
                this.RaisePropertyChanged("severity");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public alarmType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public partial class SystemManagementService_v1_1Client : System.ServiceModel.ClientBase<SystemManagementService_v1_1>, SystemManagementService_v1_1 {
        
        public void getHotButtonAssignmentsAsync(getHotButtonAssignmentsRequest getHotButtonAssignmentsRequest, object userState) {
            if ((this.onBegingetHotButtonAssignmentsDelegate == null)) {
                this.onBegingetHotButtonAssignmentsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(OnBegingetHotButtonAssignments);
            }
            if ((this.onEndgetHotButtonAssignmentsDelegate == null)) {
                this.onEndgetHotButtonAssignmentsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(OnEndgetHotButtonAssignments);
            }
            if ((this.ongetHotButtonAssignmentsCompletedDelegate == null)) {
                this.ongetHotButtonAssignmentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetHotButtonAssignmentsCompleted);
            }
            base.InvokeAsync(this.onBegingetHotButtonAssignmentsDelegate, new object[] {
                        getHotButtonAssignmentsRequest}, this.onEndgetHotButtonAssignmentsDelegate, this.ongetHotButtonAssignmentsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getBitstreamInfoResponse1 SystemManagementService_v1_1.getBitstreamInfo(getBitstreamInfoRequest1 request) {
            return base.Channel.getBitstreamInfo(request);
        }
        
        public getBitstreamInfoResponse getBitstreamInfo(getBitstreamInfoRequest getBitstreamInfoRequest) {
            getBitstreamInfoRequest1 inValue = new getBitstreamInfoRequest1();
            inValue.getBitstreamInfoRequest = getBitstreamInfoRequest;
            getBitstreamInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).getBitstreamInfo(inValue);
            return retVal.getBitstreamInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetBitstreamInfo(getBitstreamInfoRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetBitstreamInfo(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetBitstreamInfo(getBitstreamInfoRequest getBitstreamInfoRequest, System.AsyncCallback callback, object asyncState) {
            getBitstreamInfoRequest1 inValue = new getBitstreamInfoRequest1();
            inValue.getBitstreamInfoRequest = getBitstreamInfoRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetBitstreamInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getBitstreamInfoResponse1 SystemManagementService_v1_1.EndgetBitstreamInfo(System.IAsyncResult result) {
            return base.Channel.EndgetBitstreamInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public getBitstreamInfoResponse EndgetBitstreamInfo(System.IAsyncResult result) {
            getBitstreamInfoResponse1 retVal = ((SystemManagementService_v1_1)(this)).EndgetBitstreamInfo(result);
            return retVal.getBitstreamInfoResponse;
        }
        
        private System.IAsyncResult OnBegingetBitstreamInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getBitstreamInfoRequest inValue = ((getBitstreamInfoRequest)(inValues[0]));
            return this.BegingetBitstreamInfo(inValue, callback, asyncState);
        }
        
        private object[] OnEndgetBitstreamInfo(System.IAsyncResult result) {
            getBitstreamInfoResponse retVal = this.EndgetBitstreamInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetBitstreamInfoCompleted(object state) {
            if ((this.getBitstreamInfoHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getBitstreamInfoHandler(this, new getBitstreamInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getBitstreamInfoAsync(getBitstreamInfoRequest getBitstreamInfoRequest) {
            this.getBitstreamInfoAsync(getBitstreamInfoRequest, null);
        }

        public void getBitstreamInfoAsync(getBitstreamInfoRequest getBitstreamInfoRequest, object userState) {
            if ((this.onBegingetBitstreamInfoDelegate == null)) {
                this.onBegingetBitstreamInfoDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(OnBegingetBitstreamInfo);
            }
            if ((this.onEndgetBitstreamInfoDelegate == null)) {
                this.onEndgetBitstreamInfoDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(OnEndgetBitstreamInfo);
            }
            if ((this.ongetBitstreamInfoCompletedDelegate == null)) {
                this.ongetBitstreamInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetBitstreamInfoCompleted);
            }
            base.InvokeAsync(this.onBegingetBitstreamInfoDelegate, new object[] {
                        getBitstreamInfoRequest}, this.onEndgetBitstreamInfoDelegate, this.ongetBitstreamInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getInstalledEnablementsResponse SystemManagementService_v1_1.getInstalledEnablements(getInstalledEnablementsRequest1 request) {
            return base.Channel.getInstalledEnablements(request);
        }
        
        public enablement[] getInstalledEnablements(getInstalledEnablementsRequest getInstalledEnablementsRequest) {
            getInstalledEnablementsRequest1 inValue = new getInstalledEnablementsRequest1();
            inValue.getInstalledEnablementsRequest = getInstalledEnablementsRequest;
            getInstalledEnablementsResponse retVal = ((SystemManagementService_v1_1)(this)).getInstalledEnablements(inValue);
            return retVal.getInstalledEnablementsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SystemManagementService_v1_1.BegingetInstalledEnablements(getInstalledEnablementsRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetInstalledEnablements(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetInstalledEnablements(getInstalledEnablementsRequest getInstalledEnablementsRequest, System.AsyncCallback callback, object asyncState) {
            getInstalledEnablementsRequest1 inValue = new getInstalledEnablementsRequest1();
            inValue.getInstalledEnablementsRequest = getInstalledEnablementsRequest;
            return ((SystemManagementService_v1_1)(this)).BegingetInstalledEnablements(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getInstalledEnablementsResponse SystemManagementService_v1_1.EndgetInstalledEnablements(System.IAsyncResult result) {
            return base.Channel.EndgetInstalledEnablements(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public enablement[] EndgetInstalledEnablements(System.IAsyncResult result) {
            getInstalledEnablementsResponse retVal = ((SystemManagementService_v1_1)(this)).EndgetInstalledEnablements(result);
            return retVal.getInstalledEnablementsResponse1;
        }
        
        private System.IAsyncResult OnBegingetInstalledEnablements(object[] inValues, System.AsyncCallback callback, object asyncState) {
            getInstalledEnablementsRequest inValue = ((getInstalledEnablementsRequest)(inValues[0]));
            return this.BegingetInstalledEnablements(inValue, callback, asyncState);
        }
        
        private object[] OnEndgetInstalledEnablements(System.IAsyncResult result) {
            enablement[] retVal = this.EndgetInstalledEnablements(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetInstalledEnablementsCompleted(object state) {
            if ((this.getInstalledEnablementsHandler != null)) {
                System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SystemManagementService_v1_1>.InvokeAsyncCompletedEventArgs)(state));
                this.getInstalledEnablementsHandler(this, new getInstalledEnablementsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void getInstalledEnablementsAsync(getInstalledEnablementsRequest getInstalledEnablementsRequest) {
            this.getInstalledEnablementsAsync(getInstalledEnablementsRequest, null);
        }

        public void getInstalledEnablementsAsync(getInstalledEnablementsRequest getInstalledEnablementsRequest, object userState) {
            if ((this.onBegingetInstalledEnablementsDelegate == null)) {
                this.onBegingetInstalledEnablementsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.BeginOperationDelegate(OnBegingetInstalledEnablements);
            }
            if ((this.onEndgetInstalledEnablementsDelegate == null)) {
                this.onEndgetInstalledEnablementsDelegate = new System.ServiceModel.ClientBase<SystemManagementService_v1_1>.EndOperationDelegate(OnEndgetInstalledEnablements);
            }
            if ((this.ongetInstalledEnablementsCompletedDelegate == null)) {
                this.ongetInstalledEnablementsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetInstalledEnablementsCompleted);
            }
            base.InvokeAsync(this.onBegingetInstalledEnablementsDelegate, new object[] {
                        getInstalledEnablementsRequest}, this.onEndgetInstalledEnablementsDelegate, this.ongetInstalledEnablementsCompletedDelegate, userState);
        }
    }
}
