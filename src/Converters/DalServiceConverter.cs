/*
 * Converts enum values between the UI model layer and the data-access layer, and between a few
 * data-access enums and plain integer IDs. Every conversion is a static extension method built on
 * a single switch. Each listed input returns its counterpart, and any other value goes to a
 * default branch that throws ArgumentOutOfRangeException with no message. Most methods run in one
 * direction, from the filter, statistic, time-scale, sort and bandwidth choices toward query
 * values. ActionType, PolicyType and BasicPolicyType have a matching method in each direction.
 * Nothing is cached or shared between calls, so the methods can be called in any order.
 */
using LANDETRO.WebMonitor.UI.Services.Dal;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    /// <summary>
    /// Has no fields, so each result depends only on the argument passed in.
    /// </summary>
    public static class DalServiceConverter
    {
        #region Public Methods

        /// <summary>
        /// Several filter kinds collapse into one entity kind, so this is not reversible.
        /// SearchEngines, SearchTerms and EventLog are not listed and throw here;
        /// ToSearchEntityType accepts them. Users is the only case listed in both methods.
        /// </summary>
        public static EntityType ToEntityType(this FilterType filterType)
        {
            switch (filterType)
            {
                case FilterType.Viruses:
                    return EntityType.Virus;

                case FilterType.Categories:
                    return EntityType.Category;

                case FilterType.Domains:
                    return EntityType.Domain;

                case FilterType.Sites:
                    return EntityType.Site;

                case FilterType.Users:
                    return EntityType.User;

                // All three policy-related filters give EntityType.Policy, so the caller loses
                // which of the three was chosen.
                case FilterType.Policies:
                case FilterType.PolicyActions:
                case FilterType.PolicyTypes:
                    return EntityType.Policy;

                // Reached by any unlisted FilterType, including a number cast to the enum that
                // matches no named member.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Accepts a separate set of filter kinds from ToEntityType, and only Users appears in
        /// both. Viruses, Categories, Domains, Sites and the policy filters throw here.
        /// </summary>
        public static SearchEntityType ToSearchEntityType(this FilterType filterType)
        {
            switch (filterType)
            {
                case FilterType.Users:
                    return SearchEntityType.User;

                case FilterType.SearchEngines:
                    return SearchEntityType.Engine;

                case FilterType.SearchTerms:
                    return SearchEntityType.SearchTerm;

                // EventLog gives SearchTermLog, not a member whose name matches it.
                case FilterType.EventLog:
                    return SearchEntityType.SearchTermLog;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// One-to-one mapping of the five statistic kinds between the two namespaces, matched by
        /// member name.
        /// </summary>
        public static Dal.StatisticInfo ToStatisticInfo(this Models.StatisticInfo statisticInfo)
        {
            switch (statisticInfo)
            {
                case Models.StatisticInfo.Bandwidth:
                    return Dal.StatisticInfo.Bandwidth;

                case Models.StatisticInfo.Activity:
                    return Dal.StatisticInfo.Activity;

                case Models.StatisticInfo.BlockedPolicy:
                    return Dal.StatisticInfo.BlockedPolicy;

                case Models.StatisticInfo.BlockedAction:
                    return Dal.StatisticInfo.BlockedAction;

                case Models.StatisticInfo.BlockedPolicyType:
                    return Dal.StatisticInfo.BlockedPolicyType;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Covers only the three blocked statistics. For example, BlockedInfoType.PolicyAction
        /// gives BlockedAction, the same result as Models.StatisticInfo.BlockedAction through the
        /// overload above. Bandwidth and Activity can only come from that overload.
        /// </summary>
        public static Dal.StatisticInfo ToStatisticInfo(this BlockedInfoType blockedInfoType)
        {
            switch (blockedInfoType)
            {
                case BlockedInfoType.Basic:
                    return Dal.StatisticInfo.BlockedPolicy;

                case BlockedInfoType.PolicyAction:
                    return Dal.StatisticInfo.BlockedAction;

                case BlockedInfoType.PolicyType:
                    return Dal.StatisticInfo.BlockedPolicyType;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps four time scales one to one. Any other TimeScale value throws.
        /// </summary>
        public static TimeScaleType ToTimeScaleType(this TimeScale timeScale)
        {
            switch (timeScale)
            {
                case TimeScale.Hour:
                    return TimeScaleType.Hour;

                case TimeScale.Day:
                    return TimeScaleType.Day;

                case TimeScale.Week:
                    return TimeScaleType.Week;

                case TimeScale.Month:
                    return TimeScaleType.Month;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps column identifiers from each page onto the shared SortColumns set, many to one. For
        /// example, ActivityPageIp, BandwidthPageIP and FilteredActivityPageIp all give IP. Search
        /// columns (SearchHits, SearchEngine, SearchTerm) and the per-event security columns
        /// (SecurityPageTime, SecurityPageUser, SecurityPageIp) are not listed and throw.
        /// ToSearchSortColumn and ToEventLogSortColumn handle those.
        /// </summary>
        public static SortColumns ToSortColumn(this SortColumn sortColumn)
        {
            switch (sortColumn)
            {
                case SortColumn.ActivityPageName:
                case SortColumn.BandwidthPageName:
                case SortColumn.FilteredActivityPageName:
                    return SortColumns.Name;

                // ActivityPageSurfTime here and ActivityPageAverageTime further down both give
                // SurfTime, so the two columns sort on the same key.
                case SortColumn.ActivityPageSurfTime:
                    return SortColumns.SurfTime;

                case SortColumn.ActivityPageWebRequests:
                case SortColumn.BandwidthPageWebRequest:
                    return SortColumns.HitsCount;

                // An activity page's Filtered column and the filtered-activity Breached column
                // share BlockedHitsCount.
                case SortColumn.ActivityPageFiltered:
                case SortColumn.FilteredActivityPageBreached:
                    return SortColumns.BlockedHitsCount;

                case SortColumn.ActivityPageUsers:
                    return SortColumns.UsersCount;

                case SortColumn.ActivityPageSites:
                    return SortColumns.SitesAccessedCount;

                case SortColumn.ActivityPageAverageTime:
                    return SortColumns.SurfTime;

                // Time columns give SortColumns.Time here, while ToEventLogSortColumn sends the
                // same three inputs to Datastamp.
                case SortColumn.ActivityPageTime:
                case SortColumn.BandwidthPageTime:
                case SortColumn.FilteredActivityPageTime:
                    return SortColumns.Time;

                case SortColumn.ActivityPageUser:
                case SortColumn.BandwidthPageUser:
                case SortColumn.FilteredActivityPageUser:
                    return SortColumns.User;

                case SortColumn.ActivityPageIp:
                case SortColumn.BandwidthPageIP:
                case SortColumn.FilteredActivityPageIp:
                    return SortColumns.IP;

                case SortColumn.ActivityPageAction:
                    return SortColumns.PolicyAction;

                case SortColumn.ActivityPageReputationIndex:
                    return SortColumns.ReputationIndex;

                case SortColumn.BandwidthPageBandwidth:
                    return SortColumns.Bandwidth;

                case SortColumn.BandwidthPageDownload:
                    return SortColumns.Downloaded;

                case SortColumn.BandwidthPageUpload:
                    return SortColumns.Uploaded;

                // The filtered-activity aggregate columns map onto per-policy counts. The Blocked,
                // Limited and Warned columns each get their own PolicyAction key.
                case SortColumn.FilteredActivityPagePolicies:
                    return SortColumns.PoliciesCount;

                case SortColumn.FilteredActivityPageUsers:
                    return SortColumns.UsersCount;

                case SortColumn.FilteredActivityPageBlocked:
                    return SortColumns.PolicyActionBlocked;

                case SortColumn.FilteredActivityPageLimited:
                    return SortColumns.PolicyActionLimited;

                case SortColumn.FilteredActivityPageWarned:
                    return SortColumns.PolicyActionWarned;

                // FilteredActivityPageDate gives Datastamp, while FilteredActivityPageTime above
                // gives Time.
                case SortColumn.FilteredActivityPageDate:
                    return SortColumns.Datastamp;

                case SortColumn.FilteredActivityPagePolicyName:
                    return SortColumns.Policy;

                // FilteredActivityPagePolicyType and FilteredActivityPageType below both give
                // PolicyType.
                case SortColumn.FilteredActivityPagePolicyType:
                    return SortColumns.PolicyType;

                case SortColumn.FilteredActivityPageAction:
                    return SortColumns.PolicyAction;

                case SortColumn.FilteredActivityPageType:
                    return SortColumns.PolicyType;

                // The Security, Filter and Download columns map to the per-type keys.
                // ToEventLogSortColumn instead sends FilteredActivityPageDownload to Downloaded.
                case SortColumn.FilteredActivityPageSecurity:
                    return SortColumns.PolicyTypeSecurity;

                case SortColumn.FilteredActivityPageFilter:
                    return SortColumns.PolicyTypeFiltered;

                case SortColumn.FilteredActivityPageDownload:
                    return SortColumns.PolicyTypeDownload;

                // The security page's aggregate columns follow. Name and Breached reuse the same
                // keys as the activity page.
                case SortColumn.SecurityPageName:
                    return SortColumns.Name;

                case SortColumn.SecurityPageBreached:
                    return SortColumns.BlockedHitsCount;

                case SortColumn.SecurityPageInfected:
                    return SortColumns.InfectedCount;

                case SortColumn.SecurityPageMalicious:
                    return SortColumns.MaliciousCount;

                case SortColumn.SecurityPagePhishing:
                    return SortColumns.PhishingCount;

                case SortColumn.SecurityPageUsers:
                    return SortColumns.UsersCount;

                case SortColumn.SecurityPageVirusName:
                    return SortColumns.VirusName;

                case SortColumn.SecurityPageVirusHits:
                    return SortColumns.HitsCount;

                // Reached by unlisted columns such as SearchHits or SecurityPageBasicPolicyType.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A narrower mapping covering only the seven filtered-activity columns listed. Any other
        /// column throws, for example FilteredActivityPageTime, which ToSortColumn would turn into
        /// Time.
        /// </summary>
        public static SortColumns ToPoliciesSortColumn(this SortColumn sortColumn)
        {
            switch (sortColumn)
            {
                case SortColumn.FilteredActivityPageBreached:
                    return SortColumns.BlockedHitsCount;

                case SortColumn.FilteredActivityPagePolicies:
                    return SortColumns.PoliciesCount;

                case SortColumn.FilteredActivityPageUsers:
                    return SortColumns.UsersCount;

                // FilteredActivityPageName is accepted here and gives Name, the same as in
                // ToSortColumn.
                case SortColumn.FilteredActivityPageName:
                    return SortColumns.Name;

                case SortColumn.FilteredActivityPageType:
                    return SortColumns.PolicyType;

                case SortColumn.FilteredActivityPagePolicyType:
                case SortColumn.FilteredActivityPageAction:
                    return SortColumns.BlockedHitsCount;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns a different enum, SearchSortColumn. Name, User and Time reuse activity page
        /// identifiers rather than separate search ones.
        /// </summary>
        public static SearchSortColumn ToSearchSortColumn(this SortColumn sortColumn)
        {
            switch (sortColumn)
            {
                case SortColumn.ActivityPageName:
                    return SearchSortColumn.Name;

                case SortColumn.SearchHits:
                    return SearchSortColumn.HitsCount;

                case SortColumn.ActivityPageUser:
                    return SearchSortColumn.User;

                // ActivityPageTime gives Datastamp here, while ToSortColumn gives Time for the
                // same input.
                case SortColumn.ActivityPageTime:
                    return SearchSortColumn.Datastamp;

                case SortColumn.SearchEngine:
                    return SearchSortColumn.SearchEngine;

                case SortColumn.SearchTerm:
                    return SearchSortColumn.SearchTerm;

                // Aggregate columns such as ActivityPageSurfTime or SecurityPageVirusName are not
                // listed and throw.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps columns for per-event lists onto SortColumns. Time columns sort by Datastamp. It
        /// accepts the security page's per-event columns, which ToSortColumn rejects. Aggregate
        /// columns such as ActivityPageSurfTime, SecurityPageInfected or
        /// FilteredActivityPageBlocked are not listed and throw.
        /// </summary>
        public static SortColumns ToEventLogSortColumn(this SortColumn sortColumn)
        {
            switch (sortColumn)
            {
                case SortColumn.ActivityPageName:
                case SortColumn.BandwidthPageName:
                case SortColumn.BandwidthPageWebRequest:
                case SortColumn.FilteredActivityPageName:
                    return SortColumns.Name;

                case SortColumn.ActivityPageTime:
                case SortColumn.BandwidthPageTime:
                case SortColumn.FilteredActivityPageTime:
                    return SortColumns.Datastamp;

                case SortColumn.ActivityPageUser:
                case SortColumn.BandwidthPageUser:
                case SortColumn.FilteredActivityPageUser:
                    return SortColumns.User;

                case SortColumn.ActivityPageIp:
                case SortColumn.BandwidthPageIP:
                case SortColumn.FilteredActivityPageIp:
                    return SortColumns.IP;

                case SortColumn.ActivityPageAction:
                    return SortColumns.PolicyAction;

                case SortColumn.ActivityPageReputationIndex:
                    return SortColumns.ReputationIndex;

                // FilteredActivityPagePolicyName gives Policy, the same key ToSortColumn uses for
                // it.
                case SortColumn.FilteredActivityPagePolicyName:
                    return SortColumns.Policy;

                // Both download columns give Downloaded. Only BandwidthPageUpload has an upload
                // counterpart.
                case SortColumn.BandwidthPageDownload:
                case SortColumn.FilteredActivityPageDownload:
                    return SortColumns.Downloaded;

                case SortColumn.BandwidthPageUpload:
                    return SortColumns.Uploaded;

                case SortColumn.FilteredActivityPagePolicyType:
                    return SortColumns.PolicyType;

                case SortColumn.FilteredActivityPageAction:
                    return SortColumns.PolicyAction;

                // The security page's per-event columns follow. SecurityPageBasicPolicyType is
                // accepted only by this method.
                case SortColumn.SecurityPageName:
                    return SortColumns.Name;

                case SortColumn.SecurityPageTime:
                    return SortColumns.Datastamp;

                case SortColumn.SecurityPageUser:
                    return SortColumns.User;

                case SortColumn.SecurityPageIp:
                    return SortColumns.IP;

                case SortColumn.SecurityPageReputationIndex:
                    return SortColumns.ReputationIndex;

                case SortColumn.SecurityPageBasicPolicyType:
                    return SortColumns.BasicPolicyType;

                // Reached by any column not listed above, including all search columns.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The three values correspond by meaning; on the data-access side each name carries a Sort
        /// prefix.
        /// </summary>
        public static Dal.SortOrder ToSortOrder(this Models.SortOrder sortOrder)
        {
            switch (sortOrder)
            {
                case Models.SortOrder.Default:
                    return Dal.SortOrder.SortDefault;

                case Models.SortOrder.Ascending:
                    return Dal.SortOrder.SortAscending;

                case Models.SortOrder.Descending:
                    return Dal.SortOrder.SortDescending;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The All selection gives Metric.Bandwidth, not a member named All. Downloads and Uploads
        /// give Download and Upload.
        /// </summary>
        public static Metric ToMetric(this BandwidthType bandwidthType)
        {
            switch (bandwidthType)
            {
                case BandwidthType.All:
                    return Metric.Bandwidth;

                case BandwidthType.Downloads:
                    return Metric.Download;

                case BandwidthType.Uploads:
                    return Metric.Upload;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Pairs with the overload below. For the eight listed members, converting there and back
        /// returns the starting value.
        /// </summary>
        public static Models.ActionType ToActionType(this Dal.ActionType actionType)
        {
            switch (actionType)
            {
                case Dal.ActionType.None:
                    return Models.ActionType.None;

                case Dal.ActionType.Allowed:
                    return Models.ActionType.Allowed;

                case Dal.ActionType.Blocked:
                    return Models.ActionType.Blocked;

                case Dal.ActionType.Limited:
                    return Models.ActionType.Limited;

                case Dal.ActionType.Warned:
                    return Models.ActionType.Warned;

                case Dal.ActionType.WarnedAndContinue:
                    return Models.ActionType.WarnedAndContinue;

                // The two aggregate members, All and AllBlocked, are passed through like any other
                // value.
                case Dal.ActionType.All:
                    return Models.ActionType.All;

                case Dal.ActionType.AllBlocked:
                    return Models.ActionType.AllBlocked;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reverse of the method above, with the same eight members matched by name.
        /// </summary>
        public static Dal.ActionType ToActionType(this Models.ActionType actionType)
        {
            switch (actionType)
            {
                case Models.ActionType.None:
                    return Dal.ActionType.None;

                case Models.ActionType.Allowed:
                    return Dal.ActionType.Allowed;

                case Models.ActionType.Blocked:
                    return Dal.ActionType.Blocked;

                case Models.ActionType.Limited:
                    return Dal.ActionType.Limited;

                case Models.ActionType.Warned:
                    return Dal.ActionType.Warned;

                case Models.ActionType.WarnedAndContinue:
                    return Dal.ActionType.WarnedAndContinue;

                case Models.ActionType.All:
                    return Dal.ActionType.All;

                case Models.ActionType.AllBlocked:
                    return Dal.ActionType.AllBlocked;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Pairs with the overload below, matching the three policy types by name in each
        /// direction.
        /// </summary>
        public static Models.PolicyType ToPolicyType(this Dal.PolicyType policyType)
        {
            switch (policyType)
            {
                case Dal.PolicyType.Filter:
                    return Models.PolicyType.Filter;

                case Dal.PolicyType.Security:
                    return Models.PolicyType.Security;

                case Dal.PolicyType.Download:
                    return Models.PolicyType.Download;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reverse of the method above. A round trip returns the starting value for Filter,
        /// Security and Download.
        /// </summary>
        public static Dal.PolicyType ToPolicyType(this Models.PolicyType policyType)
        {
            switch (policyType)
            {
                case Models.PolicyType.Filter:
                    return Dal.PolicyType.Filter;

                case Models.PolicyType.Security:
                    return Dal.PolicyType.Security;

                case Models.PolicyType.Download:
                    return Dal.PolicyType.Download;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Turns a numeric policy type ID into the data-access enum: 1 gives Filter, 2 gives
        /// Security and 3 gives Download. Any other integer, such as 0 or 4, throws. No method
        /// shown converts a policy type back to its number.
        /// </summary>
        public static Dal.PolicyType ToPolicyType(this int policyTypeId)
        {
            switch (policyTypeId)
            {
                case 1:
                    return Dal.PolicyType.Filter;

                case 2:
                    return Dal.PolicyType.Security;

                case 3:
                    return Dal.PolicyType.Download;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts the nine basic policy types one to one by member name. Any other value throws.
        /// </summary>
        public static Models.BasicPolicyType ToBasicPolicyType(this Dal.BasicPolicyType basicType)
        {
            switch (basicType)
            {
                case Dal.BasicPolicyType.Antiphishing:
                    return Models.BasicPolicyType.Antiphishing;

                case Dal.BasicPolicyType.DownloadControl:
                    return Models.BasicPolicyType.DownloadControl;

                case Dal.BasicPolicyType.WebFiltering:
                    return Models.BasicPolicyType.WebFiltering;

                case Dal.BasicPolicyType.ScanEngines:
                    return Models.BasicPolicyType.ScanEngines;

                case Dal.BasicPolicyType.Blacklist:
                    return Models.BasicPolicyType.Blacklist;

                case Dal.BasicPolicyType.WebBrowsing:
                    return Models.BasicPolicyType.WebBrowsing;

                case Dal.BasicPolicyType.InstantMessaging:
                    return Models.BasicPolicyType.InstantMessaging;

                case Dal.BasicPolicyType.StreamingMedia:
                    return Models.BasicPolicyType.StreamingMedia;

                case Dal.BasicPolicyType.ThreatTrack:
                    return Models.BasicPolicyType.ThreatTrack;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reverse of the method above. For each of the nine members, a round trip returns the
        /// starting value.
        /// </summary>
        public static Dal.BasicPolicyType ToBasicPolicyType(this Models.BasicPolicyType basicType)
        {
            switch (basicType)
            {
                case Models.BasicPolicyType.Antiphishing:
                    return Dal.BasicPolicyType.Antiphishing;

                case Models.BasicPolicyType.DownloadControl:
                    return Dal.BasicPolicyType.DownloadControl;

                case Models.BasicPolicyType.WebFiltering:
                    return Dal.BasicPolicyType.WebFiltering;

                case Models.BasicPolicyType.ScanEngines:
                    return Dal.BasicPolicyType.ScanEngines;

                case Models.BasicPolicyType.Blacklist:
                    return Dal.BasicPolicyType.Blacklist;

                case Models.BasicPolicyType.WebBrowsing:
                    return Dal.BasicPolicyType.WebBrowsing;

                case Models.BasicPolicyType.InstantMessaging:
                    return Dal.BasicPolicyType.InstantMessaging;

                case Models.BasicPolicyType.StreamingMedia:
                    return Dal.BasicPolicyType.StreamingMedia;

                case Models.BasicPolicyType.ThreatTrack:
                    return Dal.BasicPolicyType.ThreatTrack;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Turns a numeric policy action ID into an action type. Only 2, 4, 8 and 16 are accepted.
        /// Any other integer throws, including 6, which is not split into Blocked and Limited.
        /// </summary>
        public static Dal.ActionType ToActionType(this int policyActionId)
        {
            switch (policyActionId)
            {
                case 2:
                    return Dal.ActionType.Blocked;

                case 4:
                    return Dal.ActionType.Limited;

                case 8:
                    return Dal.ActionType.Warned;

                case 16:
                    return Dal.ActionType.WarnedAndContinue;

                // None, Allowed, All and AllBlocked have no ID here, so no integer produces them.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the integer overload of ToActionType. For example, ToActionType(8) gives
        /// Warned and ToPolicyActionId(Warned) gives 8 again. Any other action type, such as None
        /// or All, throws, so callers must leave those out before calling.
        /// </summary>
        public static int ToPolicyActionId(this Dal.ActionType actionType)
        {
            switch (actionType)
            {
                case Dal.ActionType.Blocked:
                    return 2;

                case Dal.ActionType.Limited:
                    return 4;

                case Dal.ActionType.Warned:
                    return 8;

                case Dal.ActionType.WarnedAndContinue:
                    return 16;

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
