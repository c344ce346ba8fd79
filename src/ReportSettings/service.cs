namespace LANDETRO.WebMonitor.UI.Services.ReportSettings {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportEntry", Namespace="http://schemas.datacontract.org/2004/07/WebMon.Common")]
    public class ReportEntry : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private DateRange DateRangeField;
        
        private DateRangeType DateRangeTypeField;
        
        private bool IsClonedField;
        
        private bool IsFavoriteField;
        
        private System.Nullable<System.DateTime> LastRunField;
        
        private ReportType ReportTypeField;
        
        private ScheduledRunType ScheduledRunTypeField;
        
        private string reportIdField;
        
        private string reportTitleField;
        
        private string templateIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DateRange DateRange {
            get {
                return this.DateRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.DateRangeField, value) != true)) {
                    this.DateRangeField = value;
                    this.RaisePropertyChanged("DateRange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DateRangeType DateRangeType {
            get {
                return this.DateRangeTypeField;
            }
            set {
                if ((this.DateRangeTypeField.Equals(value) != true)) {
                    this.DateRangeTypeField = value;
                    this.RaisePropertyChanged("DateRangeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsCloned {
            get {
                return this.IsClonedField;
            }
            set {
                if ((this.IsClonedField.Equals(value) != true)) {
                    this.IsClonedField = value;
                    this.RaisePropertyChanged("IsCloned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsFavorite {
            get {
                return this.IsFavoriteField;
            }
            set {
                if ((this.IsFavoriteField.Equals(value) != true)) {
                    this.IsFavoriteField = value;
                    this.RaisePropertyChanged("IsFavorite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> LastRun {
            get {
                return this.LastRunField;
            }
            set {
                if ((this.LastRunField.Equals(value) != true)) {
                    this.LastRunField = value;
                    this.RaisePropertyChanged("LastRun");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ReportType ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                if ((this.ReportTypeField.Equals(value) != true)) {
                    this.ReportTypeField = value;
                    this.RaisePropertyChanged("ReportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ScheduledRunType ScheduledRunType {
            get {
                return this.ScheduledRunTypeField;
            }
            set {
                if ((this.ScheduledRunTypeField.Equals(value) != true)) {
                    this.ScheduledRunTypeField = value;
                    this.RaisePropertyChanged("ScheduledRunType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string reportId {
            get {
                return this.reportIdField;
            }
            set {
                if ((object.ReferenceEquals(this.reportIdField, value) != true)) {
                    this.reportIdField = value;
                    this.RaisePropertyChanged("reportId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string reportTitle {
            get {
                return this.reportTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.reportTitleField, value) != true)) {
                    this.reportTitleField = value;
                    this.RaisePropertyChanged("reportTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string templateId {
            get {
                return this.templateIdField;
            }
            set {
                if ((object.ReferenceEquals(this.templateIdField, value) != true)) {
                    this.templateIdField = value;
                    this.RaisePropertyChanged("templateId");
                }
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportData", Namespace="http://schemas.datacontract.org/2004/07/WebMon.Common")]
    public class ReportData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ActionType ActionTypeField;
        
        private BandwidthConstraints BandwidthConstraintsField;
        
        private bool IsClonedField;
        
        private bool IsFavoriteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFilterableByContentTypeField;
        
        private System.Nullable<Metric> MetricField;
        
        private int RecordSetLimitField;
        
        private ReportType ReportTypeField;
        
        private ReporterDataFilter ReporterDataFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReporterSearchDataFilter ReporterSearchDataFilterField;
        
        private ScheduledSettings ScheduledSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SortInfo SortInfoField;
        
        private string reportIdField;
        
        private string reportTitleField;
        
        private string templateIdField;
        
        private string versionField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ActionType ActionType {
            get {
                return this.ActionTypeField;
            }
            set {
                if ((this.ActionTypeField.Equals(value) != true)) {
                    this.ActionTypeField = value;
                    this.RaisePropertyChanged("ActionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public BandwidthConstraints BandwidthConstraints {
            get {
                return this.BandwidthConstraintsField;
            }
            set {
                if ((this.BandwidthConstraintsField.Equals(value) != true)) {
                    this.BandwidthConstraintsField = value;
                    this.RaisePropertyChanged("BandwidthConstraints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsCloned {
            get {
                return this.IsClonedField;
            }
            set {
                if ((this.IsClonedField.Equals(value) != true)) {
                    this.IsClonedField = value;
                    this.RaisePropertyChanged("IsCloned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsFavorite {
            get {
                return this.IsFavoriteField;
            }
            set {
                if ((this.IsFavoriteField.Equals(value) != true)) {
                    this.IsFavoriteField = value;
                    this.RaisePropertyChanged("IsFavorite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFilterableByContentType {
            get {
                return this.IsFilterableByContentTypeField;
            }
            set {
                if ((this.IsFilterableByContentTypeField.Equals(value) != true)) {
                    this.IsFilterableByContentTypeField = value;
                    this.RaisePropertyChanged("IsFilterableByContentType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<Metric> Metric {
            get {
                return this.MetricField;
            }
            set {
                if ((this.MetricField.Equals(value) != true)) {
                    this.MetricField = value;
                    this.RaisePropertyChanged("Metric");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int RecordSetLimit {
            get {
                return this.RecordSetLimitField;
            }
            set {
                if ((this.RecordSetLimitField.Equals(value) != true)) {
                    this.RecordSetLimitField = value;
                    this.RaisePropertyChanged("RecordSetLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ReportType ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                if ((this.ReportTypeField.Equals(value) != true)) {
                    this.ReportTypeField = value;
                    this.RaisePropertyChanged("ReportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ReporterDataFilter ReporterDataFilter {
            get {
                return this.ReporterDataFilterField;
            }
            set {
                if ((object.ReferenceEquals(this.ReporterDataFilterField, value) != true)) {
                    this.ReporterDataFilterField = value;
                    this.RaisePropertyChanged("ReporterDataFilter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReporterSearchDataFilter ReporterSearchDataFilter {
            get {
                return this.ReporterSearchDataFilterField;
            }
            set {
                if ((object.ReferenceEquals(this.ReporterSearchDataFilterField, value) != true)) {
                    this.ReporterSearchDataFilterField = value;
                    this.RaisePropertyChanged("ReporterSearchDataFilter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ScheduledSettings ScheduledSettings {
            get {
                return this.ScheduledSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.ScheduledSettingsField, value) != true)) {
                    this.ScheduledSettingsField = value;
                    this.RaisePropertyChanged("ScheduledSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SortInfo SortInfo {
            get {
                return this.SortInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.SortInfoField, value) != true)) {
                    this.SortInfoField = value;
                    this.RaisePropertyChanged("SortInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string reportId {
            get {
                return this.reportIdField;
            }
            set {
                if ((object.ReferenceEquals(this.reportIdField, value) != true)) {
                    this.reportIdField = value;
                    this.RaisePropertyChanged("reportId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string reportTitle {
            get {
                return this.reportTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.reportTitleField, value) != true)) {
                    this.reportTitleField = value;
                    this.RaisePropertyChanged("reportTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string templateId {
            get {
                return this.templateIdField;
            }
            set {
                if ((object.ReferenceEquals(this.templateIdField, value) != true)) {
                    this.templateIdField = value;
                    this.RaisePropertyChanged("templateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                if ((object.ReferenceEquals(this.versionField, value) != true)) {
                    this.versionField = value;
                    this.RaisePropertyChanged("version");
                }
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
}
