/*
 * Two small contracts shared by the data-layer calls. DateRange bounds a filter or an alert query
 * by two DateTimes, and PageInfo picks a slice of a list by start record and record count.
 */
namespace LANDETRO.WebMonitor.UI.Services.Dal {
    using System.Runtime.Serialization;

    [DataContract(Name="DateRange", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DateRange {

        [DataMember]
        public System.DateTime Start { get; set; }

        [DataMember]
        public System.DateTime End { get; set; }
    }

    [DataContract(Name="PageInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class PageInfo {

        [DataMember]
        public int StartRecord { get; set; }

        [DataMember]
        public int RecordCount { get; set; }
    }
}
