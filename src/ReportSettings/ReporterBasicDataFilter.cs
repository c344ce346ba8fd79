namespace LANDETRO.WebMonitor.UI.Services.ReportSettings
{


    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReporterBasicDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public class ReporterBasicDataFilter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActionType ActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BandwidthConstraints BandwidthConstraintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<BasicPolicyType> BasicPolicyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> CategoryIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> DomainIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> FileTypeIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> GroupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> PolicyIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<PolicyType> PolicyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SiteIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> UserIdsField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
        public ActionType Action {
            get {
                return this.ActionField;
            }
            set {
                if ((object.Equals(this.ActionField, value) != true)) {
                    this.ActionField = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BandwidthConstraints BandwidthConstraints {
            get {
                return this.BandwidthConstraintsField;
            }
            set {
                if ((object.Equals(this.BandwidthConstraintsField, value) != true)) {
                    this.BandwidthConstraintsField = value;
                    this.RaisePropertyChanged("BandwidthConstraints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<BasicPolicyType> BasicPolicyType {
            get {
                return this.BasicPolicyTypeField;
            }
            set {
                if ((this.BasicPolicyTypeField.Equals(value) != true)) {
                    this.BasicPolicyTypeField = value;
                    this.RaisePropertyChanged("BasicPolicyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> CategoryIds {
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
        public System.Collections.Generic.List<string> DomainIds {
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
        public System.Collections.Generic.List<string> FileTypeIds {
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
        public System.Collections.Generic.List<string> Groups {
            get {
                return this.GroupsField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupsField, value) != true)) {
                    this.GroupsField = value;
                    this.RaisePropertyChanged("Groups");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> PolicyIds {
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
        public System.Nullable<PolicyType> PolicyType {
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
        public System.Collections.Generic.List<string> SiteIds {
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
        public System.Collections.Generic.List<string> UserIds {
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
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
