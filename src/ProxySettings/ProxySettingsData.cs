/*
 * Defines three serializable settings objects for a proxy service: the main listener settings, an
 * optional upstream (chained) proxy, and the proxy cache. Each one stores its values in private
 * fields and exposes them as data members under a fixed contract name and namespace, so the wire
 * format stays the same if the C# names change. Every setter first compares the new value with the
 * old one and raises PropertyChanged only when they differ, so bound UI sees one notification per
 * real change. ProxySettingsData holds a ChainedProxyData by reference, so edits made inside that
 * nested object are reported by the nested object, not by its parent. ProxyCacheSettingsData is
 * not referenced by the other two and travels on its own.
 */
namespace LANDETRO.WebMonitor.UI.Services.ProxySettings
{


    /// <summary>
    /// Listener settings. The DataContract Name and Namespace are what the serializer writes on the
    /// wire, so renaming the class does not break peers, but changing either attribute value does.
    /// IExtensibleDataObject lets unknown elements from a newer peer survive a read-modify-write
    /// round trip.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "ProxySettingsData", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [global::System.SerializableAttribute()]
    public class ProxySettingsData : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// During data-contract deserialization, this holds any elements the contract did not
        /// recognise and writes them back on the next serialization. NonSerialized keeps it out of
        /// [Serializable]-style binary serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// OptionalField lets binary deserialization accept older streams that lack this field, in
        /// which case it keeps its default of false. The same attribute appears on every other
        /// backing field in this class.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthenticationEnabledField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProxyAuthenticationType AuthenticationTypeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ChainedProxyData ChainedProxyDataField;

        /// <summary>
        /// Stored and returned by reference. Adding or removing entries in the list raises no
        /// PropertyChanged, because only assigning a different list instance does. The list may
        /// also be null if no list was ever set or received.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Collections.Generic.List<string> IPsThatWillNotBeAuthenticatedField;

        /// <summary>
        /// The setter compares strings by reference, not by content. Assigning a separate string
        /// with the same text still counts as a change and raises the event.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterfaceField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ListenToAllInterfacesField;

        /// <summary>
        /// No range check is made here, so 0, negative numbers or values above 65535 are stored as
        /// given.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseWPADServiceField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private WPADListeningType WPADTypeField;

