// Stand-in for the product's back-end service: the reporter, which keeps the scheduled reports and computes report data from the request log.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Reporter;
using LANDETRO.WebMonitor.UI.Services.ReportSettings;
using ActionType = LANDETRO.WebMonitor.UI.Services.ReportSettings.ActionType;
using PolicyType = LANDETRO.WebMonitor.UI.Services.ReportSettings.PolicyType;
using ReportData = LANDETRO.WebMonitor.UI.Services.ReportSettings.ReportData;
using DateRange = LANDETRO.WebMonitor.UI.Services.ReportSettings.DateRange;

namespace BackEnd
{
    public class ReporterBackEnd : IReporterService
    {
        /// <summary>The ids of the scheduled reports; removing a report unschedules it too.</summary>
        internal static readonly HashSet<string> Scheduled = new HashSet<string>();

        /// <summary>
        /// One table from the request log for the report's period, filters and "report on" setting, a row per user
        /// (bandwidth, by bytes), site (activity, by hits) or threat category (security policies, by hits).
        /// </summary>
        public List<ReportDataTables> GetReportDataTables(string reportId, ReporterBasicFilter filter, ref string rdlcPath, ref List<ReportParam> reportParams)
        {
            ReportData report;
            lock (ReportSettingsBackEnd.Reports)
            {
                report = ReportSettingsBackEnd.Find(reportId);
            }
            var range = report.ReporterDataFilter;
            var start = Start(range.DateRangeType, range.DateRange);
            var end = range.DateRangeType == DateRangeType.Custom ? range.DateRange.End.Date.AddDays(1)
                    : range.DateRangeType == DateRangeType.Today || range.DateRangeType == DateRangeType.Yesterday ? start.AddDays(1)
                    : range.DateRangeType == DateRangeType.ThisWeek || range.DateRangeType == DateRangeType.LastWeek ? start.AddDays(7)
                    : start.AddMonths(1);
            var type = report.ReportType;
            var records = RequestLog.Records.Where(r => r.Time >= start && r.Time < end
                && Matches(range.Include, r, true) && !Matches(range.Exclude, r, false)
                && (type != ReportType.Security || r.PolicyType == PolicyType.Security.ToString())
                && (type != ReportType.Activity || report.ActionType == ActionType.All
                    || (r.Action == ActionType.Allowed.ToString()) == (report.ActionType == ActionType.Allowed)));

            var name = type == ReportType.Bandwidth ? "User" : type == ReportType.Activity ? "Site" : "Threat";
            var table = new DataTable(type + "Data");
            table.Columns.Add(name, typeof(string));
            table.Columns.Add("Hits", typeof(int));
            table.Columns.Add("Bytes", typeof(long));
            var rows = records.GroupBy(r => type == ReportType.Bandwidth ? r.User : type == ReportType.Activity ? r.Site : r.Category)
                .Select(g => new
                    {
                        g.Key,
                        Hits = g.Count(),
                        Bytes = g.Sum(r => (report.BandwidthConstraints == BandwidthConstraints.UploadOnly ? 0 : r.BytesDown)
                                         + (report.BandwidthConstraints == BandwidthConstraints.DownloadOnly ? 0 : r.BytesUp))
                    })
                .OrderByDescending(g => type == ReportType.Bandwidth ? g.Bytes : g.Hits).ThenBy(g => g.Key, StringComparer.Ordinal)
                .Take(report.RecordSetLimit > 0 ? report.RecordSetLimit : int.MaxValue);
            foreach (var row in rows)
            {
                table.Rows.Add(row.Key, row.Hits, row.Bytes);
            }

            rdlcPath = @"Reports\" + type + ".rdlc";
            reportParams = new List<ReportParam>
                {
                    new ReportParam { Name = "Title", Value = report.reportTitle },
                    new ReportParam { Name = "PeriodStart", Value = start.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                    new ReportParam { Name = "PeriodEnd", Value = end.AddDays(-1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) }
                };
            return new List<ReportDataTables> { new ReportDataTables { DataTable = table, DataTableName = table.TableName, RdlcPath = rdlcPath } };
        }

        public bool AddScheduledReport(string reportId)
        {
            lock (ReportSettingsBackEnd.Reports)
            {
                LANDETRO.WebMonitor.UI.Services.ReportSettings.ReportData report;
                if (reportId == null || !ReportSettingsBackEnd.Reports.TryGetValue(reportId, out report) || !report.ScheduledSettings.enabled)
                {
                    return false;
                }
            }
            lock (Scheduled)
            {
                Scheduled.Add(reportId);
            }
            return true;
        }

        public bool RemoveScheduledReport(string reportId)
        {
            lock (Scheduled)
            {
                Scheduled.Remove(reportId);
            }
            return true;
        }

        /// <summary>The first day of the period; weeks start on Sunday.</summary>
        private static DateTime Start(DateRangeType type, DateRange range)
        {
            var today = DateTime.Today;
            var week = today.AddDays(-(int)today.DayOfWeek);
            var month = new DateTime(today.Year, today.Month, 1);
            switch (type)
            {
                case DateRangeType.Custom: return range.Start.Date;
                case DateRangeType.Today: return today;
                case DateRangeType.Yesterday: return today.AddDays(-1);
                case DateRangeType.ThisWeek: return week;
                case DateRangeType.LastWeek: return week.AddDays(-7);
                case DateRangeType.ThisMonth: return month;
                default: return month.AddMonths(-1);
            }
        }

        /// <summary>
        /// Whether the request meets the filter's lists (users, groups, websites, categories, policies), policy type
        /// and actions; an include filter with nothing set lets everything through, an exclude filter nothing.
        /// </summary>
        private static bool Matches(ReporterBasicDataFilter filter, LoggedRequest r, bool include)
        {
            var user = Data.FindUser(r.User);
            var tests = new List<bool?>
                {
                    In(filter.UserIds, r.User),
                    filter.Groups == null ? (bool?)null : user != null && user.Groups.Any(g => In(filter.Groups, g) == true),
                    filter.DomainIds == null ? (bool?)null : In(filter.DomainIds, r.Domain) == true || In(filter.DomainIds, r.Site) == true,
                    In(filter.CategoryIds, r.Category),
                    In(filter.PolicyIds, r.Policy),
                    filter.PolicyType == null ? (bool?)null : r.PolicyType == filter.PolicyType.ToString(),
                    filter.Action == ActionType.None || filter.Action == ActionType.All ? (bool?)null
                        : (filter.Action & (ActionType)Enum.Parse(typeof(ActionType), r.Action)) != 0
                };
            var set = tests.Where(t => t.HasValue).Select(t => t.Value).ToList();
            return include ? set.All(t => t) : set.Any(t => t);
        }

        private static bool? In(List<string> names, string name)
        {
            return names == null ? (bool?)null : names.Contains(name, StringComparer.OrdinalIgnoreCase);
        }
    }
}
