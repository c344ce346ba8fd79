/*
 * Start and end of a report period, under the same contract name and namespace as the report
 * settings DateRange.
 */
namespace LANDETRO.WebMonitor.UI.Services.Reporter {
    using System.Runtime.Serialization;

    [DataContract(Name="DateRange", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DateRange {

        [DataMember]
        public System.DateTime Start { get; set; }

        [DataMember]
        public System.DateTime End { get; set; }
    }
}
