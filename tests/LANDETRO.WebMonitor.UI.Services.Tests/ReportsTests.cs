/*
 * Tests report settings against three seeded templates, one each for bandwidth, activity and
 * security. It also covers report generation from the request log and the history of generated
 * files. SaveCopy turns a loaded template into a new report by blanking its id and saving it, then
 * finds the new id by name. Every test that saves a copy removes it in a finally block, and every
 * star is cleared again, so each type keeps its single template for the next test.
 */
using System;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    [Collection("BackEnd")]
    public class ReportsTests
    {
        /// <summary>
        /// These are the fixed ids of the seeded templates. The tests load, star and copy these
        /// templates without saving over them.
        /// </summary>
        private const string BandwidthId = "0b1f6c2e-5a1d-4c55-9a41-2f7d1e0c0001";
        private const string ActivityId = "0b1f6c2e-5a1d-4c55-9a41-2f7d1e0c0002";
        private const string SecurityId = "0b1f6c2e-5a1d-4c55-9a41-2f7d1e0c0003";

        private readonly ReportSettingsService settings = new ReportSettingsService();

        /// <summary>Saves a copy of a template under a new name and returns the copy's id.</summary>
        private string SaveCopy(Report report, string name)
        {
            // An empty id makes UpdateReportData store a new report with a fresh id, while an
            // existing id updates that report in place, as the activity test shows.
            report.ID = string.Empty;
            report.Name = name;
            Assert.True(settings.UpdateReportData(report));
            // Single requires the name to be unique within the type, so each copy gets a name that
            // no template uses.
            return settings.GetReportEntries(report.Type).Single(r => r.Name == name).ID;
        }

        [Fact]
        public void EntriesAreListedByTypeOrStarred()
        {
            Assert.Equal(new[] { SecurityId }, settings.GetReportEntries(ReportType.Security).Select(r => r.ID));
            var bandwidth = settings.GetReportEntries(ReportType.Bandwidth).Single();
            Assert.Equal("Bandwidth by user", bandwidth.Name);
            // A predefined period shows as its enum name and an unscheduled report as "No". The
            // last run shows as a short date, or as "na" for a report that has never run.
            Assert.Equal("LastWeek", bandwidth.ReportPeriodString);
            Assert.Equal("No", bandwidth.ScheduleString);
            Assert.Equal(new DateTime(2026, 12, 7).ToShortDateString(), bandwidth.LastRun);
            Assert.True(bandwidth.Template);
            Assert.Equal("na", settings.GetReportEntries(ReportType.Security).Single().LastRun);

            // Both stars are cleared in finally so the starred list is empty again for other
            // tests, as the check after it confirms.
            Assert.True(settings.SetFavorite(SecurityId, true));
            Assert.True(settings.SetFavorite(BandwidthId, true));
            try
            {
                var starred = settings.GetReportEntries(ReportType.Starred).ToList();
                Assert.Equal(new[] { "Bandwidth by user", "Blocked requests" }, starred.Select(r => r.Name));
                Assert.All(starred, r => Assert.True(r.Starred));
            }
            finally
            {
                settings.SetFavorite(SecurityId, false);
                settings.SetFavorite(BandwidthId, false);
            }
            Assert.Empty(settings.GetReportEntries(ReportType.Starred));
            // An unknown id is reported as false instead of throwing.
            Assert.False(settings.SetFavorite("unknown", true));
        }

        [Fact]
        public void OtherReportNamesLeaveOutTheGivenReport()
        {
            // The list leaves out the given report's own name while keeping the names of the other
            // templates.
            var names = settings.GetOtherReportNames(ActivityId).ToList();
            Assert.Contains("Bandwidth by user", names);
            Assert.DoesNotContain("Web activity by site", names);
        }

        [Fact]
        public void ANewReportIsSavedAsACopyAndReadBackTheSame()
        {
            var report = settings.GetReportData(ActivityId);
            Assert.Equal(ReportType.Activity, report.Type);
            Assert.True(report.Template);
            // Nearly every filter field is changed from the template, so the read-back proves each
            // one is stored rather than left at its default.
            report.Filter.DateRangeType = ReportDateRangeType.Custom;
            report.Filter.DateRangeStart = new DateTime(2026, 12, 1);
            report.Filter.DateRangeEnd = new DateTime(2026, 12, 3);
            report.Filter.ReportOn = ReportOnData.UploadFiltered;
            report.Filter.IncludeUsers = new[] { @"CORP\bob" };
            report.Filter.ExcludeWebsites = new[] { "example.org" };
            report.Filter.IncludePolicyActions = new[] { ReportPolicyAction.Blocked, ReportPolicyAction.Warned };
            report.Filter.IncludePolicyTypes = new[] { ReportPolicyType.Filter, ReportPolicyType.Security };
            report.Distribution = new ReportDistribution { DistributePDF = true, FolderDestinationPDF = @"C:\out", EmailRecipientsPDF = new[] { "a@corp.example" } };
            report.Schedule.ScheduleEnabled = false;

            var id = SaveCopy(report, "activity copy");
            try
            {
                // The copy has its own id and is not marked as a template.
                Assert.NotEqual(ActivityId, id);
                var entry = settings.GetReportEntries(ReportType.Activity).Single(r => r.ID == id);
                Assert.False(entry.Template);
                // A custom period shows as the two short dates joined by " - ".
                Assert.Equal(new DateTime(2026, 12, 1).ToShortDateString() + " - " + new DateTime(2026, 12, 3).ToShortDateString(), entry.ReportPeriodString);

                var copy = settings.GetReportData(id);
                Assert.Equal("activity copy", copy.Name);
                Assert.Equal(ReportDateRangeType.Custom, copy.Filter.DateRangeType);
                Assert.Equal(new DateTime(2026, 12, 3), copy.Filter.DateRangeEnd);
                Assert.Equal(ReportOnData.UploadFiltered, copy.Filter.ReportOn);
                Assert.Equal(new[] { @"CORP\bob" }, copy.Filter.IncludeUsers);
                Assert.Equal(new[] { "example.org" }, copy.Filter.ExcludeWebsites);
                Assert.Equal(new[] { ReportPolicyAction.Blocked, ReportPolicyAction.Warned }, copy.Filter.IncludePolicyActions.ToArray());
                // Two included types go as "all but the third".
                Assert.Empty(copy.Filter.IncludePolicyTypes);
                Assert.Equal(new[] { ReportPolicyType.Download }, copy.Filter.ExcludePolicyTypes.ToArray());
                // XLS distribution was never set and stays off.
                Assert.True(copy.Distribution.DistributePDF);
                Assert.False(copy.Distribution.DistributeXLS);
                Assert.Equal(new[] { "a@corp.example" }, copy.Distribution.EmailRecipientsPDF);

                // An existing report is updated in place.
                copy.Filter.DateRangeType = ReportDateRangeType.Yesterday;
                // A single included policy type comes back as an inclusion, unlike the two-type
                // case above, and null actions come back as an empty list.
                copy.Filter.IncludePolicyTypes = new[] { ReportPolicyType.Security };
                copy.Filter.ExcludePolicyTypes = Enumerable.Empty<ReportPolicyType>();
                copy.Filter.IncludePolicyActions = null;
                Assert.True(settings.UpdateReportData(copy));
                var updated = settings.GetReportData(id);
                Assert.Equal(ReportDateRangeType.Yesterday, updated.Filter.DateRangeType);
                Assert.Equal(new[] { ReportPolicyType.Security }, updated.Filter.IncludePolicyTypes.ToArray());
                Assert.Empty(updated.Filter.IncludePolicyActions);
                // Two entries, the template and this copy, show that the update added no third
                // entry.
                Assert.Equal(2, settings.GetReportEntries(ReportType.Activity).Count());
            }
            finally
            {
                // Removal succeeds once. Afterwards, loading the report throws a FaultException
                // and a second removal returns false.
                Assert.True(settings.RemoveReport(id));
            }
            Assert.Single(settings.GetReportEntries(ReportType.Activity));
            Assert.ThrowsAny<FaultException>(() => settings.GetReportData(id));
            Assert.False(settings.RemoveReport(id));
        }

        [Fact]
        public void ReportOnIsKeptForBandwidthAndSecurityReports()
        {
            var report = settings.GetReportData(BandwidthId);
            // The bandwidth template reports on all traffic until this is changed.
            Assert.Equal(ReportOnData.All, report.Filter.ReportOn);
            report.Filter.ReportOn = ReportOnData.DownloadAllowed;
            // The copy keeps both the narrowed ReportOn choice and the bandwidth type.
            var id = SaveCopy(report, "download only");
            try
            {
                var copy = settings.GetReportData(id);
                Assert.Equal(ReportType.Bandwidth, copy.Type);
                Assert.Equal(ReportOnData.DownloadAllowed, copy.Filter.ReportOn);
            }
            finally
            {
                settings.RemoveReport(id);
            }

            // A security report keeps its allowed-only choice as its action type.
            report = settings.GetReportData(SecurityId);
            report.Filter.ReportOn = ReportOnData.DownloadAllowed;
            id = SaveCopy(report, "security allowed only");
            try
            {
                Assert.Equal(ReportOnData.DownloadAllowed, settings.GetReportData(id).Filter.ReportOn);
            }
            finally
            {
                settings.RemoveReport(id);
            }
        }

        [Fact]
        public void SchedulesAreSavedAndReadBack()
        {
            // A copy of the security template starts unscheduled, so the schedule is built from
            // scratch on it.
            var id = SaveCopy(settings.GetReportData(SecurityId), "scheduled");
            try
            {
                var report = settings.GetReportData(id);
                Assert.False(report.Schedule.ScheduleEnabled);
                // A report never scheduled monthly shows the 09:00 default, and keeps it when switched to monthly.
                Assert.Equal(TimeSpan.FromHours(9), report.Schedule.RunMonthlyRepeatTime.TimeOfDay);
                // Only March and December are picked, with an end date set, so the other months
                // must read back as false.
                report.Schedule.ScheduleEnabled = true;
                report.Schedule.ScheduleType = ReportScheduleType.Monthly;
                report.Schedule.RunMonthlyInterval = 15;
                report.Schedule.RunMonthlyRepeatMarch = true;
                report.Schedule.RunMonthlyRepeatDecember = true;
                report.Schedule.RunMonthlyRepeatEnds = true;
                report.Schedule.RunMonthlyEndsDate = new DateTime(2027, 6, 30);
                settings.UpdateReportData(report);
                var monthly = settings.GetReportData(id).Schedule;
                Assert.Equal(ReportScheduleType.Monthly, monthly.ScheduleType);
                Assert.Equal(TimeSpan.FromHours(9), monthly.RunMonthlyRepeatTime.TimeOfDay);
                Assert.Equal(15, monthly.RunMonthlyInterval);
                Assert.True(monthly.RunMonthlyRepeatMarch && monthly.RunMonthlyRepeatDecember);
                Assert.False(monthly.RunMonthlyRepeatJanuary || monthly.RunMonthlyRepeatJune);
                Assert.True(monthly.RunMonthlyRepeatEnds);
                Assert.Equal(new DateTime(2027, 6, 30), monthly.RunMonthlyEndsDate);
                // The entry list names the schedule type "Monthly".
                Assert.Equal("Monthly", settings.GetReportEntries(ReportType.Security).Single(r => r.ID == id).ScheduleString);

                // The same object is reused, so the monthly fields stay set while the type
                // switches to weekly, and only the weekly fields are checked. 7.5 hours gives
                // 07:30.
                report.Schedule.ScheduleType = ReportScheduleType.Weekly;
                report.Schedule.RunWeeklyRepeatTime = DateTime.Today.AddHours(7.5);
                report.Schedule.RunWeeklyInterval = 2;
                report.Schedule.RunWeeklyRepeatMonday = true;
                report.Schedule.RunWeeklyRepeatFriday = true;
                settings.UpdateReportData(report);
                var weekly = settings.GetReportData(id).Schedule;
                Assert.Equal(ReportScheduleType.Weekly, weekly.ScheduleType);
                Assert.Equal(TimeSpan.FromHours(7.5), weekly.RunWeeklyRepeatTime.TimeOfDay);
                Assert.Equal(2, weekly.RunWeeklyInterval);
                Assert.True(weekly.RunWeeklyRepeatMonday && weekly.RunWeeklyRepeatFriday);
                // Ends was never set for the weekly schedule and reads back as false.
                Assert.False(weekly.RunWeeklyRepeatSunday || weekly.RunWeeklyRepeatTuesday || weekly.RunWeeklyRepeatEnds);

                report.Schedule.ScheduleType = ReportScheduleType.Daily;
                // RunDailyHour is compared as a full DateTime, so the date part as well as 18:00
                // must survive the round trip.
                report.Schedule.RunDailyHour = DateTime.Today.AddHours(18);
                report.Schedule.RunDailyInterval = 3;
                report.Schedule.RunDailyEnds = true;
                report.Schedule.RunDailyEndsDate = new DateTime(2027, 1, 31);
                settings.UpdateReportData(report);
                var daily = settings.GetReportData(id).Schedule;
                Assert.Equal(ReportScheduleType.Daily, daily.ScheduleType);
                Assert.Equal(DateTime.Today.AddHours(18), daily.RunDailyHour);
                Assert.Equal(3, daily.RunDailyInterval);
                Assert.Equal(new DateTime(2027, 1, 31), daily.RunDailyEndsDate);

                // A one-off run keeps its date and time and is listed as "RunOnce".
                report.Schedule.ScheduleType = ReportScheduleType.Once;
                report.Schedule.RunOnceDateTime = new DateTime(2027, 2, 1, 6, 0, 0);
                settings.UpdateReportData(report);
                Assert.Equal(new DateTime(2027, 2, 1, 6, 0, 0), settings.GetReportData(id).Schedule.RunOnceDateTime);
                Assert.Equal("RunOnce", settings.GetReportEntries(ReportType.Security).Single(r => r.ID == id).ScheduleString);
            }
            finally
            {
                settings.RemoveReport(id);
            }
        }

        [Fact]
        public void ReportDataIsComputedFromTheRequestLog()
        {
            var report = settings.GetReportData(BandwidthId);
            // The copy narrows the log to 1 to 2 December, one included group, one excluded
            // website and allowed downloads only. The expected rows and parameters below follow
            // from these settings applied to the seeded log.
            report.Filter.DateRangeType = ReportDateRangeType.Custom;
            report.Filter.DateRangeStart = new DateTime(2026, 12, 1);
            report.Filter.DateRangeEnd = new DateTime(2026, 12, 2);
            report.Filter.IncludeGroups = new[] { @"CORP\Sales" };
            report.Filter.ExcludeWebsites = new[] { "bbc.co.uk" };
            report.Filter.ReportOn = ReportOnData.DownloadAllowed;
            var id = SaveCopy(report, "sales downloads");
            try
            {
                // The generator receives only the saved id and a default basic filter, so every
                // criterion comes from the stored report.
                var data = new ReporterService().GetReportData(id, new Reporter.ReporterBasicFilter());
                var table = data.Data.Single();
                // The single table's name matches its DataTableName, and its layout path is the
                // report path, which must not be empty.
                Assert.Equal(table.DataTable.TableName, table.DataTableName);
                Assert.Equal(data.Path, table.RdlcPath);
                Assert.NotEmpty(data.Path);
                // Each row is reduced to its first three columns joined by spaces, which gives one
                // line for each of two users.
                var rows = table.DataTable.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]);
                Assert.Equal(new[] { @"CORP\alice 5 247000", @"CORP\bob 4 185000" }, rows);
                // The parameters carry the report name and the period bounds in year-month-day
                // form.
                Assert.Equal(new[] { "Title=sales downloads", "PeriodStart=2026-12-01", "PeriodEnd=2026-12-02" }, data.Parameters.Select(p => p.Name + "=" + p.Value));
            }
            finally
            {
                settings.RemoveReport(id);
            }
        }

        [Fact]
        public void WebsiteCategoriesAreTheNamesOfAllGroups()
        {
            // The categories are group names, so a policy type name such as Security must not
            // appear among them.
            var names = settings.GetWebsiteCategories().ToList();
            Assert.Contains("News", names);
            Assert.Contains("Malware Sites", names);
            Assert.Contains("Gambling", names);
            Assert.DoesNotContain("Security", names);
        }

        [Fact]
        public void HistoryGivesTheGeneratedFiles()
        {
            var history = settings.GetReportHistory(BandwidthId).ToList();
            // The bandwidth history lists an XLS file and then a PDF file, the activity history
            // has one DOC file, and the security history is empty.
            Assert.Equal(new[] { ExportType.XLS, ExportType.PDF }, history.Select(h => h.ExportType).ToArray());
            Assert.Equal(new DateTime(2026, 11, 29), history[0].StartDate);
            Assert.EndsWith("bandwidth-2026-12-05.xls", history[0].Path);
            Assert.Equal(ExportType.DOC, settings.GetReportHistory(ActivityId).Single().ExportType);
            Assert.Empty(settings.GetReportHistory(SecurityId));
        }
    }
}
