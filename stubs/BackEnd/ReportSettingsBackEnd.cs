// Stand-in for the product's back-end service: the report definitions and their history, kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.ReportSettings;

namespace BackEnd
{
    public class ReportSettingsBackEnd : IReportSettingsService
    {
        /// <summary>The report definitions by id, seeded with one template per report type; the reporter reads them too.</summary>
        internal static readonly Dictionary<string, ReportData> Reports = Data.Rows("reports.csv").Select(r => new ReportData
            {
                reportId = r[0],
                templateId = r[0],
                reportTitle = r[2],
                ReportType = (ReportType)Enum.Parse(typeof(ReportType), r[1]),
                ActionType = ActionType.All,
                RecordSetLimit = int.Parse(r[4]),
                ReporterDataFilter = new ReporterDataFilter
                    {
                        DateRangeType = (DateRangeType)Enum.Parse(typeof(DateRangeType), r[3]),
                        DateRange = new DateRange { Start = DateTime.Today, End = DateTime.Today },
                        Include = new ReporterBasicDataFilter { Action = ActionType.All },
                        Exclude = new ReporterBasicDataFilter()
                    },
                ScheduledSettings = new ScheduledSettings { ScheduleReportDistributions = new List<ScheduleReportDistribution>() }
            }).ToDictionary(r => r.reportId);

        private static readonly Dictionary<string, List<HistoryItem>> History = Data.Rows("reporthistory.csv")
            .GroupBy(r => r[0])
            .ToDictionary(g => g.Key, g => g.Select(r => new HistoryItem
                {
                    GenerationDate = DateTime.Parse(r[1], CultureInfo.InvariantCulture),
                    StartDate = DateTime.Parse(r[2], CultureInfo.InvariantCulture),
                    EndDate = DateTime.Parse(r[3], CultureInfo.InvariantCulture),
                    Format = (ReportRenderFormat)Enum.Parse(typeof(ReportRenderFormat), r[4]),
                    FilePath = r[5]
                }).ToList());

        public List<ReportEntry> GetReportEntries()
        {
            lock (Reports)
            {
                return Reports.Values.Select(r => new ReportEntry
                    {
                        reportId = r.reportId,
                        reportTitle = r.reportTitle,
                        templateId = r.templateId,
                        IsCloned = r.IsCloned,
                        IsFavorite = r.IsFavorite,
                        ReportType = r.ReportType,
                        DateRangeType = r.ReporterDataFilter.DateRangeType,
                        DateRange = r.ReporterDataFilter.DateRange,
                        ScheduledRunType = RunType(r.ScheduledSettings),
                        LastRun = History.ContainsKey(r.reportId) ? History[r.reportId].Max(h => h.GenerationDate) : (DateTime?)null
                    }).ToList();
            }
        }

        public bool AddReport(ReportData reportData, bool isCallFromXmlGenerator)
        {
            lock (Reports)
            {
                if (Reports.ContainsKey(reportData.reportId))
                {
                    return false;
                }
                Reports.Add(reportData.reportId, reportData);
                return true;
            }
        }

        public bool UpdateReport(ReportData reportData)
        {
            lock (Reports)
            {
                if (!Reports.ContainsKey(reportData.reportId))
                {
                    return false;
                }
                Reports[reportData.reportId] = reportData;
                return true;
            }
        }

        public bool RemoveReport(string reportId)
        {
            lock (Reports)
            {
                History.Remove(reportId);
                lock (ReporterBackEnd.Scheduled)
                {
                    ReporterBackEnd.Scheduled.Remove(reportId);
                }
                return Reports.Remove(reportId);
            }
        }

        public ReportData GetReportData(string reportId)
        {
            lock (Reports)
            {
                return Find(reportId);
            }
        }

        public bool SetFavorite(string reportId, bool favorite)
        {
            lock (Reports)
            {
                ReportData report;
                if (!Reports.TryGetValue(reportId, out report))
                {
                    return false;
                }
                report.IsFavorite = favorite;
                return true;
            }
        }

        public ReportHistory GetReportHistory(string reportId)
        {
            lock (Reports)
            {
                Find(reportId);
                return new ReportHistory
                    {
                        ReportId = reportId,
                        GeneratedReports = History.ContainsKey(reportId) ? History[reportId].OrderByDescending(h => h.GenerationDate).ToList() : new List<HistoryItem>()
                    };
            }
        }

        public void AddReportHistoryItem(string reportId, HistoryItem historyItem)
        {
            lock (Reports)
            {
                Find(reportId);
                if (!History.ContainsKey(reportId))
                {
                    History.Add(reportId, new List<HistoryItem>());
                }
                History[reportId].Add(historyItem);
            }
        }

        /// <summary>The stored report; the caller holds the lock.</summary>
        internal static ReportData Find(string reportId)
        {
            ReportData report;
            if (reportId == null || !Reports.TryGetValue(reportId, out report))
            {
                throw new FaultException("Unknown report " + reportId);
            }
            return report;
        }

        private static ScheduledRunType RunType(ScheduledSettings settings)
        {
            if (!settings.enabled)
            {
                return ScheduledRunType.No;
            }
            return settings.Trigger != null ? ScheduledRunType.RunOnce
                 : settings.DailyTrigger != null ? ScheduledRunType.Daily
                 : settings.WeeklyTrigger != null ? ScheduledRunType.Weekly
                 : ScheduledRunType.Monthly;
        }
    }
}
