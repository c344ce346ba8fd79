namespace LANDETRO.WebMonitor.UI.Services.Dal {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BasicDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public class BasicDataFilter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LANDETRO.WebMonitor.UI.Services.Dal.ActionType ActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LANDETRO.WebMonitor.UI.Services.Dal.BandwidthConstraints BandwidthConstraintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> CategoryIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> DomainIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> FileTypeIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> PolicyIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LANDETRO.WebMonitor.UI.Services.Dal.PolicyType?PolicyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> SiteIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> UserIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> VirusIdsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LANDETRO.WebMonitor.UI.Services.Dal.ActionType Action {
            get {
                return this.ActionField;
            }
            set {
                if ((this.ActionField.Equals(value) != true)) {
                    this.ActionField = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LANDETRO.WebMonitor.UI.Services.Dal.BandwidthConstraints BandwidthConstraints {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> CategoryIds {
            get {
                return this.CategoryIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryIdsField, value) != true)) {
                    this.CategoryIdsField = value;
                    this.RaisePropertyChanged("CategoryIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> DomainIds {
            get {
                return this.DomainIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.DomainIdsField, value) != true)) {
                    this.DomainIdsField = value;
                    this.RaisePropertyChanged("DomainIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> FileTypeIds {
            get {
                return this.FileTypeIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.FileTypeIdsField, value) != true)) {
                    this.FileTypeIdsField = value;
                    this.RaisePropertyChanged("FileTypeIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> PolicyIds {
            get {
                return this.PolicyIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyIdsField, value) != true)) {
                    this.PolicyIdsField = value;
                    this.RaisePropertyChanged("PolicyIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LANDETRO.WebMonitor.UI.Services.Dal.PolicyType? PolicyType {
            get {
                return this.PolicyTypeField;
            }
            set {
                if ((this.PolicyTypeField.Equals(value) != true)) {
                    this.PolicyTypeField = value;
                    this.RaisePropertyChanged("PolicyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> SiteIds {
            get {
                return this.SiteIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteIdsField, value) != true)) {
                    this.SiteIdsField = value;
                    this.RaisePropertyChanged("SiteIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> UserIds {
            get {
                return this.UserIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.UserIdsField, value) != true)) {
                    this.UserIdsField = value;
                    this.RaisePropertyChanged("UserIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<long> VirusIds {
            get {
                return this.VirusIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.VirusIdsField, value) != true)) {
                    this.VirusIdsField = value;
                    this.RaisePropertyChanged("VirusIds");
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
