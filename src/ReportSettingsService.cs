/*
 * Translates between the UI's report models and the data contracts of the report-settings service,
 * and drives the remote calls that list, read, save, star and remove reports, read a report's
 * history and list website categories. Every public method creates its own client and, on any
 * exception, aborts it and rethrows; all but GetWebsiteCategories call Open first and Close once
 * their service calls are done, so no channel is shared between methods. Reads pass the contracts
 * through the private converters in the Aux methods region into Report, ReportFilter,
 * ReportSchedule and ReportDistribution. UpdateReportData runs the reverse converters, saves
 * through the settings client, then uses a second client to add or remove the report's scheduled
 * run. Most converters come in pairs, one per direction, and the enum converters throw
 * ArgumentOutOfRangeException for any value they do not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Models;
using LANDETRO.WebMonitor.UI.Services.Reporter;
using LANDETRO.WebMonitor.UI.Services.ReportSettings;
using LANDETRO.WebMonitor.UI.Services.PolicySettings;
using ActionType = LANDETRO.WebMonitor.UI.Services.ReportSettings.ActionType;
using PolicyType = LANDETRO.WebMonitor.UI.Services.ReportSettings.PolicyType;
using ReportData = LANDETRO.WebMonitor.UI.Services.ReportSettings.ReportData;
using DateRange = LANDETRO.WebMonitor.UI.Services.ReportSettings.DateRange;
using CategoryType = LANDETRO.WebMonitor.UI.Services.PolicySettings.CategoryType;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// Holds no fields, so calls on one instance share no state with each other.
    /// </summary>
    public class ReportSettingsService
    {
        /// <summary>
        /// Lists report summaries for one tab of the UI. Starred selects favorites of every report
        /// type. Any other value selects entries whose service type equals ConvertReportType(type),
        /// which throws ArgumentOutOfRangeException for a value it does not map; that exception
        /// reaches the catch below, so the client is aborted and the error rethrown.
        /// </summary>
        public IEnumerable<ReportBase> GetReportEntries(Models.ReportType type)
        {
            var client = new ReportSettingsServiceClient();
            IEnumerable<ReportBase> results;
            try
            {
                client.Open();

                var reportEntries = client.GetReportEntries();
                // A null reply from the service is treated as no reports, so the filtering below
                // never dereferences null and the method returns an empty sequence.
                reportEntries = reportEntries ?? new List<ReportEntry>();

                // ToList runs the filter here, inside the try and before Close, so a conversion
                // failure in the predicate is caught here rather than when the caller enumerates.
                reportEntries = type == Models.ReportType.Starred ? reportEntries.Where(r => r.IsFavorite).ToList() : reportEntries.Where(r => r.ReportType == ConvertReportType(type)).ToList();

                // Entries are sorted by title and projected lazily; the projection runs when the
                // caller enumerates, after Close, and reads only the entries already fetched.
                // ReportPeriodString is the enum name for a preset range. For a custom range it is
                // one short date when start and end fall on the same day, e.g. Monday 00:00 to
                // Monday 18:00, otherwise both short dates joined by " - ", e.g. Monday to
                // Wednesday. LastRun reads "na" when no run is recorded, and Template is the
                // inverse of IsCloned.
                results = reportEntries.OrderBy(r => r.reportTitle).Select(r => new ReportBase
                                        {
                                            ID = r.reportId,
                                            Name = r.reportTitle,
                                            ReportPeriodString = r.DateRangeType != DateRangeType.Custom
                                                                     ? r.DateRangeType.ToString()
                                                                     : r.DateRange.Start.Date == r.DateRange.End.Date
                                                                           ? r.DateRange.Start.ToShortDateString()
                                                                           : string.Format(
                                                                               "{0} - {1}",
                                                                               r.DateRange.Start.ToShortDateString(),
                                                                               r.DateRange.End.ToShortDateString()),
                                            ScheduleString = r.ScheduledRunType.ToString(),
                                            LastRun = r.LastRun != null ? r.LastRun.Value.ToShortDateString() : "na",
                                            Starred = r.IsFavorite,
                                            Template = !r.IsCloned
                                        });

                client.Close();
            }
            catch (Exception)
            {
                // Abort rather than Close, because a WCF channel that has faulted cannot be closed
                // gracefully and Abort tears it down at once; the bare throw keeps the original
                // stack trace. The later methods follow the same pattern.
                client.Abort();
                throw;
            }

            return results;
        }

        /// <summary>
        /// Returns the titles of the fetched reports apart from the one identified by reportId. A
        /// null reply becomes an empty sequence. The client is closed before the filter is even
        /// built, and both the filtering and the projection are deferred until the caller
        /// enumerates, reading only the entries already fetched.
        /// </summary>
        public IEnumerable<string> GetOtherReportNames(string reportId)
        {
            var client = new ReportSettingsServiceClient();
            
            IEnumerable<string> results;
            
            try
            {
                client.Open();

                IEnumerable<ReportEntry> reportEntries = client.GetReportEntries() ?? Enumerable.Empty<ReportEntry>();

                client.Close();

                // Exclude receives a predicate that is true for the entry whose reportId equals
                // the argument, using string ==, which is an exact, case-sensitive comparison;
                // only titles are projected.
                results = reportEntries.Exclude(r => r.reportId == reportId).Select(r => r.reportTitle);
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }

            return results;
        }

        public bool SetFavorite(string reportId, bool favourite)
        {
            var client = new ReportSettingsServiceClient();

            try
            {
                client.Open();

                // The favorite flag goes straight to the service, and its boolean reply is
                // returned unchanged below.
                var result = client.SetFavorite(reportId, favourite);

                client.Close();

                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Removes a report based on the provided report id.
        /// </summary>
        /// <param name="reportID">the id of the report to be removed.</param>
        /// <returns>true if remove operation is successful and otherwise false.</returns>
        public bool RemoveReport(string reportID)
        {
            var client = new ReportSettingsServiceClient();
           
            try
            {
                client.Open();

                // The service decides success and its boolean is returned unchanged; a
                // communication failure does not return false but raises from here and is rethrown
                // by the catch after aborting.
                var result = client.RemoveReport(reportID);

                client.Close();

                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Loads one report and converts it into the editable Report model. Both ID and SourceID
        /// receive the service id. Filter, Schedule and Distribution are built by the
        /// contract-to-model converters, and IsSearchReport is true exactly when the service sent a
        /// search filter. The client is closed before conversion starts, so a converter exception
        /// still lands in the catch, which aborts the already closed client and rethrows.
        /// </summary>
        public Report GetReportData(string reportID)
        {
            var client = new ReportSettingsServiceClient();

            try
            {
                client.Open();

                // The code below requires a non-null reply with non-null ScheduledSettings and
                // ReporterDataFilter, and a filter whose Include and Exclude parts are set; a null
                // one raises NullReferenceException, which the catch rethrows after aborting.
                var reportData = client.GetReportData(reportID);

                client.Close();

                // Version defaults to an empty string when the service sends none. The filter
                // converter also receives the search filter, whose users and groups override those
                // of the basic filter when it is present.
                var report = new Report
                {
                    ID = reportData.reportId,
                    SourceID = reportData.reportId,
                    TemplateID = reportData.templateId,
                    Name = reportData.reportTitle,
                    Template = !reportData.IsCloned,
                    Starred = reportData.IsFavorite,
                    RecordSetLimit = reportData.RecordSetLimit,
                    Version = reportData.version ?? string.Empty,
                    Filter = ConvertReportFilter(reportData.ReporterDataFilter, reportData.ReporterSearchDataFilter),
                    Schedule = ConvertReportSchedule(reportData.ScheduledSettings),
                    Distribution = ConvertReportDistribution(reportData.ScheduledSettings.ScheduleReportDistributions),
                    Type = ConvertReportType(reportData.ReportType),
                    IsSearchReport = reportData.ReporterSearchDataFilter != null,
                    IsFilterableByContentType = reportData.IsFilterableByContentType

                };

                // ReportOn is one model field shared by both kinds of report: bandwidth reports
                // read it from BandwidthConstraints, all other types from ActionType.
                // ConvertReportOnActivity throws for any action value other than Allowed,
                // AllBlocked and All.
                if (reportData.ReportType == ReportSettings.ReportType.Bandwidth)
                {
                    report.Filter.ReportOn = ConvertReportOn(reportData.BandwidthConstraints);
                }
                else
                {
                    report.Filter.ReportOn = ConvertReportOnActivity(reportData.ActionType);
                }

                return report;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Saves a Report. It converts the report into a ReportData contract, adds it when it has
        /// no id and updates it otherwise, then registers or unregisters its scheduled run with the
        /// reporter service. The value returned is the settings service's add or update result; the
        /// reporter calls run whatever that result is, and a failure in either client aborts both
        /// and rethrows.
        /// </summary>
        public bool UpdateReportData(Report report)
        {
            var client = new ReportSettingsServiceClient();
            // Second client, for the reporter service; it is opened only after the settings client
            // has been closed.
            var reporterClient = new ReporterServiceClient();

            try
            {
                // Bandwidth reports store ReportOn in BandwidthConstraints and send
                // ActionType.All; all other types store it in ActionType and send NoConstraints,
                // so the field that is not used always carries its neutral value.
                // ConvertReportFilter also replaces nulls in report.Filter's policy action and
                // policy type lists with empty sequences, as a side effect on the caller's model.
                ReportData reportData = new ReportData
                {
                    reportId = report.ID,
                    templateId = report.TemplateID,
                    reportTitle = report.Name,
                    IsFavorite = report.Starred,
                    IsCloned = !report.Template,
                    IsFilterableByContentType = report.IsFilterableByContentType,
                    ScheduledSettings = ConvertReportSchedule(report.Schedule),
                    ReporterDataFilter = ConvertReportFilter(report.Filter),
                    ReportType = ConvertReportType(report.Type),
                    RecordSetLimit = report.RecordSetLimit,
                    version = report.Version,
                    BandwidthConstraints = report.Type == Models.ReportType.Bandwidth ? ConvertReportOn(report.Filter.ReportOn) : BandwidthConstraints.NoConstraints,
                    ActionType = report.Type != Models.ReportType.Bandwidth ? ConvertReportOnActivity(report.Filter.ReportOn) : ActionType.All
                    
                };

                // Only search reports carry a search filter. For other reports
                // ReporterSearchDataFilter stays unassigned, and GetReportData uses the presence
                // of that filter to set IsSearchReport when the report is loaded again.
                if (report.IsSearchReport)
                {
                    reportData.ReporterSearchDataFilter = ConvertReportSearchFilter(report.Filter);
                }

               

                // ConvertReportSchedule returns a new ScheduledSettings, so the distribution list
                // can only be attached once it exists; all three formats are sent, even when
                // disabled.
                reportData.ScheduledSettings.ScheduleReportDistributions = ConvertReportDistribution(report.Distribution).ToList();

                var result = false;

                client.Open();

                // A null or empty id marks a new report: it receives a fresh GUID string, and
                // IsCloned is forced to true, so it loads again with Template false whatever
                // report.Template said.
                if (string.IsNullOrEmpty(report.ID))
                {
                    reportData.reportId = Guid.NewGuid().ToString();
                    reportData.IsCloned = true;

                    result = client.AddReport(reportData, false);
                }
                else
                {
                    result = client.UpdateReport(reportData);
                }
                client.Close();

                //Control the schedule trigger for the Reports in the Reporter
                reporterClient.Open();
                // Uses reportData.reportId rather than report.ID, so a report just added is
                // scheduled under the GUID generated above. When scheduling is off,
                // RemoveScheduledReport is called, including for reports that were never
                // scheduled.
                if (report.Schedule.ScheduleEnabled)
                    reporterClient.AddScheduledReport(reportData.reportId);
                else
                    reporterClient.RemoveScheduledReport(reportData.reportId);
                reporterClient.Close();

                
                return result;
            }
            catch (Exception)
            {
                // Both clients are aborted whichever one failed; if the failure happened before
                // reporterClient.Open, the reporter client is aborted without having been opened.
                client.Abort();
                
                reporterClient.Abort();

                throw;
            }
        }

        /// <summary>
        /// Retrieve the report history
        /// </summary>
        /// <param name="reportId">The value to identify true report</param>
        /// <returns>The list of generated items</returns>
        public IEnumerable<Models.ReportHistory> GetReportHistory(string reportId)
        {
            var client = new ReportSettingsServiceClient();

            try
            {
                client.Open();

                // A null history becomes an empty contract object, and a null GeneratedReports
                // list below becomes an empty sequence, so the method returns an empty result
                // rather than null.
                var history = client.GetReportHistory(reportId) ?? new ReportSettings.ReportHistory();

                client.Close();

                // The projection is deferred and runs when the caller enumerates, after Close.
                // ConvertExportType would then throw for a format other than Excel, PDF and Word
                // outside this try, so such an error would not pass through this catch.
                var results = history.GeneratedReports == null ? Enumerable.Empty<Models.ReportHistory>() : history.GeneratedReports
                                                                                                            .Select(r => new Models.ReportHistory
                                                                                                            {
                                                                                                                GenerationDate = r.GenerationDate,
                                                                                                                StartDate = r.StartDate,
                                                                                                                EndDate = r.EndDate,
                                                                                                                ExportType = ConvertExportType(r.Format),
                                                                                                                Path = r.FilePath,

                                                                                                            });

                return results;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        #region Aux methods

        /// <summary>
        /// Converts the service's basic filter, plus the optional search filter, into the UI
        /// filter. Every null id list becomes an empty sequence. A non-custom range sets both start
        /// and end to today; a custom range copies its start and end. The contract holds at most
        /// one included and one excluded policy type, so each side becomes either a one-item list
        /// or an empty one.
        /// </summary>
        private ReportFilter ConvertReportFilter(ReporterDataFilter sourceFilter, ReporterSearchDataFilter sourceSearchFilter)
        {
            ReportFilter targetFilter = new ReportFilter
                                            {
                                                DateRangeType = ConvertReportDateRange(sourceFilter.DateRangeType),
                                                DateRangeStart = sourceFilter.DateRangeType == DateRangeType.Custom ? sourceFilter.DateRange.Start : DateTime.Today,
                                                DateRangeEnd = sourceFilter.DateRangeType == DateRangeType.Custom ? sourceFilter.DateRange.End : DateTime.Today,
                                                ExcludeCategories = sourceFilter.Exclude.CategoryIds ?? Enumerable.Empty<string>(),
                                                ExcludeUsers = sourceFilter.Exclude.UserIds ?? Enumerable.Empty<string>(),
                                                ExcludeGroups = sourceFilter.Exclude.Groups ?? Enumerable.Empty<string>(),
                                                ExcludeWebsites = sourceFilter.Exclude.DomainIds ?? Enumerable.Empty<string>(),
                                                ExcludePolicies = sourceFilter.Exclude.PolicyIds ?? Enumerable.Empty<string>(),
                                                ExcludePolicyTypes = sourceFilter.Exclude.PolicyType != null ? (new[] { ConvertPolicyType(sourceFilter.Exclude.PolicyType.Value) }) : Enumerable.Empty<ReportPolicyType>(),
                                                ExcludeContentTypes = sourceFilter.Exclude.FileTypeIds ?? Enumerable.Empty<string>(),
                                                IncludeCategories = sourceFilter.Include.CategoryIds ?? Enumerable.Empty<string>(),
                                                IncludeUsers = sourceFilter.Include.UserIds ?? Enumerable.Empty<string>(),
                                                IncludeGroups = sourceFilter.Include.Groups ?? Enumerable.Empty<string>(),
                                                IncludeWebsites = sourceFilter.Include.DomainIds ?? Enumerable.Empty<string>(),
                                                IncludePolicies = sourceFilter.Include.PolicyIds ?? Enumerable.Empty<string>(),
                                                IncludePolicyTypes = sourceFilter.Include.PolicyType != null ? (new[] { ConvertPolicyType(sourceFilter.Include.PolicyType.Value) }) : Enumerable.Empty<ReportPolicyType>(),
                                                IncludeContentTypes = sourceFilter.Include.FileTypeIds ?? Enumerable.Empty<string>()
                                            };

            // For search reports, the search filter's users and groups replace those just read
            // from the basic filter, and engines and search terms are assigned only here; for
            // other reports those four lists are not assigned by this method.
            if (sourceSearchFilter != null)
            {
                targetFilter.IncludeUsers = sourceSearchFilter.Include.UserIDs ?? Enumerable.Empty<string>();
                    
                targetFilter.IncludeGroups = sourceSearchFilter.Include.Groups ?? Enumerable.Empty<string>();
                    
                targetFilter.IncludeEngines = sourceSearchFilter.Include.EngineIDs ?? Enumerable.Empty<string>();
                    
                targetFilter.IncludeSearchTerms = sourceSearchFilter.Include.SearchTermIDs ?? Enumerable.Empty<string>();
                    

                targetFilter.ExcludeUsers = sourceSearchFilter.Exclude.UserIDs ?? Enumerable.Empty<string>();
                    
                targetFilter.ExcludeGroups = sourceSearchFilter.Exclude.Groups ?? Enumerable.Empty<string>();
                    
                targetFilter.ExcludeEngines = sourceSearchFilter.Exclude.EngineIDs ?? Enumerable.Empty<string>();
                    
                targetFilter.ExcludeSearchTerms = sourceSearchFilter.Exclude.SearchTermIDs ?? Enumerable.Empty<string>();
                    
            }

            // Both action lists start empty. An empty include list stands for every action,
            // matching the reverse converter, which sends ActionType.All for it.
            targetFilter.IncludePolicyActions = Enumerable.Empty<ReportPolicyAction>();
            targetFilter.ExcludePolicyActions = Enumerable.Empty<ReportPolicyAction>();

            // HasFlag(All) is true only when every bit of All is set, so a stored All leaves the
            // include list empty. Otherwise each of Blocked, Limited and Warned is appended, in
            // that order, when its flag is set; e.g. Blocked|Warned gives [Blocked, Warned]. The
            // result of AddOne is reassigned each time.
            if (!sourceFilter.Include.Action.HasFlag(ActionType.All))
            {
                targetFilter.IncludePolicyActions = sourceFilter.Include.Action
                                                                .HasFlag(ActionType.Blocked)
                                                        ? targetFilter.IncludePolicyActions.AddOne(ReportPolicyAction.Blocked)
                                                        : targetFilter.IncludePolicyActions;

                targetFilter.IncludePolicyActions = sourceFilter.Include.Action
                                                                .HasFlag(ActionType.Limited)
                                                        ? targetFilter.IncludePolicyActions.AddOne(ReportPolicyAction.Limited)
                                                        : targetFilter.IncludePolicyActions;

                targetFilter.IncludePolicyActions = sourceFilter.Include.Action
                                                                .HasFlag(ActionType.Warned)
                                                        ? targetFilter.IncludePolicyActions.AddOne(ReportPolicyAction.Warned)
                                                        : targetFilter.IncludePolicyActions;
            }

            // None means nothing is excluded and leaves the list empty; any other value is split
            // into its Blocked, Limited and Warned flags the same way as on the include side.
            if (sourceFilter.Exclude.Action != ActionType.None)
            {
                targetFilter.ExcludePolicyActions = sourceFilter.Exclude.Action
                                                                 .HasFlag(ActionType.Blocked)
                                                        ? targetFilter.ExcludePolicyActions.AddOne(ReportPolicyAction.Blocked)
                                                        : targetFilter.ExcludePolicyActions;

                targetFilter.ExcludePolicyActions = sourceFilter.Exclude.Action
                                                                 .HasFlag(ActionType.Limited)
                                                        ? targetFilter.ExcludePolicyActions.AddOne(ReportPolicyAction.Limited)
                                                        : targetFilter.ExcludePolicyActions;

                targetFilter.ExcludePolicyActions = sourceFilter.Exclude.Action
                                                                 .HasFlag(ActionType.Warned)
                                                        ? targetFilter.ExcludePolicyActions.AddOne(ReportPolicyAction.Warned)
                                                        : targetFilter.ExcludePolicyActions;
            }

            return targetFilter;
        }

        /// <summary>
        /// Builds the service's basic filter from the UI filter. Id lists for which the
        /// IsNullOrEmpty check is true are sent as null rather than as lists, and the read side
        /// turns null back into an empty sequence. A non-custom range is sent as today 00:00 to
        /// tomorrow 00:00, a custom one as given. The action and policy type lists are then folded
        /// into the contract's single flags value and single nullable policy type on each side.
        /// </summary>
        private ReporterDataFilter ConvertReportFilter(ReportFilter sourceFilter)
        {
            var reportFilter = new ReporterDataFilter
            {
                DateRangeType = ConvertReportDateRange(sourceFilter.DateRangeType),
                DateRange = new DateRange
                {
                    Start = sourceFilter.DateRangeType == ReportDateRangeType.Custom ? sourceFilter.DateRangeStart : DateTime.Today,
                    End = sourceFilter.DateRangeType == ReportDateRangeType.Custom ? sourceFilter.DateRangeEnd : DateTime.Today.AddDays(1)
                },
                Include = new ReporterBasicDataFilter
                {
                    CategoryIds = !sourceFilter.IncludeCategories.IsNullOrEmpty() ? sourceFilter.IncludeCategories.ToList() : null,
                    DomainIds = !sourceFilter.IncludeWebsites.IsNullOrEmpty() ? sourceFilter.IncludeWebsites.ToList() : null,
                    PolicyIds = !sourceFilter.IncludePolicies.IsNullOrEmpty() ? sourceFilter.IncludePolicies.ToList() : null,
                    FileTypeIds = !sourceFilter.IncludeContentTypes.IsNullOrEmpty() ? sourceFilter.IncludeContentTypes.ToList() : null,
                    UserIds = !sourceFilter.IncludeUsers.IsNullOrEmpty() ? sourceFilter.IncludeUsers.ToList() : null,
                    Groups = !sourceFilter.IncludeGroups.IsNullOrEmpty() ? sourceFilter.IncludeGroups.ToList() : null
                },
                Exclude = new ReporterBasicDataFilter
                {
                    CategoryIds = !sourceFilter.ExcludeCategories.IsNullOrEmpty() ? sourceFilter.ExcludeCategories.ToList() : null,
                    DomainIds = !sourceFilter.ExcludeWebsites.IsNullOrEmpty() ? sourceFilter.ExcludeWebsites.ToList() : null,
                    PolicyIds = !sourceFilter.ExcludePolicies.IsNullOrEmpty() ? sourceFilter.ExcludePolicies.ToList() : null,
                    FileTypeIds = !sourceFilter.ExcludeContentTypes.IsNullOrEmpty() ? sourceFilter.ExcludeContentTypes.ToList() : null,
                    UserIds = !sourceFilter.ExcludeUsers.IsNullOrEmpty() ? sourceFilter.ExcludeUsers.ToList() : null,
                    Groups = !sourceFilter.ExcludeGroups.IsNullOrEmpty() ? sourceFilter.ExcludeGroups.ToList() : null
                }
            };

            // These assignments write back into the caller's filter, so after this method those
            // four policy lists on the model are never null.
            sourceFilter.IncludePolicyActions = sourceFilter.IncludePolicyActions != null ? sourceFilter.IncludePolicyActions : Enumerable.Empty<ReportPolicyAction>();
            sourceFilter.ExcludePolicyActions = sourceFilter.ExcludePolicyActions != null ? sourceFilter.ExcludePolicyActions : Enumerable.Empty<ReportPolicyAction>();
            sourceFilter.IncludePolicyTypes = sourceFilter.IncludePolicyTypes != null ? sourceFilter.IncludePolicyTypes : Enumerable.Empty<ReportPolicyType>();
            sourceFilter.ExcludePolicyTypes = sourceFilter.ExcludePolicyTypes != null ? sourceFilter.ExcludePolicyTypes : Enumerable.Empty<ReportPolicyType>();
            

            // Include.Action starts at its default and gains one flag per listed action; e.g.
            // [Limited, Warned] gives Limited|Warned. An empty list means every action and is sent
            // as ActionType.All.
            if (sourceFilter.IncludePolicyActions.Any())
            {
                reportFilter.Include.Action |= sourceFilter.IncludePolicyActions.Any(a => a == ReportPolicyAction.Blocked) ? ActionType.Blocked : ActionType.None;
                reportFilter.Include.Action |= sourceFilter.IncludePolicyActions.Any(a => a == ReportPolicyAction.Limited) ? ActionType.Limited : ActionType.None;
                reportFilter.Include.Action |= sourceFilter.IncludePolicyActions.Any(a => a == ReportPolicyAction.Warned) ? ActionType.Warned : ActionType.None;

            }
            else
            {
                reportFilter.Include.Action = ActionType.All;
            }

            // An empty exclude list means nothing is excluded and is sent as ActionType.None;
            // otherwise flags combine as on the include side.
            if (sourceFilter.ExcludePolicyActions.Any())
            {
                reportFilter.Exclude.Action |= sourceFilter.ExcludePolicyActions.Any(a => a == ReportPolicyAction.Blocked) ? ActionType.Blocked : ActionType.None;
                reportFilter.Exclude.Action |= sourceFilter.ExcludePolicyActions.Any(a => a == ReportPolicyAction.Limited) ? ActionType.Limited : ActionType.None;
                reportFilter.Exclude.Action |= sourceFilter.ExcludePolicyActions.Any(a => a == ReportPolicyAction.Warned) ? ActionType.Warned : ActionType.None;

            }
            else
            {
                reportFilter.Exclude.Action = ActionType.None;
            }

            

            // The contract has one nullable PolicyType per side, where null places no restriction,
            // so the model's list of types is encoded by its count. When any types are included,
            // the exclude list is not read at all.
            if (sourceFilter.IncludePolicyTypes.Any())
            {
                // One type: include only that type. Two types: include everything and exclude the
                // type missing from the list. Three types: include everything. Any other count
                // matches no case and leaves Include.PolicyType unassigned.
                switch (sourceFilter.IncludePolicyTypes.Count())
                {
                    case 1:
                        reportFilter.Include.PolicyType = ConvertPolicyType(sourceFilter.IncludePolicyTypes.First()); //single type of policy
                        break;
                    case 2:
                        reportFilter.Include.PolicyType = null; // all types

                        // Enum.GetValues yields ReportPolicyType in order of value, and the loop
                        // stops at the first value absent from the list. With Download, Filter and
                        // Security as the only values, included [Filter, Security] gives
                        // Exclude.PolicyType Download.
                        foreach (var policyType in Enum.GetValues(typeof(ReportPolicyType)))                        
                            if (!sourceFilter.IncludePolicyTypes.Any(p => p == (ReportPolicyType)policyType))
                            {
                                reportFilter.Exclude.PolicyType = ConvertPolicyType((ReportPolicyType)policyType); //last type in the list to be excluded
                                break;
                            }

                        break;
                    case 3:
                        reportFilter.Include.PolicyType = null; // all types
                        break;
                }
            }
            else
            {
                // With no included types, the include side is unrestricted and the exclude list
                // alone decides.
                reportFilter.Include.PolicyType = null;

                // Zero or three excluded types both leave the exclude side unrestricted; one type
                // is excluded directly; two become an include of the remaining type, found by the
                // same first-missing search over Enum.GetValues. With only the three listed
                // values, excluded [Download, Security] gives Include.PolicyType Filter. Any other
                // count matches no case.
                switch (sourceFilter.ExcludePolicyTypes.Count())
                {
                    case 0:
                        reportFilter.Exclude.PolicyType = null; // no policies excluded
                        break;
                    case 1:
                        reportFilter.Exclude.PolicyType = ConvertPolicyType(sourceFilter.ExcludePolicyTypes.First()); //single type of policy
                        break;
                    case 2:
                        reportFilter.Exclude.PolicyType = null; // all types

                        foreach (var policyType in Enum.GetValues(typeof(ReportPolicyType)))
                            if (!sourceFilter.ExcludePolicyTypes.Any(p => p == (ReportPolicyType)policyType))
                            {
                                reportFilter.Include.PolicyType = ConvertPolicyType((ReportPolicyType)policyType); //last type in the list to be included
                                break;
                            }

                        break;
                    case 3:
                        reportFilter.Exclude.PolicyType = null; // no policies excluded
                        break;
                }
                
            }
            

            return reportFilter;
        }


        /// <summary>
        /// Builds the search filter sent with search reports. Users and groups come from the same
        /// model lists as the basic filter, so both filters carry the same user and group
        /// restrictions; engines and search terms exist only here. Dates follow the basic filter's
        /// rule, today to tomorrow unless the range is custom, and lists for which the
        /// IsNullOrEmpty check is true are sent as null.
        /// </summary>
        private ReporterSearchDataFilter ConvertReportSearchFilter(ReportFilter sourceFilter)
        {
            var reportSearchFilter = new ReporterSearchDataFilter
            {
                DateRangeType = ConvertReportDateRange(sourceFilter.DateRangeType),
                DateRange = new DateRange
                {
                    Start = sourceFilter.DateRangeType == ReportDateRangeType.Custom ? sourceFilter.DateRangeStart : DateTime.Today,
                    End = sourceFilter.DateRangeType == ReportDateRangeType.Custom ? sourceFilter.DateRangeEnd : DateTime.Today.AddDays(1)
                },
                Include = new ReporterBasicSearchDataFilter
                {
                    EngineIDs = !sourceFilter.IncludeEngines.IsNullOrEmpty() ? sourceFilter.IncludeEngines.ToList() : null,
                    SearchTermIDs = !sourceFilter.IncludeSearchTerms.IsNullOrEmpty() ? sourceFilter.IncludeSearchTerms.ToList() : null,
                    UserIDs = !sourceFilter.IncludeUsers.IsNullOrEmpty() ? sourceFilter.IncludeUsers.ToList() : null,
                    Groups = !sourceFilter.IncludeGroups.IsNullOrEmpty() ? sourceFilter.IncludeGroups.ToList() : null
                },
                Exclude = new ReporterBasicSearchDataFilter
                {
                    EngineIDs = !sourceFilter.ExcludeEngines.IsNullOrEmpty() ? sourceFilter.ExcludeEngines.ToList() : null,
                    SearchTermIDs = !sourceFilter.ExcludeSearchTerms.IsNullOrEmpty() ? sourceFilter.ExcludeSearchTerms.ToList() : null,
                    UserIDs = !sourceFilter.ExcludeUsers.IsNullOrEmpty() ? sourceFilter.ExcludeUsers.ToList() : null,
                    Groups = !sourceFilter.ExcludeGroups.IsNullOrEmpty() ? sourceFilter.ExcludeGroups.ToList() : null
                }
            };

            return reportSearchFilter;
        }

        /// <summary>
        /// Converts the service schedule into the UI model. Fields first get defaults: today for
        /// end dates, 09:00 today for run times, an interval of 1, and tomorrow 00:00 for a one-off
        /// run. Triggers are then read in the order monthly, weekly, daily, once, and each present
        /// trigger overwrites ScheduleType, so when several are sent the last one present in that
        /// order wins, e.g. daily plus once gives Once. With no trigger, ScheduleType is left
        /// unassigned.
        /// </summary>
        private ReportSchedule ConvertReportSchedule(ScheduledSettings sourceSchedule)
        {
            

            var today = DateTime.Today;
            var schedule = new ReportSchedule
                               {
                                   ScheduleEnabled = sourceSchedule.enabled,

                                   //Daily
                                   RunDailyEnds = false,
                                   RunDailyEndsDate = today,
                                   RunDailyHour = today.AddHours(9),
                                   RunDailyInterval = 1,

                                  
                                   //Monthly
                                   RunMonthlyEndsDate = today,
                                   RunMonthlyInterval = 1,
                                   RunMonthlyRepeatTime = today.AddHours(9),
                                   


                                   //Once
                                   RunOnceDateTime = today.AddDays(1),

                                   //Weekly
                                   RunWeeklyEndsDate = today,
                                   RunWeeklyInterval = 1,
                                   RunWeeklyRepeatEnds = false,
                                   RunWeeklyRepeatTime = today.AddHours(9)

                               };

            if (sourceSchedule.MonthlyTrigger != null)
            {
                // The twelve month booleans each copy one MonthsOfTheYear flag. ExpireAt, when
                // present, sets the end flag and keeps only its date part, which drops the
                // end-of-day time the reverse converter adds; when absent, RunMonthlyEndsDate
                // keeps today.
                schedule.ScheduleType = ReportScheduleType.Monthly;

                //Monthly Time
                schedule.RunMonthlyRepeatTime = sourceSchedule.MonthlyTrigger.RunAt;
                // The contract's DayOfMonth is stored in the field named RunMonthlyInterval, and
                // the reverse converter reads it back from that same field.
                schedule.RunMonthlyInterval = sourceSchedule.MonthlyTrigger.DayOfMonth;

                // Months
                schedule.RunMonthlyRepeatJanuary = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.January);
                schedule.RunMonthlyRepeatFebruary = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.February);
                schedule.RunMonthlyRepeatMarch = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.March);
                schedule.RunMonthlyRepeatApril = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.April);
                schedule.RunMonthlyRepeatMay = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.May);
                schedule.RunMonthlyRepeatJune = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.June);
                schedule.RunMonthlyRepeatJuly = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.July);
                schedule.RunMonthlyRepeatAugust = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.August);
                schedule.RunMonthlyRepeatSeptember = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.September);
                schedule.RunMonthlyRepeatOctober = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.October);
                schedule.RunMonthlyRepeatNovember = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.November);
                schedule.RunMonthlyRepeatDecember = sourceSchedule.MonthlyTrigger.MonthsOfYear.HasFlag(MonthsOfTheYear.December);

                // Ends
                schedule.RunMonthlyRepeatEnds = sourceSchedule.MonthlyTrigger.ExpireAt.HasValue;

                if (schedule.RunMonthlyRepeatEnds)
                    schedule.RunMonthlyEndsDate = sourceSchedule.MonthlyTrigger.ExpireAt.Value.Date;

                
            }

            if (sourceSchedule.WeeklyTrigger != null)
            {
                // Weekly follows the same pattern: RunAt and WeeksInterval are copied, each
                // DaysOfTheWeek flag becomes one day box, and a present ExpireAt sets the end flag
                // and its date.
                schedule.ScheduleType = ReportScheduleType.Weekly;

                // Time
                schedule.RunWeeklyRepeatTime = sourceSchedule.WeeklyTrigger.RunAt;
                schedule.RunWeeklyInterval = sourceSchedule.WeeklyTrigger.WeeksInterval;

                // Days
                schedule.RunWeeklyRepeatMonday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Monday);
                schedule.RunWeeklyRepeatTuesday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Tuesday);
                schedule.RunWeeklyRepeatWednesday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Wednesday);
                schedule.RunWeeklyRepeatThursday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Thursday);
                schedule.RunWeeklyRepeatFriday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Friday);
                schedule.RunWeeklyRepeatSaturday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Saturday);
                schedule.RunWeeklyRepeatSunday = sourceSchedule.WeeklyTrigger.DaysOfWeek.HasFlag(DaysOfTheWeek.Sunday);

                // Ends
                schedule.RunWeeklyRepeatEnds = sourceSchedule.WeeklyTrigger.ExpireAt.HasValue;

                if (schedule.RunWeeklyRepeatEnds)
                    schedule.RunWeeklyEndsDate = sourceSchedule.WeeklyTrigger.ExpireAt.Value.Date;
            }

            if (sourceSchedule.DailyTrigger != null)
            {
                // Daily copies RunAt and DaysInterval, and ExpireAt sets the end flag and its date
                // in the same way.
                schedule.ScheduleType = ReportScheduleType.Daily;

                // Time & Interval
                schedule.RunDailyHour = sourceSchedule.DailyTrigger.RunAt;
                schedule.RunDailyInterval = sourceSchedule.DailyTrigger.DaysInterval;

                // Ends
                schedule.RunDailyEnds = sourceSchedule.DailyTrigger.ExpireAt.HasValue;

                if (schedule.RunDailyEnds)
                    schedule.RunDailyEndsDate = sourceSchedule.DailyTrigger.ExpireAt.Value.Date;
            }

            if (sourceSchedule.Trigger != null)
            {
                // A one-off run keeps its full date and time, unlike the weekly and monthly
                // triggers, whose date the reverse converter replaces.
                schedule.ScheduleType = ReportScheduleType.Once;

                schedule.RunOnceDateTime = sourceSchedule.Trigger.RunAt;
            }

            return schedule;
        }

        /// <summary>
        /// Builds the service schedule from the UI model. A disabled schedule is sent with no
        /// trigger at all, whatever type and times the model holds. When it is enabled, only the
        /// trigger for the selected type is created, so the settings of the other types are not
        /// sent.
        /// </summary>
        private ScheduledSettings ConvertReportSchedule(ReportSchedule sourceSchedule)
        {
            var scheduleSettings = new ScheduledSettings { enabled = sourceSchedule.ScheduleEnabled };

            if (scheduleSettings.enabled)
            {
                switch (sourceSchedule.ScheduleType)
                {
                    case ReportScheduleType.Once:
                        scheduleSettings.Trigger = new Trigger {RunAt = sourceSchedule.RunOnceDateTime};

                        break;
                    case ReportScheduleType.Daily:
                        scheduleSettings.DailyTrigger = new DailyTrigger
                                                            {
                                                                DaysInterval = sourceSchedule.RunDailyInterval,
                                                                RunAt = sourceSchedule.RunDailyHour
                                                            };

                        // An end date is sent as the last millisecond of that day, e.g. an end day
                        // taken at 00:00 becomes 23:59:59.999 of the same day, so a run at 09:00
                        // on the end day falls before ExpireAt.
                        if (sourceSchedule.RunDailyEnds)
                            scheduleSettings.DailyTrigger.ExpireAt = sourceSchedule.RunDailyEndsDate.Date.AddDays(1).AddMilliseconds(-1);

                        break;
                    case ReportScheduleType.Weekly:

                        // Only the time of day of RunWeeklyRepeatTime is kept, and it is placed on
                        // yesterday's date, e.g. a chosen 14:30 is sent as 14:30 on the day before
                        // today. Daily and one-off triggers pass their DateTime unchanged.
                        scheduleSettings.WeeklyTrigger = new WeeklyTrigger
                                                             {
                                                                 WeeksInterval = sourceSchedule.RunWeeklyInterval, 
                                                                 RunAt = DateTime.Today.AddDays(-1).Add(sourceSchedule.RunWeeklyRepeatTime.TimeOfDay)
                                                             };

                        // DaysOfWeek starts at its default and gains one flag per checked day,
                        // e.g. Monday and Friday checked give Monday|Friday; with no day checked
                        // it stays at that default.
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatMonday ? DaysOfTheWeek.Monday : DaysOfTheWeek.None;
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatTuesday ? DaysOfTheWeek.Tuesday : DaysOfTheWeek.None;
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatWednesday ? DaysOfTheWeek.Wednesday : DaysOfTheWeek.None;
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatThursday ? DaysOfTheWeek.Thursday : DaysOfTheWeek.None;
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatFriday ? DaysOfTheWeek.Friday : DaysOfTheWeek.None;
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatSaturday ? DaysOfTheWeek.Saturday : DaysOfTheWeek.None;
                        scheduleSettings.WeeklyTrigger.DaysOfWeek |= sourceSchedule.RunWeeklyRepeatSunday ? DaysOfTheWeek.Sunday : DaysOfTheWeek.None;
                        
                        if (sourceSchedule.RunWeeklyRepeatEnds)
                            scheduleSettings.WeeklyTrigger.ExpireAt = sourceSchedule.RunWeeklyEndsDate.Date.AddDays(1).AddMilliseconds(-1);

                        break;
                    case ReportScheduleType.Monthly:

                        // DayOfMonth comes from RunMonthlyInterval, and RunAt gets the same
                        // yesterday-plus-time-of-day treatment as the weekly trigger.
                        scheduleSettings.MonthlyTrigger = new MonthlyTrigger
                                                              {
                                                                  DayOfMonth = sourceSchedule.RunMonthlyInterval,
                                                                  RunAt = DateTime.Today.AddDays(-1).Add(sourceSchedule.RunMonthlyRepeatTime.TimeOfDay)
                                                              };

                        // The months combine into one flags value, e.g. January and July checked
                        // give January|July; with none checked it stays at its default.
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatJanuary ? MonthsOfTheYear.January : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatFebruary ? MonthsOfTheYear.February : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatMarch ? MonthsOfTheYear.March : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatApril ? MonthsOfTheYear.April : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatMay ? MonthsOfTheYear.May : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatJune ? MonthsOfTheYear.June : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatJuly ? MonthsOfTheYear.July : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatAugust ? MonthsOfTheYear.August : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatSeptember ? MonthsOfTheYear.September : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatOctober ? MonthsOfTheYear.October : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatNovember ? MonthsOfTheYear.November : MonthsOfTheYear.None;
                        scheduleSettings.MonthlyTrigger.MonthsOfYear |= sourceSchedule.RunMonthlyRepeatDecember ? MonthsOfTheYear.December : MonthsOfTheYear.None;


                        // Same end-of-day expiry rule as the daily and weekly triggers.
                        if (sourceSchedule.RunMonthlyRepeatEnds)
                            scheduleSettings.MonthlyTrigger.ExpireAt = sourceSchedule.RunMonthlyEndsDate.Date.AddDays(1).AddMilliseconds(-1);

                        break;
                }
            }

            return scheduleSettings;
        }

        /// <summary>
        /// Turns the service's per-format distribution entries into the model's flat PDF, XLS and
        /// DOC fields. For each format the first matching entry is used and any later entry with
        /// the same format is ignored; a missing format is disabled, with no recipients and an
        /// empty folder. A null list gives a ReportDistribution built with its defaults.
        /// </summary>
        private ReportDistribution ConvertReportDistribution(IEnumerable<ScheduleReportDistribution> sourceDistribution)
        {
            if (sourceDistribution != null)
            {
                // Any guards First, so each of these three variables is null when no entry has
                // that format rather than First throwing.
                var pdfDistribution = sourceDistribution.Any(s => s.SchedulerFormat == ReportRenderFormat.PDF) ? sourceDistribution.First(s => s.SchedulerFormat == ReportRenderFormat.PDF) : null;

                var excelDistribution = sourceDistribution.Any(s => s.SchedulerFormat == ReportRenderFormat.Excel) ? sourceDistribution.First(s => s.SchedulerFormat == ReportRenderFormat.Excel) : null;

                var wordDistribution = sourceDistribution.Any(s => s.SchedulerFormat == ReportRenderFormat.Word) ? sourceDistribution.First(s => s.SchedulerFormat == ReportRenderFormat.Word) : null;

                var targetDistribution = new ReportDistribution
                                             {
                                                 DistributePDF = pdfDistribution != null ? pdfDistribution.enabled : false,
                                                 DistributeXLS = excelDistribution != null ? excelDistribution.enabled : false,
                                                 DistributeDOC = wordDistribution != null ? wordDistribution.enabled : false,
                                                 EmailRecipientsPDF = pdfDistribution != null && pdfDistribution.emailRecepients != null ? pdfDistribution.emailRecepients : Enumerable.Empty<string>(),
                                                 EmailRecipientsXLS = excelDistribution != null && excelDistribution.emailRecepients != null ? excelDistribution.emailRecepients : Enumerable.Empty<string>(),
                                                 EmailRecipientsDOC = wordDistribution != null && wordDistribution.emailRecepients != null ? wordDistribution.emailRecepients : Enumerable.Empty<string>(),
                                                 FolderDestinationPDF = pdfDistribution != null && !string.IsNullOrEmpty(pdfDistribution.exportPath) ? pdfDistribution.exportPath : string.Empty,
                                                 FolderDestinationXLS = excelDistribution != null && !string.IsNullOrEmpty(excelDistribution.exportPath) ? excelDistribution.exportPath : string.Empty,
                                                 FolderDestinationDOC = wordDistribution != null && !string.IsNullOrEmpty(wordDistribution.exportPath) ? wordDistribution.exportPath : string.Empty,

                                             };

                return targetDistribution;
            }

            return new ReportDistribution();
        }

        /// <summary>
        /// Always returns exactly three entries, in the order PDF, Excel, Word, disabled ones
        /// included, so a disabled format's recipients and folder are still sent. Null folders
        /// become empty strings and null recipient lists become new empty lists.
        /// </summary>
        private IEnumerable<ScheduleReportDistribution> ConvertReportDistribution(ReportDistribution sourceDistribution)
        {
            return new List<ScheduleReportDistribution>
                       {
                           new ScheduleReportDistribution
                               {
                                   enabled = sourceDistribution.DistributePDF,
                                   SchedulerFormat = ReportRenderFormat.PDF,
                                   exportPath = sourceDistribution.FolderDestinationPDF != null? sourceDistribution.FolderDestinationPDF : string.Empty,
                                   emailRecepients = sourceDistribution.EmailRecipientsPDF != null? sourceDistribution.EmailRecipientsPDF.ToList(): new List<string>() 
                               },
                           new ScheduleReportDistribution
                               {
                                   enabled = sourceDistribution.DistributeXLS,
                                   SchedulerFormat = ReportRenderFormat.Excel,
                                   exportPath = sourceDistribution.FolderDestinationXLS != null? sourceDistribution.FolderDestinationXLS : string.Empty,
                                   emailRecepients = sourceDistribution.EmailRecipientsXLS != null? sourceDistribution.EmailRecipientsXLS.ToList(): new List<string>() 
                               },
                           new ScheduleReportDistribution
                               {
                                   enabled = sourceDistribution.DistributeDOC,
                                   SchedulerFormat = ReportRenderFormat.Word,
                                   exportPath = sourceDistribution.FolderDestinationDOC != null? sourceDistribution.FolderDestinationDOC : string.Empty,
                                   emailRecepients = sourceDistribution.EmailRecipientsDOC != null? sourceDistribution.EmailRecipientsDOC.ToList(): new List<string>() 
                               },
                       };
                        
        }

        /// <summary>
        /// Maps the three UI report types to the service's; any other value, such as Starred,
        /// throws ArgumentOutOfRangeException, which is why GetReportEntries handles Starred before
        /// calling this.
        /// </summary>
        private ReportSettings.ReportType ConvertReportType(Models.ReportType reportType)
        {
            switch (reportType)
            {
                case Models.ReportType.Activity:
                    return ReportSettings.ReportType.Activity;
                case Models.ReportType.Bandwidth:
                    return ReportSettings.ReportType.Bandwidth;
                case Models.ReportType.Security:
                    return ReportSettings.ReportType.Security;
            }

            throw new ArgumentOutOfRangeException();
        }
        /// <summary>
        /// Reverse mapping; a service type outside the three listed throws, and inside
        /// GetReportData that aborts the client and rethrows.
        /// </summary>
        private Models.ReportType ConvertReportType(ReportSettings.ReportType reportType)
        {
            switch (reportType)
            {
                case ReportSettings.ReportType.Bandwidth:
                    return Models.ReportType.Bandwidth;
                case ReportSettings.ReportType.Activity:
                    return Models.ReportType.Activity;
                case ReportSettings.ReportType.Security:
                    return Models.ReportType.Security;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Maps each of the three UI policy types to the service type of the same name; any other
        /// value throws.
        /// </summary>
        private PolicyType ConvertPolicyType(ReportPolicyType policyType)
        {
            switch (policyType)
            {
                case ReportPolicyType.Download:
                    return PolicyType.Download;
                case ReportPolicyType.Filter:
                    return PolicyType.Filter;
                case ReportPolicyType.Security:
                    return PolicyType.Security;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Inverse of the mapping above, with the same three pairs and the same exception for any
        /// other value.
        /// </summary>
        private ReportPolicyType ConvertPolicyType(PolicyType policyType)
        {
            switch (policyType)
            {
                case PolicyType.Filter:
                    return ReportPolicyType.Filter;
                case PolicyType.Security:
                    return ReportPolicyType.Security;
                case PolicyType.Download:
                    return ReportPolicyType.Download;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Maps the seven UI date range presets one to one onto the service's; any other value
        /// throws.
        /// </summary>
        private DateRangeType ConvertReportDateRange(ReportDateRangeType dateRangeType)
        {
            switch (dateRangeType)
            {
                case ReportDateRangeType.Today:
                    return DateRangeType.Today;
                case ReportDateRangeType.Yesterday:
                    return DateRangeType.Yesterday;
                case ReportDateRangeType.ThisWeek:
                    return DateRangeType.ThisWeek;
                case ReportDateRangeType.LastWeek:
                    return DateRangeType.LastWeek;
                case ReportDateRangeType.ThisMonth:
                    return DateRangeType.ThisMonth;
                case ReportDateRangeType.LastMonth:
                    return DateRangeType.LastMonth;
                case ReportDateRangeType.Custom:
                    return DateRangeType.Custom;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Inverse of the date range mapping above, with the same seven pairs.
        /// </summary>
        private ReportDateRangeType ConvertReportDateRange(DateRangeType dateRangeType)
        {
            switch (dateRangeType)
            {
                case DateRangeType.Custom:
                    return ReportDateRangeType.Custom;
                case DateRangeType.Today:
                    return ReportDateRangeType.Today;
                case DateRangeType.Yesterday:
                    return ReportDateRangeType.Yesterday;
                case DateRangeType.ThisWeek:
                    return ReportDateRangeType.ThisWeek;
                case DateRangeType.LastWeek:
                    return ReportDateRangeType.LastWeek;
                case DateRangeType.ThisMonth:
                    return ReportDateRangeType.ThisMonth;
                case DateRangeType.LastMonth:
                    return ReportDateRangeType.LastMonth;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Bandwidth constraints pair one to one with ReportOnData: NoConstraints with All,
        /// DownloadOnly with DownloadAllowed, and UploadOnly with UploadFiltered; the overload
        /// below is the exact inverse.
        /// </summary>
        private ReportOnData ConvertReportOn(BandwidthConstraints type)
        {
            switch (type)
            {
                case BandwidthConstraints.NoConstraints:
                    return ReportOnData.All;
                case BandwidthConstraints.DownloadOnly:
                    return ReportOnData.DownloadAllowed;
                case BandwidthConstraints.UploadOnly:
                    return ReportOnData.UploadFiltered;
            }

            throw new ArgumentOutOfRangeException();
        }

        private BandwidthConstraints ConvertReportOn(ReportOnData type)
        {
            switch (type)
            {
                case ReportOnData.All:
                    return BandwidthConstraints.NoConstraints;
                case ReportOnData.DownloadAllowed:
                    return BandwidthConstraints.DownloadOnly;
                case ReportOnData.UploadFiltered:
                    return BandwidthConstraints.UploadOnly;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Reports of the other types reuse the same three ReportOnData values: Allowed pairs with
        /// DownloadAllowed, AllBlocked with UploadFiltered, and All with All. Any other ActionType,
        /// including a combination of flags equal to none of these three, throws.
        /// </summary>
        private ReportOnData ConvertReportOnActivity(ActionType type)
        {
            switch (type)
            {
                case ActionType.Allowed:
                    return ReportOnData.DownloadAllowed;
                case ActionType.AllBlocked:
                    return ReportOnData.UploadFiltered;
                case ActionType.All:
                    return ReportOnData.All;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Inverse of the activity mapping above; the same three pairs and the same exception for
        /// any other value.
        /// </summary>
        private ActionType ConvertReportOnActivity(ReportOnData type)
        {
            switch (type)
            {
                case ReportOnData.All:
                    return ActionType.All;
                case ReportOnData.DownloadAllowed:
                    return ActionType.Allowed;
                case ReportOnData.UploadFiltered:
                    return ActionType.AllBlocked;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Maps the service's render formats to export types: Excel to XLS, PDF to PDF, Word to
        /// DOC; any other format throws.
        /// </summary>
        private ExportType ConvertExportType(ReportRenderFormat format)
        {
            switch (format)
            {
                case ReportRenderFormat.Excel:
                    return ExportType.XLS;
                case ReportRenderFormat.PDF:
                    return ExportType.PDF;
                case ReportRenderFormat.Word:
                    return ExportType.DOC;
            }

            throw new ArgumentOutOfRangeException();
        }

        #endregion

        /// <summary>
        /// Flattens the policy service's category groups into one sequence of category names,
        /// skipping each group for which the IsNullOrEmpty check on its Categories is true. A null
        /// reply gives an empty result.
        /// </summary>
        public IEnumerable<string> GetWebsiteCategories()
        {
            var client = new PolicySettingsServiceClient();

            try
            {
                var categories = client.GetWebsiteContentCategories() ?? new List<CategoryType>();

                // SelectMany keeps the group order and the name order within each group, and keeps
                // names that appear in more than one group. The flattening is deferred until the
                // caller enumerates the result.
                var result = categories.SelectMany(cg => !cg.Categories.IsNullOrEmpty() ? cg.Categories.Select(c => c.Name) : Enumerable.Empty<string>());

                client.Close();

                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

    }

}
