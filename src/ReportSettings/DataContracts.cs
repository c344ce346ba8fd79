/*
 * Data contracts for the report settings service: a date range, a bandwidth constraint enum,
 * include and exclude filters for report data and for search data, and a report schedule with
 * daily, weekly and monthly triggers and a distribution list. The serializer maps XML to a type
 * only when its Name and Namespace match the service's contract. ScheduledSettings uses a
 * different namespace from the rest, so its elements are read and written under that namespace. No
 * DataMember sets a Name, so every element is named after its property.
 */
namespace LANDETRO.WebMonitor.UI.Services.ReportSettings {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="DateRange", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DateRange {

        /// <summary>
        /// Start and End are independent properties; nothing here checks that Start comes before
        /// End.
        /// </summary>
        [DataMember]
        public System.DateTime Start { get; set; }

        [DataMember]
        public System.DateTime End { get; set; }
    }

    /// <summary>
    /// Only values marked EnumMember can be sent, and the serializer writes the member name rather
    /// than the number. Casting any other int to this type and sending it throws, and renaming a
    /// member changes the value on the wire.
    /// </summary>
    [DataContract(Name="BandwidthConstraints", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum BandwidthConstraints : int {

        [EnumMember]
        NoConstraints = 0,

        [EnumMember]
        DownloadOnly = 1,

        [EnumMember]
        UploadOnly = 2,
    }

    [DataContract(Name="ReporterDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ReporterDataFilter {

        /// <summary>
        /// DateRangeType travels next to an explicit DateRange, and this class does not tie the two
        /// together.
        /// </summary>
        [DataMember]
        public DateRangeType DateRangeType { get; set; }

        [DataMember]
        public DateRange DateRange { get; set; }

        /// <summary>
        /// Include and Exclude share one type, so the same filter shape describes both sides.
        /// </summary>
        [DataMember]
        public ReporterBasicDataFilter Include { get; set; }

        [DataMember]
        public ReporterBasicDataFilter Exclude { get; set; }
    }

    [DataContract(Name="ReporterSearchDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ReporterSearchDataFilter {

        [DataMember]
        public DateRangeType DateRangeType { get; set; }

        [DataMember]
        public DateRange DateRange { get; set; }

        [DataMember]
        public ReporterBasicSearchDataFilter Include { get; set; }

        [DataMember]
        public ReporterBasicSearchDataFilter Exclude { get; set; }
    }

    [DataContract(Name="ReporterBasicSearchDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ReporterBasicSearchDataFilter {

        /// <summary>
        /// Ids travel as strings, and any of these lists may be null; a null list is written as a
        /// nil element, not as an empty list.
        /// </summary>
        [DataMember]
        public List<string> EngineIDs { get; set; }

        [DataMember]
        public List<string> SearchTermIDs { get; set; }

        [DataMember]
        public List<string> UserIDs { get; set; }

        [DataMember]
        public List<string> Groups { get; set; }
    }

    [DataContract(Name="ScheduledSettings", Namespace="http://schemas.datacontract.org/2004/07/WebMon.Common")]
    public partial class ScheduledSettings {

        /// <summary>
        /// The lowercase property name is the wire element name, so renaming this property changes
        /// the contract.
        /// </summary>
        [DataMember]
        public bool enabled { get; set; }

        /// <summary>
        /// The four trigger members sit side by side, and nothing here makes them exclusive.
        /// </summary>
        [DataMember]
        public Trigger Trigger { get; set; }

        [DataMember]
        public DailyTrigger DailyTrigger { get; set; }

        [DataMember]
        public WeeklyTrigger WeeklyTrigger { get; set; }

        [DataMember]
        public MonthlyTrigger MonthlyTrigger { get; set; }

        [DataMember]
        public List<ScheduleReportDistribution> ScheduleReportDistributions { get; set; }
    }

    [DataContract(Name="Trigger", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class Trigger {

        [DataMember]
        public System.DateTime RunAt { get; set; }
    }

    [DataContract(Name="DailyTrigger", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DailyTrigger {

        [DataMember]
        public int DaysInterval { get; set; }

        [DataMember]
        public System.DateTime RunAt { get; set; }

        /// <summary>
        /// ExpireAt is nullable while RunAt is not, so a trigger can be sent with no end time.
        /// </summary>
        [DataMember]
        public System.DateTime? ExpireAt { get; set; }
    }

    [DataContract(Name="WeeklyTrigger", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WeeklyTrigger {

        [DataMember]
        public int WeeksInterval { get; set; }

        [DataMember]
        public System.DateTime RunAt { get; set; }

        [DataMember]
        public DaysOfTheWeek DaysOfWeek { get; set; }

        [DataMember]
        public System.DateTime? ExpireAt { get; set; }
    }

    [DataContract(Name="MonthlyTrigger", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class MonthlyTrigger {

        /// <summary>
        /// DayOfMonth is a plain int with no range check in this class.
        /// </summary>
        [DataMember]
        public int DayOfMonth { get; set; }

        [DataMember]
        public System.DateTime RunAt { get; set; }

        [DataMember]
        public MonthsOfTheYear MonthsOfYear { get; set; }

        [DataMember]
        public System.DateTime? ExpireAt { get; set; }
    }

    [DataContract(Name="SortInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SortInfo {
    }
}
