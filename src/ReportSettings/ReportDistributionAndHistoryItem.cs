namespace LANDETRO.WebMonitor.UI.Services.ReportSettings
{


    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "ScheduleReportDistribution", Namespace = "http://schemas.datacontract.org/2004/07/WebMon.Common")]
    [global::System.SerializableAttribute()]
    public class ScheduleReportDistribution : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private ReportRenderFormat SchedulerFormatField;

        private global::System.Collections.Generic.List<string> emailRecepientsField;

        private bool enabledField;

        private string exportPathField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public ReportRenderFormat SchedulerFormat
        {
            get
            {
                return this.SchedulerFormatField;
            }
            set
            {
                if ((this.SchedulerFormatField.Equals(value) != true))
                {
                    this.SchedulerFormatField = value;
                    this.RaisePropertyChanged("SchedulerFormat");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Collections.Generic.List<string> emailRecepients
        {
            get
            {
                return this.emailRecepientsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.emailRecepientsField, value) != true))
                {
                    this.emailRecepientsField = value;
                    this.RaisePropertyChanged("emailRecepients");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                if ((this.enabledField.Equals(value) != true))
                {
                    this.enabledField = value;
                    this.RaisePropertyChanged("enabled");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string exportPath
        {
            get
            {
                return this.exportPathField;
            }
            set
            {
                if ((object.ReferenceEquals(this.exportPathField, value) != true))
                {
                    this.exportPathField = value;
                    this.RaisePropertyChanged("exportPath");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HistoryItem", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    public class HistoryItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FilePathField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportRenderFormat FormatField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime GenerationDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                if ((this.EndDateField.Equals(value) != true))
                {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilePath
        {
            get
            {
                return this.FilePathField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FilePathField, value) != true))
                {
                    this.FilePathField = value;
                    this.RaisePropertyChanged("FilePath");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportRenderFormat Format
        {
            get
            {
                return this.FormatField;
            }
            set
            {
                if ((this.FormatField.Equals(value) != true))
                {
                    this.FormatField = value;
                    this.RaisePropertyChanged("Format");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime GenerationDate
        {
            get
            {
                return this.GenerationDateField;
            }
            set
            {
                if ((this.GenerationDateField.Equals(value) != true))
                {
                    this.GenerationDateField = value;
                    this.RaisePropertyChanged("GenerationDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate
        {
            get
            {
                return this.StartDateField;
            }
            set
            {
                if ((this.StartDateField.Equals(value) != true))
                {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
