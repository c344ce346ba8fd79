/*
 * Defines a serializable data contract that pairs a report identifier with its list of generated
 * report history items, as returned by the report settings service's GetReportHistory call. Each
 * setter raises PropertyChanged only when the new value is a different reference, and
 * ExtensionData holds members received during deserialization that this type does not declare, so
 * they are kept for a round trip.
 */
namespace LANDETRO.WebMonitor.UI.Services.ReportSettings
{
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;

    [System.Diagnostics.DebuggerStepThrough(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.Runtime.Serialization.DataContractAttribute(Name = "ReportHistory", Namespace = "http://www.services.example/WebMonitor/Services/"), System.SerializableAttribute()]
    public class ReportHistory : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Excluded from [Serializable] serialization; the data contract serializer fills it
        /// through IExtensibleDataObject instead.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// OptionalField lets a serialized stream that lacks this field still deserialize, leaving
        /// the list null.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.ReportSettings.HistoryItem> GeneratedReportsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportIdField;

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

        /// <summary>
        /// The getter hands out the stored list itself, so adding items to it in place raises no
        /// PropertyChanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.ReportSettings.HistoryItem> GeneratedReports
        {
            get
            {
                return this.GeneratedReportsField;
            }
            set
            {
                // Change detection is by reference: a distinct list with identical contents still
                // raises the event, while reassigning the same instance, or null over null, does
                // not.
                if ((object.ReferenceEquals(this.GeneratedReportsField, value) != true))
                {
                    this.GeneratedReportsField = value;
                    this.RaisePropertyChanged("GeneratedReports");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportId
        {
            get
            {
                return this.ReportIdField;
            }
            set
            {
                // Equal strings that are different instances count as a change here, so replacing
                // one "abc" with a separately built "abc" still raises ReportId.
                if ((object.ReferenceEquals(this.ReportIdField, value) != true))
                {
                    this.ReportIdField = value;
                    this.RaisePropertyChanged("ReportId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler first means a subscriber removed on another thread between the
            // null check and the call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
