namespace LANDETRO.WebMonitor.UI.Services.Reporter
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Runtime.Serialization;

    /// <summary>
    /// Policy type.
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
    /// The action type bitmask enumeration.
    /// </summary>
    [Flags]
    [DataContractAttribute(Name = "ActionType", Namespace = "http://www.landetro.com/WebMonitor/Services/")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ActionType : int
    {
        /// <summary>
        /// No action type
        /// </summary>
        [EnumMemberAttribute()]
        None = 0,

        /// <summary>
        /// The policy requests file download to be allowed.
        /// </summary>
        [EnumMemberAttribute()]
        Allowed = 1,

        /// <summary>
        /// The policy requests file download to be blocked.
        /// </summary>
        [EnumMemberAttribute()]
        Blocked = 2,

        /// <summary>
        /// The policy requests file download to be limited to specified number of kilobites per second.
        /// </summary>
        [EnumMemberAttribute()]
        Limited = 4,

        /// <summary>
        /// The policy requests the user to be warned and prompted to continue.
        /// </summary>
        [EnumMemberAttribute()]
        Warned = 8,

        /// <summary>
        /// The policy requests the user to be warned, but allows the content to be viewed.
        /// </summary>
        [EnumMemberAttribute()]
        WarnedAndContinue = 16,

        /// <summary>
        /// All policy actions.
        /// </summary>
        [EnumMemberAttribute()]
        All = 32,

        /// <summary>
        /// All blocked policy actions.
        /// </summary>
        [EnumMemberAttribute()]
        AllBlocked = 64,
    }

    /// <summary>
    /// The reporter service interface.
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://www.landetro.com/WebMonitor/Services/", ConfigurationName = "Reporter.IReporterService")]
    public interface IReporterService
    {
        /// <summary>
        /// Gets the report data table.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="rdlcPath">The rdlc path.</param>
        /// <param name="reportParams">The report params.</param>
        /// <returns>The report data table.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReporterService/GetReportDataTables", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReporterService/GetReportDataTablesResponse")]
        List<ReportDataTables> GetReportDataTables(string reportId, ReporterBasicFilter filter, ref string rdlcPath, ref List<ReportParam> reportParams);

        /// <summary>
        /// Adds a schedule for report.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>True if the schedule for the report was added successfully, False otherwise.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReporterService/AddScheduledReport", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReporterService/AddScheduledReportResponse")]
        bool AddScheduledReport(string reportId);

        /// <summary>
        /// Removes the scheduled report.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>True if the schedule for the report was removed successfully, False otherwise.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IReporterService/RemoveScheduledReport", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IReporterService/RemoveScheduledReportResponse")]
        bool RemoveScheduledReport(string reportId);
    }
}
