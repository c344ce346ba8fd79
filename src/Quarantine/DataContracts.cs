/*
 * Defines the quarantine data contracts: QuarantineItem rows, the ColumnFilter, DateRange and
 * SortInfo types that describe filtering and ordering of a list, and FilterItem rows of a name
 * with four int values. All members are serialized by property name with no IsRequired, so an
 * absent member reads as its default.
 */
namespace LANDETRO.WebMonitor.UI.Services.Quarantine {
    using System.Runtime.Serialization;

    [DataContract(Name="QuarantineItem", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class QuarantineItem {

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string IP { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public PolicyType PolicyType { get; set; }

        /// <summary>
        /// When absent, both dates read as DateTime.MinValue, and each value's Kind travels with
        /// it.
        /// </summary>
        [DataMember]
        public System.DateTime InsertionDate { get; set; }

        [DataMember]
        public System.DateTime ExpiryDate { get; set; }
    }

    [DataContract(Name="ColumnFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ColumnFilter {

        [DataMember]
        public string NameFilter { get; set; }

        /// <summary>
        /// Nullable, so null stands for no policy-type value, apart from every PolicyType member.
        /// DateRange is a reference and may be null too.
        /// </summary>
        [DataMember]
        public PolicyType? PolicyType { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public DateRange DateRange { get; set; }
    }

    [DataContract(Name="DateRange", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DateRange {

        /// <summary>
        /// Nothing here requires Start to come before End.
        /// </summary>
        [DataMember]
        public System.DateTime Start { get; set; }

        [DataMember]
        public System.DateTime End { get; set; }
    }

    [DataContract(Name="SortInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SortInfo {

        [DataMember]
        public SortColumns SortColumn { get; set; }

        [DataMember]
        public SortOrder SortDirection { get; set; }
    }

    [DataContract(Name="FilterItem", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class FilterItem {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Quarantined { get; set; }

        [DataMember]
        public int Security { get; set; }

        [DataMember]
        public int Filter { get; set; }

        [DataMember]
        public int Download { get; set; }
    }
}
