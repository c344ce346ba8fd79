namespace LANDETRO.WebMonitor.UI.Services.ReportSettings
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Runtime.Serialization;
    /// <summary>
    /// The report type.
    /// </summary>
    [DataContractAttribute(Name = "ReportType", Namespace = "http://schemas.datacontract.org/2004/07/WebMon.Common")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReportType : int
    {
        /// <summary>
        /// Represents the bandwidth report type.
        /// </summary>
        [EnumMemberAttribute()]
        Bandwidth = 0,

        /// <summary>
        /// Represents the activity report type.
        /// </summary>
        [EnumMemberAttribute()]
        Activity = 1,

        /// <summary>
        /// Represents the security report type.
        /// </summary>
        [EnumMemberAttribute()]
        Security = 2,
    }

    /// <summary>
    /// The policy type.
    /// </summary>
    [DataContractAttribute(Name = "PolicyType", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PolicyType : int
    {
        /// <summary>
        /// Represents the filter policy type.
        /// </summary>
        [EnumMemberAttribute()]
        Filter = 0,

        /// <summary>
        /// Represents the security policy type.
        /// </summary>
        [EnumMemberAttribute()]
        Security = 1,

        /// <summary>
        /// Represents the download policy type.
        /// </summary>
        [EnumMemberAttribute()]
        Download = 2,
    }

    /// <summary>
    /// The basic policy type.
    /// </summary>
    [DataContractAttribute(Name = "BasicPolicyType", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum BasicPolicyType : int
    {
        /// <summary>
        /// Represents the antiphishing basic policy type.
        /// </summary>
        [EnumMemberAttribute()]
        Antiphishing = 0,

        /// <summary>
        /// Represents the download control basic policy type.
        /// </summary>
        [EnumMemberAttribute()]
        DownloadControl = 1,

        /// <summary>
        /// Represents the web filtering basic policy type.
        /// </summary>
        [EnumMemberAttribute()]
        WebFiltering = 2,

        /// <summary>
        /// Represents the scan engines basic policy type.
        /// </summary>
        [EnumMemberAttribute()]
        ScanEngines = 3,

        /// <summary>
        /// Represents the black list basic policy type.
        /// </summary>
        [EnumMemberAttribute()]
        Blacklist = 4,

        /// <summary>
        /// Represents the web browsing policy type.
        /// </summary>
        [EnumMemberAttribute()]
        WebBrowsing = 5,

        /// <summary>
        /// Represents the instant messaging policy type.
        /// </summary>
        [EnumMemberAttribute()]
        InstantMessaging = 6,

        /// <summary>
        /// Represents the streaming media policy type.
        /// </summary>
        [EnumMemberAttribute()]
        StreamingMedia = 7,

        /// <summary>
        /// Represents the network threat management basic policy type.
        /// </summary>
        [EnumMemberAttribute()]
        ThreatTrack = 8,
    }

    /// <summary>
    /// The sort columns.
    /// </summary>
    [DataContractAttribute(Name = "SortColumns", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SortColumns : int
    {
        /// <summary>
        /// Represents the id sort column.
        /// </summary>
        [EnumMemberAttribute()]
        ID = 0,

        /// <summary>
        /// Represents the name sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Name = 1,

        /// <summary>
        /// Represents the time sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Time = 2,

        /// <summary>
        /// Represents the user sort column.
        /// </summary>
        [EnumMemberAttribute()]
        User = 3,

        /// <summary>
        /// Represents the ip sort column.
        /// </summary>
        [EnumMemberAttribute()]
        IP = 4,


        /// <summary>
        /// Represents the bandwidth sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Bandwidth = 5,

        /// <summary>
        /// Represents the downloaded sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Downloaded = 6,

        /// <summary>
        /// Represents the uploaded sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Uploaded = 7,

        /// <summary>
        /// Represents the surfing time sort column.
        /// </summary>
        [EnumMemberAttribute()]
        SurfTime = 8,

        /// <summary>
        /// Represents the hits count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        HitsCount = 9,

        /// <summary>
        /// Represents the users count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        UsersCount = 10,

        /// <summary>
        /// Represents the blocked hits count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        BlockedHitsCount = 11,

        /// <summary>
        /// Represents the accessed sites count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        SitesAccessedCount = 12,

        /// <summary>
        /// Represents the policy sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Policy = 13,

        /// <summary>
        /// Represents the policies count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PoliciesCount = 14,

        /// <summary>
        /// Represents the policy types sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyType = 15,

        /// <summary>
        /// Represents the basic policy type sort column.
        /// </summary>
        [EnumMemberAttribute()]
        BasicPolicyType = 16,

        /// <summary>
        /// Represents the filtered policy type sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyTypeFiltered = 17,

        /// <summary>
        /// Represents the security policy type sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyTypeSecurity = 18,

        /// <summary>
        /// Represents the download policy type sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyTypeDownload = 19,

        /// <summary>
        /// Represents the policy action sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyAction = 20,

        /// <summary>
        /// Represents the policy action blocked sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyActionBlocked = 21,

        /// <summary>
        /// Represents the policy action limited sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyActionLimited = 22,

        /// <summary>
        /// Represents the policy action warned sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PolicyActionWarned = 23,

        /// <summary>
        /// Represents the infected count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        InfectedCount = 24,

        /// <summary>
        /// Represents the malicious count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        MaliciousCount = 25,

        /// <summary>
        /// Represents the phishing count sort column.
        /// </summary>
        [EnumMemberAttribute()]
        PhishingCount = 26,

        /// <summary>
        /// Represents the reputation index sort column.
        /// </summary>
        [EnumMemberAttribute()]
        ReputationIndex = 27,

        /// <summary>
        /// Represents the URL sort column.
        /// </summary>
        [EnumMemberAttribute()]
        URL = 28,

        /// <summary>
        /// Represents the datastamp sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Datastamp = 29,

        /// <summary>
        /// Represents the quarantined sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Quarantined = 30,

        /// <summary>
        /// Represents the security sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Security = 31,

        /// <summary>
        /// Represents the filter sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Filter = 32,

        /// <summary>
        /// Represents the download sort column.
        /// </summary>
        [EnumMemberAttribute()]
        Download = 33,

        /// <summary>
        /// Represents the virus name sort column.
        /// </summary>
        [EnumMemberAttribute()]
        VirusName = 34,

        /// <summary>
        /// Represents the time boundary start timestamp.
        /// </summary>
        [EnumMemberAttribute()]
        StartTime = 35,
    }

    /// <summary>
    /// The sort order.
    /// </summary>
    [DataContractAttribute(Name = "SortOrder", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SortOrder : int
    {
        /// <summary>
        /// The sort should use default sorting order.
        /// </summary>
        [EnumMemberAttribute()]
        SortDefault = 0,

        /// <summary>
        /// The sort should use ascending order.
        /// </summary>
        [EnumMemberAttribute()]
        SortAscending = 1,

        /// <summary>
        /// The sort should use descending order.
        /// </summary>
        [EnumMemberAttribute()]
        SortDescending = 2,
    }

    /// <summary>
    /// The date range type.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DateRangeType", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    public enum DateRangeType : int
    {
        /// <summary>
        /// The custom range is used to set the date.
        /// </summary>
        [EnumMemberAttribute()]
        Custom = 0,

        /// <summary>
        /// Data for today.
        /// </summary>
        [EnumMemberAttribute()]
        Today = 1,

        /// <summary>
        /// Yesterday's data.
        /// </summary>
        [EnumMemberAttribute()]
        Yesterday = 2,

        /// <summary>
        /// Data for this week.
        /// </summary>
        [EnumMemberAttribute()]
        ThisWeek = 3,

        /// <summary>
        /// Last week's data.
        /// </summary>
        [EnumMemberAttribute()]
        LastWeek = 4,

        /// <summary>
        /// Data for this month.
        /// </summary>
        [EnumMemberAttribute()]
        ThisMonth = 5,

        /// <summary>
        /// Last month's data.
        /// </summary>
        [EnumMemberAttribute()]
        LastMonth = 6,
    }

    /// <summary>
    /// Metric.
    /// </summary>
    [DataContractAttribute(Name = "Metric", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum Metric : int
    {
        /// <summary>
        /// The number of policy hits.
        /// </summary>
        [EnumMemberAttribute()]
        Hits = 0,

        /// <summary>
        /// The number of hits which were blocked by a certain policy.
        /// </summary>
        [EnumMemberAttribute()]
        BlockedHits = 1,

        /// <summary>
        /// The bandwidth used.
        /// </summary>
        [EnumMemberAttribute()]
        Bandwidth = 2,

        /// <summary>
        /// The amount of data downloaded.
        /// </summary>
        [EnumMemberAttribute()]
        Download = 3,

        /// <summary>
        /// The amount of data uploaded.
        /// </summary>
        [EnumMemberAttribute()]
        Upload = 4,

        /// <summary>
        /// The amount of time the user has spent viewing the specified.
        /// </summary>
        [EnumMemberAttribute()]
        SurfTime = 5,
    }

    /// <summary>
    /// The scheduled run type.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ScheduledRunType", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    public enum ScheduledRunType : int
    {
        /// <summary>
        /// There is no schedule.
        /// </summary>
        [EnumMemberAttribute()]
        No = 0,

        /// <summary>
        /// Run once.
        /// </summary>
        [EnumMemberAttribute()]
        RunOnce = 1,

        /// <summary>
        /// Run once per day.
        /// </summary>
        [EnumMemberAttribute()]
        Daily = 2,

        /// <summary>
        /// Run once per week.
        /// </summary>
        [EnumMemberAttribute()]
        Weekly = 3,

        /// <summary>
        /// Run once per month.
        /// </summary>
        [EnumMemberAttribute()]
        Monthly = 4,

        /// <summary>
        /// Run once per year.
        /// </summary>
        [EnumMemberAttribute()]
        Yearly = 5,
    }

    /// <summary>
    /// The report render format.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ReportRenderFormat", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    public enum ReportRenderFormat : int
    {
        /// <summary>
        /// No format.
        /// </summary>
        [EnumMemberAttribute()]
        None = 0,

        /// <summary>
        /// The Excel format.
        /// </summary>
        [EnumMemberAttribute()]
        Excel = 1,

        /// <summary>
        /// The PDF format.
        /// </summary>
        [EnumMemberAttribute()]
        PDF = 2,

        /// <summary>
        /// The Word format.
        /// </summary>
        [EnumMemberAttribute()]
        Word = 3,

        /// <summary>
        /// The image format.
        /// </summary>
        [EnumMemberAttribute()]
        Image = 4,
    }

    /// <summary>
    /// The days of the week
    /// </summary>
    [Flags]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DaysOfTheWeek", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    public enum DaysOfTheWeek : short
    {
        /// <summary>
        /// No day. Not a contract member, so it goes on the wire as an empty value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Represents Sunday
        /// </summary>
        [EnumMemberAttribute()]
        Sunday = 1,

        /// <summary>
        /// Represents Monday
        /// </summary>
        [EnumMemberAttribute()]
        Monday = 2,

        /// <summary>
        /// Represents Tuesday
        /// </summary>
        [EnumMemberAttribute()]
        Tuesday = 4,

        /// <summary>
        /// Represents Wednesday
        /// </summary>
        [EnumMemberAttribute()]
        Wednesday = 8,

        /// <summary>
        /// Represents Thursday
        /// </summary>
        [EnumMemberAttribute()]
        Thursday = 16,

        /// <summary>
        /// Represents Friday
        /// </summary>
        [EnumMemberAttribute()]
        Friday = 32,

        /// <summary>
        /// Represents Saturday
        /// </summary>
        [EnumMemberAttribute()]
        Saturday = 64,

        /// <summary>
        /// Represents all days of the week.
        /// </summary>
        [EnumMemberAttribute()]
        AllDays = 127,
    }

    /// <summary>
    /// The months of the year.
    /// </summary>
    [Flags]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "MonthsOfTheYear", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    public enum MonthsOfTheYear : short
    {
        /// <summary>
        /// No month. Not a contract member, so it goes on the wire as an empty value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Represents January.
        /// </summary>
        [EnumMemberAttribute()]
        January = 1,

        /// <summary>
        /// Representes February.
        /// </summary>
        [EnumMemberAttribute()]
        February = 2,

        /// <summary>
        /// Represents March.
        /// </summary>
        [EnumMemberAttribute()]
        March = 4,

        /// <summary>
        /// Represe April.
        /// </summary>
        [EnumMemberAttribute()]
        April = 8,

        /// <summary>
        /// Represents May.
        /// </summary>
        [EnumMemberAttribute()]
        May = 16,

        /// <summary>
        /// Represents June.
        /// </summary>
        [EnumMemberAttribute()]
        June = 32,

        /// <summary>
        /// Represents July.
        /// </summary>
        [EnumMemberAttribute()]
        July = 64,

        /// <summary>
        /// Represents August.
        /// </summary>
        [EnumMemberAttribute()]
        August = 128,

        /// <summary>
        /// Represents September.
        /// </summary>
        [EnumMemberAttribute()]
        September = 256,

        /// <summary>
        /// Represents October.
        /// </summary>
        [EnumMemberAttribute()]
        October = 512,
        
        /// <summary>
        /// Represents November.
        /// </summary>
        [EnumMemberAttribute()]
        November = 1024,

        /// <summary>
        /// Represents December.
        /// </summary>
        [EnumMemberAttribute()]
        December = 2048,

        /// <summary>
        /// Represents all months of the year.
        /// </summary>
        [EnumMemberAttribute()]
        AllMonths = 4095,
    }

    /// <summary>
    /// Defines the reports settings service interface
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://www.landetro.com/WebMonitor/Services/", ConfigurationName = "ReportSettings.IReportSettingsService")]
    public interface IReportSettingsService
    {
        /// <summary>
        /// Gets the report entries.
        /// </summary>
        /// <returns>List of reports</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/GetReportEntries", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/GetReportEntriesResponse")]
        List<ReportEntry> GetReportEntries();

        /// <summary>
        /// Adds a report.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="isCallFromXmlGenerator">if set to <c>true</c> [is call from XML generator].</param>
        /// <returns>
        /// True if the report was added, false otherwise.
        /// </returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/AddReport", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/AddReportResponse")]
        bool AddReport(ReportData reportData, bool isCallFromXmlGenerator);

        /// <summary>
        /// Updates a report.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <returns>True if the report was updated, false otherwise.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/UpdateReport", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/UpdateReportResponse")]
        bool UpdateReport(ReportData reportData);

        /// <summary>
        /// Deletes a report based on a specified id.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>True if the report was removed, false otherwise.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/RemoveReport", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/RemoveReportResponse")]
        bool RemoveReport(string reportId);

        /// <summary>
        /// Gets the report data for a given Id.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>The report data.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/GetReportData", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/GetReportDataResponse")]
        ReportData GetReportData(string reportId);

        /// <summary>
        /// Sets a Report as favorite/ not favorite.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="favorite">if set to <c>true</c> [favorite].</param>
        /// <returns>True if the report was marked as favorite/not favorite.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/SetFavorite", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/SetFavoriteResponse")]
        bool SetFavorite(string reportId, bool favorite);

        /// <summary>
        /// Returns the report history given a Report Id.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>The history of a given report.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/GetReportHistory", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/GetReportHistoryResponse")]
        ReportHistory GetReportHistory(string reportId);

        /// <summary>
        /// Adds a report history item.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="historyItem">The history item.</param>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/AddReportHistoryItem", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReportSettingsService/AddReportHistoryItemResponse")]
        void AddReportHistoryItem(string reportId, HistoryItem historyItem);
    }
}