        /// <summary>
        /// Browsable(false) hides this from design-time property grids. The getter and setter only
        /// pass the object through and raise no notification.
        /// </summary>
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthenticationEnabled
        {
            get
            {
                return this.AuthenticationEnabledField;
            }
            set
            {
                // Value-type Equals is used for the comparison. For example, setting true twice in
                // a row stores the value once and raises one event, and the second call does
                // nothing.
                if ((this.AuthenticationEnabledField.Equals(value) != true))
                {
                    this.AuthenticationEnabledField = value;
                    // The string must match the property name exactly, because bindings use it to
                    // find which property to re-read.
                    this.RaisePropertyChanged("AuthenticationEnabled");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ProxyAuthenticationType AuthenticationType
        {
            get
            {
                return this.AuthenticationTypeField;
            }
            set
            {
                if ((this.AuthenticationTypeField.Equals(value) != true))
                {
                    this.AuthenticationTypeField = value;
                    this.RaisePropertyChanged("AuthenticationType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ChainedProxyData ChainedProxyData
        {
            get
            {
                return this.ChainedProxyDataField;
            }
            set
            {
                // Reference comparison. Assigning the same instance again does nothing, while a
                // new instance with identical values replaces the old one and raises the event.
                // Any handlers attached to the old nested object stay on that object.
                if ((object.ReferenceEquals(this.ChainedProxyDataField, value) != true))
                {
                    this.ChainedProxyDataField = value;
                    this.RaisePropertyChanged("ChainedProxyData");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.List<string> IPsThatWillNotBeAuthenticated
        {
            get
            {
                return this.IPsThatWillNotBeAuthenticatedField;
            }
            set
            {
                // Same reference rule as ChainedProxyData: replacing the list notifies, but
                // changing its contents does not.
                if ((object.ReferenceEquals(this.IPsThatWillNotBeAuthenticatedField, value) != true))
                {
                    this.IPsThatWillNotBeAuthenticatedField = value;
                    this.RaisePropertyChanged("IPsThatWillNotBeAuthenticated");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Interface
        {
            get
            {
                return this.InterfaceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.InterfaceField, value) != true))
                {
                    this.InterfaceField = value;
                    this.RaisePropertyChanged("Interface");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ListenToAllInterfaces
        {
            get
            {
                return this.ListenToAllInterfacesField;
            }
            set
            {
                if ((this.ListenToAllInterfacesField.Equals(value) != true))
                {
                    this.ListenToAllInterfacesField = value;
                    this.RaisePropertyChanged("ListenToAllInterfaces");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Port
        {
            get
            {
                return this.PortField;
            }
            set
            {
                // Unlike the string and object members, int compares by value, so re-setting the
                // current port is a no-op.
                if ((this.PortField.Equals(value) != true))
                {
                    this.PortField = value;
                    this.RaisePropertyChanged("Port");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseWPADService
        {
            get
            {
                return this.UseWPADServiceField;
            }
            set
            {
                if ((this.UseWPADServiceField.Equals(value) != true))
                {
                    this.UseWPADServiceField = value;
                    this.RaisePropertyChanged("UseWPADService");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WPADListeningType WPADType
        {
            get
            {
                return this.WPADTypeField;
            }
            set
            {
                if ((this.WPADTypeField.Equals(value) != true))
                {
                    this.WPADTypeField = value;
                    this.RaisePropertyChanged("WPADType");
                }
            }
        }

        /// <summary>
        /// Raised synchronously by RaisePropertyChanged from inside each setter, after the field
        /// has been updated. A handler that reads the property therefore sees the new value.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by all setters in this class. It is protected, so a subclass can raise
        /// notifications for its own properties the same way.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first. If another thread removes the last handler
            // between the null check and the call, the call still uses the copy and no
            // NullReferenceException occurs.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the event field is null, and the change is stored without
            // notifying anyone.
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Settings for an upstream proxy that requests are forwarded to. It uses the same contract
    /// namespace as ProxySettingsData, so both resolve to the same contract group on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "ChainedProxyData", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [global::System.SerializableAttribute()]
    public class ChainedProxyData : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Same role as in ProxySettingsData: it carries unrecognised elements across a round trip
        /// and is excluded from binary serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        /// <summary>
        /// Held and serialized as an ordinary string data member, like Name and Username, with the
        /// same reference-based change check.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;

        /// <summary>
        /// Independent of ProxySettingsData.Port, and likewise not range-checked. An unset value
        /// reads 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseAlternativeCredentialsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsernameField;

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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled
        {
            get
            {
                return this.EnabledField;
            }
            set
            {
                // Value comparison, so toggling to the current state raises nothing.
                if ((this.EnabledField.Equals(value) != true))
                {
                    this.EnabledField = value;
                    this.RaisePropertyChanged("Enabled");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                // Reference comparison on the string, so an equal but distinct string still raises
                // the event.
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PasswordField, value) != true))
                {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Port
        {
            get
            {
                return this.PortField;
            }
            set
            {
                if ((this.PortField.Equals(value) != true))
                {
                    this.PortField = value;
                    this.RaisePropertyChanged("Port");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseAlternativeCredentials
        {
            get
            {
                return this.UseAlternativeCredentialsField;
            }
            set
            {
                if ((this.UseAlternativeCredentialsField.Equals(value) != true))
                {
                    this.UseAlternativeCredentialsField = value;
                    this.RaisePropertyChanged("UseAlternativeCredentials");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Username
        {
            get
            {
                return this.UsernameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UsernameField, value) != true))
                {
                    this.UsernameField = value;
                    this.RaisePropertyChanged("Username");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same copy-then-invoke pattern as in ProxySettingsData. Each class keeps its own event
        /// and helper, so there is no shared notification path between the parent object and this
        /// nested one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Cache settings. They form a separate contract from the listener settings and are not
    /// reachable through ProxySettingsData.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "ProxyCacheSettingsData", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [global::System.SerializableAttribute()]
    public class ProxyCacheSettingsData : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;

        /// <summary>
        /// An int with no check, so 0 or negative sizes are stored unchanged. Missing data on
        /// deserialization also leaves it at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxSizeKbField;

        /// <summary>
        /// Stored as given. Null, empty or relative paths are not rejected here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathField;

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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled
        {
            get
            {
                return this.EnabledField;
            }
            set
            {
                if ((this.EnabledField.Equals(value) != true))
                {
                    this.EnabledField = value;
                    this.RaisePropertyChanged("Enabled");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxSizeKb
        {
            get
            {
                return this.MaxSizeKbField;
            }
            set
            {
                // Value comparison. For example, changing 1024 to 2048 raises one event, and
                // setting 2048 again raises none.
                if ((this.MaxSizeKbField.Equals(value) != true))
                {
                    this.MaxSizeKbField = value;
                    this.RaisePropertyChanged("MaxSizeKb");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Path
        {
            get
            {
                return this.PathField;
            }
            set
            {
                // Reference comparison, so a new string with the same text is still reported as a
                // change.
                if ((object.ReferenceEquals(this.PathField, value) != true))
                {
                    this.PathField = value;
                    this.RaisePropertyChanged("Path");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same copy-then-invoke helper as the other two classes. The property name passed in must
        /// match the property exactly for bindings to refresh.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
