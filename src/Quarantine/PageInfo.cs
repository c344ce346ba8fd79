/*
 * Paging window sent with quarantine list queries: the record to start from and how many records
 * to return.
 */
namespace LANDETRO.WebMonitor.UI.Services.Quarantine {
    using System.Runtime.Serialization;

    [DataContract(Name="PageInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class PageInfo {

        [DataMember]
        public int StartRecord { get; set; }

        [DataMember]
        public int RecordCount { get; set; }
    }
}
