namespace LANDETRO.WebMonitor.UI.Services.ProxySettings {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProxyHttpsSettingsData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public class ProxyHttpsSettingsData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BlockExpiredCertificatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BlockNotYetValidCertificatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LANDETRO.WebMonitor.UI.Services.ProxySettings.CACertificateInformation CACertificateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckForCertificateRevocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayWarningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> DomainsExceptedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpiredCertExtendedValidityDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> IPsExceptedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InspectionEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Security.Authentication.SslProtocols SslProtocolForRemoteServersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> UsersExceptedField;
        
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
        public bool BlockExpiredCertificates {
            get {
                return this.BlockExpiredCertificatesField;
            }
            set {
                if ((this.BlockExpiredCertificatesField.Equals(value) != true)) {
                    this.BlockExpiredCertificatesField = value;
                    this.RaisePropertyChanged("BlockExpiredCertificates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BlockNotYetValidCertificates {
            get {
                return this.BlockNotYetValidCertificatesField;
            }
            set {
                if ((this.BlockNotYetValidCertificatesField.Equals(value) != true)) {
                    this.BlockNotYetValidCertificatesField = value;
                    this.RaisePropertyChanged("BlockNotYetValidCertificates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.CACertificateInformation CACertificate {
            get {
                return this.CACertificateField;
            }
            set {
                if ((object.ReferenceEquals(this.CACertificateField, value) != true)) {
                    this.CACertificateField = value;
                    this.RaisePropertyChanged("CACertificate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckForCertificateRevocation {
            get {
                return this.CheckForCertificateRevocationField;
            }
            set {
                if ((this.CheckForCertificateRevocationField.Equals(value) != true)) {
                    this.CheckForCertificateRevocationField = value;
                    this.RaisePropertyChanged("CheckForCertificateRevocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayWarning {
            get {
                return this.DisplayWarningField;
            }
            set {
                if ((this.DisplayWarningField.Equals(value) != true)) {
                    this.DisplayWarningField = value;
                    this.RaisePropertyChanged("DisplayWarning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> DomainsExcepted {
            get {
                return this.DomainsExceptedField;
            }
            set {
                if ((object.ReferenceEquals(this.DomainsExceptedField, value) != true)) {
                    this.DomainsExceptedField = value;
                    this.RaisePropertyChanged("DomainsExcepted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpiredCertExtendedValidityDays {
            get {
                return this.ExpiredCertExtendedValidityDaysField;
            }
            set {
                if ((this.ExpiredCertExtendedValidityDaysField.Equals(value) != true)) {
                    this.ExpiredCertExtendedValidityDaysField = value;
                    this.RaisePropertyChanged("ExpiredCertExtendedValidityDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> IPsExcepted {
            get {
                return this.IPsExceptedField;
            }
            set {
                if ((object.ReferenceEquals(this.IPsExceptedField, value) != true)) {
                    this.IPsExceptedField = value;
                    this.RaisePropertyChanged("IPsExcepted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InspectionEnabled {
            get {
                return this.InspectionEnabledField;
            }
            set {
                if ((this.InspectionEnabledField.Equals(value) != true)) {
                    this.InspectionEnabledField = value;
                    this.RaisePropertyChanged("InspectionEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Security.Authentication.SslProtocols SslProtocolForRemoteServers {
            get {
                return this.SslProtocolForRemoteServersField;
            }
            set {
                if ((this.SslProtocolForRemoteServersField.Equals(value) != true)) {
                    this.SslProtocolForRemoteServersField = value;
                    this.RaisePropertyChanged("SslProtocolForRemoteServers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> UsersExcepted {
            get {
                return this.UsersExceptedField;
            }
            set {
                if ((object.ReferenceEquals(this.UsersExceptedField, value) != true)) {
                    this.UsersExceptedField = value;
                    this.RaisePropertyChanged("UsersExcepted");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CACertificateInformation", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public class CACertificateInformation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpirationDateStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IssuerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] RawCACertificateField;
        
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
        public string EffectiveDate {
            get {
                return this.EffectiveDateField;
            }
            set {
                if ((object.ReferenceEquals(this.EffectiveDateField, value) != true)) {
                    this.EffectiveDateField = value;
                    this.RaisePropertyChanged("EffectiveDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpirationDateString {
            get {
                return this.ExpirationDateStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpirationDateStringField, value) != true)) {
                    this.ExpirationDateStringField = value;
                    this.RaisePropertyChanged("ExpirationDateString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IssuerName {
            get {
                return this.IssuerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.IssuerNameField, value) != true)) {
                    this.IssuerNameField = value;
                    this.RaisePropertyChanged("IssuerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RawCACertificate {
            get {
                return this.RawCACertificateField;
            }
            set {
                if ((object.ReferenceEquals(this.RawCACertificateField, value) != true)) {
                    this.RawCACertificateField = value;
                    this.RaisePropertyChanged("RawCACertificate");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WPADIPAddress", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public class WPADIPAddress : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LANDETRO.WebMonitor.UI.Services.ProxySettings.WPADIPAddressType WPADIPAddressTypeField;
        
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.WPADIPAddressType WPADIPAddressType {
            get {
                return this.WPADIPAddressTypeField;
            }
            set {
                if ((this.WPADIPAddressTypeField.Equals(value) != true)) {
                    this.WPADIPAddressTypeField = value;
                    this.RaisePropertyChanged("WPADIPAddressType");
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


namespace LANDETRO.WebMonitor.UI.Services.ProxySettings {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ProxySettingsServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.ProxySettings.IProxySettingsService>, LANDETRO.WebMonitor.UI.Services.ProxySettings.IProxySettingsService {
        
        public ProxySettingsServiceClient() {
        }
        
        public ProxySettingsServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ProxySettingsServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProxySettingsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProxySettingsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxySettingsData GetProxySettings() {
            return base.Channel.GetProxySettings();
        }
        
        public bool SetProxySettings(LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxySettingsData config) {
            return base.Channel.SetProxySettings(config);
        }
        
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxyCacheSettingsData GetProxyCacheSettings() {
            return base.Channel.GetProxyCacheSettings();
        }
        
        public bool SetProxyCacheSettings(LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxyCacheSettingsData config) {
            return base.Channel.SetProxyCacheSettings(config);
        }
        
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxyHttpsSettingsData GetProxyHttpsSettings() {
            return base.Channel.GetProxyHttpsSettings();
        }
        
        public bool SetProxyHttpsSettings(LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxyHttpsSettingsData config) {
            return base.Channel.SetProxyHttpsSettings(config);
        }
        
        public bool TestProxyChaining(LANDETRO.WebMonitor.UI.Services.ProxySettings.ChainedProxyData proxyData) {
            return base.Channel.TestProxyChaining(proxyData);
        }
        
        public bool CheckPort80() {
            return base.Channel.CheckPort80();
        }
        
        public System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.ProxySettings.WPADIPAddress> GetWPADIPAddresses() {
            return base.Channel.GetWPADIPAddresses();
        }
        
        public System.Collections.Generic.List<string> GetInternalIPs() {
            return base.Channel.GetInternalIPs();
        }
        
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.CACertificateInformation ImportCACertificate(string certificatePath) {
            return base.Channel.ImportCACertificate(certificatePath);
        }
        
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.CACertificateInformation ImportProtectedCACertificate(string certificatePath, string certificatePassword) {
            return base.Channel.ImportProtectedCACertificate(certificatePath, certificatePassword);
        }
        
        public LANDETRO.WebMonitor.UI.Services.ProxySettings.CACertificateInformation CreateCACertificate(string distinguishedName, System.DateTime effectiveDate, System.DateTime expirationDate) {
            return base.Channel.CreateCACertificate(distinguishedName, effectiveDate, expirationDate);
        }
        
        public byte[] ExportCACertificate(LANDETRO.WebMonitor.UI.Services.ProxySettings.SslCertificateType type) {
            return base.Channel.ExportCACertificate(type);
        }
        
        public byte[] ExportCustomCACertificate(LANDETRO.WebMonitor.UI.Services.ProxySettings.SslCertificateType type, byte[] rawCACertificate) {
            return base.Channel.ExportCustomCACertificate(type, rawCACertificate);
        }
    }
}
