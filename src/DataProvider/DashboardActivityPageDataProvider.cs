/*
 * Reads dashboard activity figures from the data layer service and shapes them into UI models:
 * counts, surf time, summary nuggets, chart series and paged per-entity statistics. Each public
 * method turns the page Filter into a DataFilter, usually restricted to all actions, all blocked
 * actions or allowed actions only. It then opens its own DataLayerServiceClient, runs one or more
 * queries, and closes the client on success or aborts it before rethrowing on an exception. No
 * state is kept between calls. Raw chart rows and totals go through the base class helpers
 * GetChartData and CalculateAverage, and the private helpers behind GetActivityNuggets and
 * GetFilteredActivityStatistics follow the same open, query and close order.
 */
namespace LANDETRO.WebMonitor.UI.Services.DataProvider
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using LANDETRO.WebMonitor.UI.Common.Attributes;
    using LANDETRO.WebMonitor.UI.Services.Converters;
    using LANDETRO.WebMonitor.UI.Services.Dal;
    using LANDETRO.WebMonitor.UI.Services.Extensions;
    using LANDETRO.WebMonitor.UI.Services.Models;

    using EnumerableExtensions = LANDETRO.WebMonitor.UI.Common.Extensions.EnumerableExtensions;
    using ActionType = LANDETRO.WebMonitor.UI.Services.Dal.ActionType;
    using PolicyType = LANDETRO.WebMonitor.UI.Services.Dal.PolicyType;
    using StatisticInfo = LANDETRO.WebMonitor.UI.Services.Dal.StatisticInfo;
    using LANDETRO.WebMonitor.UI.Common.Extensions;

    /// <summary>
    /// Every public method is virtual and marked [Profile], and the class holds no fields, so each
    /// call stands alone.
    /// </summary>
    public class DashboardActivityPageDataProvider : DataProviderBase
    {
        #region Methods

        /// <summary>
        /// Counts records for the filter's view across every action type. With allowedOnly, the
        /// policy filters are dropped and the action is narrowed to Allowed, so a chosen policy no
        /// longer limits the count.
        /// </summary>
        [Profile]
        public virtual int GetCount(Filter filter, bool allowedOnly = false)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                int count = 0;

                var dataFilter = new DataFilter().FromFilter(filter, ActionType.All);
                if (allowedOnly)
                {
                    dataFilter = dataFilter.RemovePolicyFilters().With(ActionType.Allowed);
                }

                // Open comes after the filter is built, so an error in FromFilter reaches the
                // catch with a client that was never opened, and Abort is still called on it.
                dal.Open();

                // The event log view counts hits, and every other view counts entities of the type
                // that ToEntityType maps from filter.Type.
                if (filter.Type == FilterType.EventLog)
                {
                    count = dal.GetHitsCount(dataFilter);
                }
                else
                {
                    count = dal.GetCount(filter.Type.ToEntityType(), dataFilter);
                }

                dal.Close();
                return count;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Uses the same branching as GetCount, but the filter is fixed to ActionType.AllBlocked
        /// and no allowed-only switch is offered.
        /// </summary>
        [Profile]
        public virtual int GetFilteredCount(Filter filter)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                int count = 0;
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.AllBlocked);

                dal.Open();

                if (filter.Type == FilterType.EventLog)
                {
                    count = dal.GetHitsCount(dataFilter);
                }
                else
                {
                    count = dal.GetCount(filter.Type.ToEntityType(), dataFilter);
                }

                dal.Close();
                return count;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Returns surf time for the filter. Unlike GetCount, allowedOnly only adds the Allowed
        /// action and keeps any policy filters, and with allowedOnly false no action type is set on
        /// the filter.
        /// </summary>
        [Profile]
        public virtual int GetSurfTime(Filter filter, bool allowedOnly = false)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                var dataFilter = new DataFilter().FromFilter(filter);
                dataFilter = allowedOnly ? dataFilter.With(ActionType.Allowed) : dataFilter;

                dal.Open();

                // Surf time is queried per site or per domain only, and any other view, such as
                // users or categories, falls back to the site entity type.
                var entityType = filter.Type == FilterType.Sites || filter.Type == FilterType.Domains ? filter.Type.ToEntityType() : EntityType.Site;

                var surfTime = dal.GetSurfTime(entityType, dataFilter);

                dal.Close();
                return surfTime;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// A positive UserId selects the per-user nuggets, which add rank and first and last
        /// request times. A zero or negative UserId gives the entity-wide nuggets.
        /// </summary>
        [Profile]
        public virtual ActivityNuggets GetActivityNuggets(Filter filter, bool allowedOnly = false)
        {
            try
            {
                return filter.UserId > 0
                    ? this.GetActivityNuggetsForUser(filter, allowedOnly)
                    : this.GetActivityNuggetsForEntity(filter, allowedOnly);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Sums the Hits metric over the same filter that GetCount builds and returns a long, so
        /// the figure is a request total rather than a record count.
        /// </summary>
        [Profile]
        public virtual long GetActivityNuggetsRequestCount(Filter filter, bool allowedOnly = false)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                long hitsCount = 0;
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.All);
                if (allowedOnly)
                {
                    dataFilter = dataFilter.RemovePolicyFilters().With(ActionType.Allowed);
                }

                dal.Open();
                hitsCount = dal.CalculateSum(Metric.Hits, dataFilter);
                dal.Close();

                return hitsCount;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Builds the filtered-activity summary tiles with one client and several queries in a row:
        /// total blocked hits, top virus statistic entry, top blocked site, top filtered category
        /// and warned hits, each paired with an average from CalculateAverage.
        /// </summary>
        [Profile]
        public virtual FilteredActivityNuggets GetFilteredActivityNuggets(Filter filter)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.AllBlocked);

                dal.Open();

                var hitsCount = dal.GetHitsCount(dataFilter);
                var hitsCountAverage = this.CalculateAverage(hitsCount, filter);

                // Requests a one-record page sorted by hit count in descending order, so the first
                // row, if any, is the entry with the most hits.
                var topAvActivity = dal.GetVirusStatistics(dataFilter, new Dal.PageInfo() { RecordCount = 1, StartRecord = 1 }, new SortInfo { SortColumn = SortColumns.HitsCount, SortDirection = Dal.SortOrder.SortDescending }).FirstOrDefault();
                // These defaults apply when no virus statistic comes back: the name N/A with zero
                // hits and zero users. The average is still computed, from the zero count.
                var topAvActivityName = "N/A";
                long topAvActivityHitsCount = 0;
                long topAvActivityHitsCountAverage = 0;
                int topAvActivityUserCount = 0;
                if (topAvActivity != null)
                {
                    topAvActivityName = topAvActivity.Name;
                    topAvActivityHitsCount = topAvActivity.HitsCount;
                    topAvActivityUserCount = topAvActivity.UserCount;
                }
                topAvActivityHitsCountAverage = (long)this.CalculateAverage(topAvActivityHitsCount, filter);

                // The top site and the top category both come from GetTopEntity with the same
                // AllBlocked filter, and their hit counts feed the averages directly.
                var topBlockedSite = dal.GetTopEntity(EntityType.Site, dataFilter);
                var topBlockedSiteHitsCountAverage = this.CalculateAverage(topBlockedSite.HitsCount, filter);

                var topFilteredCategory = dal.GetTopEntity(EntityType.Category, dataFilter);
                var topFilteredCategoryHitsCountAverage = this.CalculateAverage(topFilteredCategory.HitsCount, filter);

                // Warned hits use a fresh filter rather than dataFilter. It starts with the Warned
                // action and then passes through
                // ChangeActionIfFilterPolicyActionIdIsGreaterThanCurrent with the page filter, so
                // it does not carry the AllBlocked action.
                var warnedHitsCount = dal.GetHitsCount(new DataFilter().FromFilter(filter).With(ActionType.Warned).ChangeActionIfFilterPolicyActionIdIsGreaterThanCurrent(filter));
                var warnedHitsCountAverage = this.CalculateAverage(warnedHitsCount, filter);

                // The client is closed only after every query above has run, and the result object
                // is built from local values alone.
                dal.Close();

                return new FilteredActivityNuggets()
                {
                    BlockedHits = hitsCount,
                    BlockedHitsAverage = hitsCountAverage,

                    TopAVActivity = topAvActivityName,
                    TopAVActivityHits = topAvActivityHitsCount,
                    TopAVActivityHitsAverage = topAvActivityHitsCountAverage,
                    TopAVActivityUsers = topAvActivityUserCount,

                    TopBlockedWebsite = topBlockedSite.Entity.Name,
                    TopBlockedWebsiteHits = topBlockedSite.HitsCount,
                    TopBlockedWebsiteHitsAverage = topBlockedSiteHitsCountAverage,
                    TopBlockedWebsiteUsers = topBlockedSite.UsersCount,

                    TopFilteredCategory = topFilteredCategory.Entity.Name,
                    TopFilteredCategoryHits = topFilteredCategory.HitsCount,
                    TopFilteredCategoryHitsAverage = topFilteredCategoryHitsCountAverage,
                    TopFilteredCategoryUsers = topFilteredCategory.UsersCount,

                    WarnedHits = warnedHitsCount,
                    WarnedHitsAverage = warnedHitsCountAverage,
                };
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Builds one chart series for all blocked activity, followed by one series for each of at
        /// most three policies with the most breaches.
        /// </summary>
        [Profile]
        public virtual IEnumerable<FilteredActivityChartData> GetFilteredActivityChartDataByPolicy(Filter filter)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                dal.Open();

                // A page of three starting at record 1, sorted by the breached column in
                // descending order, picks the top policies. When fewer policies match, fewer come
                // back and the result has fewer series.
                var entitiesData = dal.GetEntitiesStatistics(EntityType.Policy, StatisticInfo.Activity, new DataFilter().FromFilter(filter, ActionType.AllBlocked), new Dal.PageInfo() { RecordCount = 3, StartRecord = 1 },
                   new SortInfo()
                   {
                       SortColumn = Models.SortColumn.FilteredActivityPageBreached.ToSortColumn(),
                       SortDirection = Models.SortOrder.Descending.ToSortOrder()
                   });

                // The all-activity series counts BlockedHits for AllBlocked actions and is always
                // the first item in the result.
                var allChartData = dal.GetChartData(Metric.BlockedHits, new DataFilter().FromFilter(filter).With(ActionType.AllBlocked), filter.TimeScale.ToTimeScaleType());

                var result = new List<FilteredActivityChartData>();
                result.Add(new FilteredActivityChartData() { Name = "All Activity", ChartData = this.GetChartData(allChartData, filter.DateRange, filter.TimeScale) });

                foreach (var ed in entitiesData)
                {
                    // Each policy gets its own chart query, restricted by the policy id instead of
                    // an action type, so a full page of three means four chart calls in total.
                    var entityChartData = dal.GetChartData(Metric.BlockedHits, new DataFilter().FromFilter(filter).With(ed.Data.Id, EntityType.Policy), filter.TimeScale.ToTimeScaleType());
                    result.Add(new FilteredActivityChartData() { Name = ed.Data.Name, ChartData = this.GetChartData(entityChartData, filter.DateRange, filter.TimeScale) });
                }

                dal.Close();
                return result;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Always returns four series in this order: AllActivity, Blocked, LimitExceeded and
        /// Warned.
        /// </summary>
        [Profile]
        public virtual IEnumerable<FilteredActivityChartData> GetFilteredActivityChartDataByPolicyAction(Filter filter)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                dal.Open();

                var allChartData = dal.GetChartData(Metric.BlockedHits,
                        new DataFilter().FromFilter(filter, ActionType.AllBlocked),
                        filter.TimeScale.ToTimeScaleType());

                // A per-action series is queried only when no action is selected (PolicyActionId
                // 0) or when the selected action maps to that series; otherwise it gets an empty
                // list. Example: a PolicyActionId that maps to Limited queries the all-activity
                // and Limited series, while Blocked and Warned are charted from empty data.
                var blockedChartData = (filter.PolicyActionId == 0 ||
                    filter.PolicyActionId.ToActionType() == ActionType.Blocked) ?
                        dal.GetChartData(Metric.BlockedHits,
                            new DataFilter().FromFilter(filter).With(ActionType.Blocked),
                            filter.TimeScale.ToTimeScaleType()) :
                new List<Dal.ChartData>();

                var limitedExceededChartData = (filter.PolicyActionId == 0 ||
                    filter.PolicyActionId.ToActionType() == ActionType.Limited) ?
                dal.GetChartData(Metric.BlockedHits,
                    new DataFilter().FromFilter(filter).With(ActionType.Limited),
                     filter.TimeScale.ToTimeScaleType()) :
                new List<Dal.ChartData>();

                var warnedChartData = (filter.PolicyActionId == 0 ||
                    filter.PolicyActionId.ToActionType() == ActionType.Warned) ?
                    dal.GetChartData(Metric.BlockedHits,
                        new DataFilter().FromFilter(filter).With(ActionType.Warned),
                        filter.TimeScale.ToTimeScaleType()) :
                new List<Dal.ChartData>(); 

                // Empty series still pass through GetChartData, so all four names stay present
                // whatever action is selected.
                var result = new List<FilteredActivityChartData>
                {
                     new FilteredActivityChartData() { Name = "AllActivity", ChartData = this.GetChartData(allChartData, filter.DateRange, filter.TimeScale) },
                     new FilteredActivityChartData() { Name = "Blocked", ChartData = this.GetChartData(blockedChartData, filter.DateRange, filter.TimeScale) },
                     new FilteredActivityChartData() { Name = "LimitExceeded", ChartData = this.GetChartData(limitedExceededChartData, filter.DateRange, filter.TimeScale) },
                     new FilteredActivityChartData() { Name = "Warned", ChartData = this.GetChartData(warnedChartData, filter.DateRange, filter.TimeScale) }
                };

                dal.Close();
                return result;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Follows the same pattern as the action breakdown, but splits by policy type into
        /// AllActivity, Security, Filter and Download; PolicyTypeId 0 queries all three types.
        /// </summary>
        [Profile]
        public virtual IEnumerable<FilteredActivityChartData> GetFilteredActivityChartDataByPolicyType(Filter filter)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                dal.Open();

                var allChartData = dal.GetChartData(Metric.BlockedHits,
                        new DataFilter().FromFilter(filter).With(ActionType.AllBlocked),
                        filter.TimeScale.ToTimeScaleType());

                // A type that does not match the selected PolicyTypeId gets an empty list instead
                // of a query.
                var securityChartData = (filter.PolicyTypeId == 0 || filter.PolicyTypeId.ToPolicyType() == PolicyType.Security) ?
                    dal.GetChartData(Metric.BlockedHits,
                        new DataFilter().FromFilter(filter).With(PolicyType.Security),
                        filter.TimeScale.ToTimeScaleType()) : new List<Dal.ChartData>();

                var filterChartData = (filter.PolicyTypeId == 0 || filter.PolicyTypeId.ToPolicyType() == PolicyType.Filter) ?
                    dal.GetChartData(Metric.BlockedHits,
                        new DataFilter().FromFilter(filter).With(PolicyType.Filter),
                        filter.TimeScale.ToTimeScaleType()) : new List<Dal.ChartData>();

                var downloadChartData = (filter.PolicyTypeId == 0 || filter.PolicyTypeId.ToPolicyType() == PolicyType.Download) ?
                    dal.GetChartData(Metric.BlockedHits,
                        new DataFilter().FromFilter(filter).With(PolicyType.Download),
                        filter.TimeScale.ToTimeScaleType()) : new List<Dal.ChartData>();

                var result = new List<FilteredActivityChartData>
                {
                    new FilteredActivityChartData() { Name = "AllActivity", ChartData = this.GetChartData(allChartData, filter.DateRange, filter.TimeScale) },
                    new FilteredActivityChartData() { Name = "Security", ChartData = this.GetChartData(securityChartData, filter.DateRange, filter.TimeScale) },
                    new FilteredActivityChartData() { Name = "Filter", ChartData = this.GetChartData(filterChartData, filter.DateRange, filter.TimeScale) },
                    new FilteredActivityChartData() { Name = "Download", ChartData = this.GetChartData(downloadChartData, filter.DateRange, filter.TimeScale) }
                };                    

                dal.Close();
                return result;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Returns one page of per-entity activity rows for the view's entity type, each with
        /// request, blocked and surf figures plus a share of the blocked total and per-day
        /// averages.
        /// </summary>
        [Profile]
        public virtual IEnumerable<ActivityStatistic> GetActivityStatistics(Filter filter, bool allowedOnly = false)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.All);
                if (allowedOnly)
                {
                    dataFilter = dataFilter.RemovePolicyFilters().With(ActionType.Allowed);
                }

                dal.Open();

                // The page and the sort come straight from the filter, so only the requested slice
                // of entities is fetched.
                var entitiesData = dal.GetEntitiesStatistics(filter.Type.ToEntityType(),
                   StatisticInfo.Activity, dataFilter, filter.PageInfo.ToDalPageInfo(), new SortInfo()
                       {
                           SortColumn = filter.SortColumn.ToSortColumn(),
                           SortDirection = filter.SortOrder.ToSortOrder()
                       });

                // The blocked total for the whole filter, not just this page, is the base for
                // FilteredPercentage. Example: an entity with 25 blocked hits against a total of
                // 200 gets 12.5, and a total of 0 gives 0.0.
                var filteredRequestCount = dal.CalculateSum(Metric.Hits, new DataFilter().FromFilter(filter, ActionType.AllBlocked));

                dal.Close();

                // Null or empty data yields an empty sequence rather than null.
                if (entitiesData.IsNullOrEmpty())
                {
                    return Enumerable.Empty<ActivityStatistic>();
                }

                // The projection is lazy and runs when the caller enumerates, after the client is
                // closed, using only the fetched rows, the total and the filter. Per-day averages
                // divide by the range's total days and truncate: 300 surf minutes over 7 days
                // gives 42, and a zero-length range gives 0. The users view shows each user's site
                // count, and other views show user counts.
                return entitiesData.Select(s => new ActivityStatistic()
                {
                    Id = s.Data.Id,
                    Name = s.Data.Name,
                    SurfTime = s.Activity.SurfTimeMinutes,
                    RequestCount = s.Activity.HitsCount,
                    Filtered = s.Activity.BlockedCount,
                    FilteredPercentage = filteredRequestCount > 0 ? s.Activity.BlockedCount * 100.0 / filteredRequestCount : 0.0,
                    UserSiteCount = filter.Type == FilterType.Users ? s.Activity.SitesCount : s.Activity.UsersCount,
                    AverageTime = filter.DateRange.TimeSpan.TotalDays > 0.0 ? (int)(s.Activity.SurfTimeMinutes / filter.DateRange.TimeSpan.TotalDays) : 0,
                    RequestCountAverage = filter.DateRange.TimeSpan.TotalDays > 0.0 ? (long)(s.Activity.HitsCount / filter.DateRange.TimeSpan.TotalDays) : 0
                });
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Routes user, category, domain and site views to the shared breakdown, and policy-type,
        /// policy-action and policy views to the policy breakdown. Any other view, such as the
        /// event log, throws ArgumentOutOfRangeException.
        /// </summary>
        [Profile]
        public virtual IEnumerable<FilteredActivityStatistic> GetFilteredActivityStatistics(Filter filter, BlockedInfoType blockedInfoType)
        {
            switch (filter.Type)
            {
                case FilterType.Users:
                case FilterType.Categories:
                case FilterType.Domains:
                case FilterType.Sites:
                    return this.GetFilteredActivityStatisticsForOthers(filter, blockedInfoType);
                case FilterType.PolicyTypes:
                case FilterType.PolicyActions:
                case FilterType.Policies:
                    return this.GetFilteredActivityStatisticsForPolicies(filter, blockedInfoType);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Builds entity-wide nuggets: request count and average, filtered and all user counts, the
        /// peak day with its request count, a 30-day projection and two chart series.
        /// </summary>
        private ActivityNuggets GetActivityNuggetsForEntity(Filter filter, bool allowedOnly)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.All);
                if (allowedOnly)
                {
                    dataFilter = dataFilter.RemovePolicyFilters().With(ActionType.Allowed);
                }

                dal.Open();

                var requestCount = dal.GetHitsCount(dataFilter);
                var requestCountAverage = this.CalculateAverage(requestCount, filter);

                var filteredUserCount = dal.GetCount(EntityType.User, dataFilter);
                // FilteredUsersCount and AllUsersCount come from the same user count, taken before
                // and after RemoveUsersFilter is applied to the filter.
                var allUserCount = dal.GetCount(EntityType.User, dataFilter.RemoveUsersFilter(filter));

                // CalculatePeekDay returning DateTime.MinValue is treated as no peak: the count is
                // 0 and no second query is made. Otherwise hits are counted for the one-day range
                // that OneDayDateRange builds from the peak date.
                var peakDate = dal.CalculatePeekDay(Metric.Hits, dataFilter);
                var peakDateRequestCount = peakDate == DateTime.MinValue
                    ? 0 : dal.GetHitsCount(dataFilter.With(filter.DateRange.OneDayDateRange(peakDate)));

                // The projection scales the request count to 30 days: 1400 requests over 14 days
                // gives 1400 * 30 / 14 = 3000, and a zero-length range gives 0.
                var totalDays = filter.DateRange.TimeSpan.TotalDays;
                var projectedRequestCount = totalDays > 0.0 ? (int)(requestCount * 30 / totalDays) : 0;

                var activityNuggets = new ActivityNuggets()
                {
                    AllUsersCount = allUserCount,
                    FilteredUsersCount = filteredUserCount,
                    PeakDay = peakDate,
                    PeakDayRequestCount = peakDateRequestCount,
                    ProjectedRequestCount = projectedRequestCount,
                    RequestCount = requestCount,
                    RequestCountAverage = requestCountAverage
                };

                // Charts are skipped for an Hour scale over more than one day and for a Day scale
                // over more than a year, as on the sibling pages. Example: Day scale over 7 days
                // gets charts, while Hour scale over 7 days gives empty charts.
                if ((filter.DateRange.TimeSpan.TotalDays <= 1.0 || filter.TimeScale != TimeScale.Hour) && (filter.DateRange.TimeSpan.TotalDays <= 365.0 || TimeScale.Day != filter.TimeScale))
                {
                    // The first series always counts hits for every action. The second series
                    // shows allowed hits through dataFilter when allowedOnly is set, and
                    // BlockedHits under a fresh AllBlocked filter otherwise.
                    var allChartData = dal.GetChartData(Metric.Hits, new DataFilter().FromFilter(filter).With(ActionType.All), filter.TimeScale.ToTimeScaleType());
                    var allFilteredChartData = dal.GetChartData((allowedOnly ? Metric.Hits : Metric.BlockedHits), allowedOnly ? dataFilter : new DataFilter().FromFilter(filter, ActionType.AllBlocked), filter.TimeScale.ToTimeScaleType());

                    activityNuggets.AllActivityChartData = this.GetChartData(allChartData, filter.DateRange, filter.TimeScale);
                    activityNuggets.FilteredActivityChartData = this.GetChartData(allFilteredChartData, filter.DateRange, filter.TimeScale);
                }
                else
                {
                    // Both chart properties share one empty list instance, so callers get empty
                    // charts rather than null.
                    var emptyChartData = new List<Models.ChartData>();
                    activityNuggets.AllActivityChartData = emptyChartData;
                    activityNuggets.FilteredActivityChartData = emptyChartData;
                }

                dal.Close();
                return activityNuggets;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Works like the entity variant, and adds the user's rank by hits plus the times of their
        /// first and last request under the same filter.
        /// </summary>
        private ActivityNuggets GetActivityNuggetsForUser(Filter filter, bool allowedOnly)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.All);
                if (allowedOnly)
                {
                    dataFilter = dataFilter.RemovePolicyFilters().With(ActionType.Allowed);
                }

                dal.Open();

                var requestCount = dal.GetHitsCount(dataFilter);
                var requestCountAverage = this.CalculateAverage(requestCount, filter);

                // Rank, first request and last request all use dataFilter, so with allowedOnly set
                // they reflect allowed requests only.
                var userRank = dal.GetRank(EntityType.User, Metric.Hits, dataFilter);

                var firstActivity = dal.GetFirstHitTime(dataFilter);
                var lastActivity = dal.GetLastHitTime(dataFilter);

                var filteredUserCount = dal.GetCount(EntityType.User, dataFilter);
                var allUserCount = dal.GetCount(EntityType.User, dataFilter.RemoveUsersFilter(filter));

                // Peak day and projection are computed as in GetActivityNuggetsForEntity: MinValue
                // means no peak with a 0 count, and the projection scales to 30 days.
                var peakDate = dal.CalculatePeekDay(Metric.Hits, dataFilter);
                var peakDateRequestCount = peakDate == DateTime.MinValue
                    ? 0 : dal.GetHitsCount(dataFilter.With(filter.DateRange.OneDayDateRange(peakDate)));

                var totalDays = filter.DateRange.TimeSpan.TotalDays;
                var projectedRequestCount = totalDays > 0.0 ? (int)(requestCount * 30 / totalDays) : 0;

                var activityNuggets = new ActivityNuggets()
                {
                    AllUsersCount = allUserCount,
                    FilteredUsersCount = filteredUserCount,
                    PeakDay = peakDate,
                    PeakDayRequestCount = peakDateRequestCount,
                    ProjectedRequestCount = projectedRequestCount,
                    RequestCount = requestCount,
                    RequestCountAverage = requestCountAverage,
                    UserRank = userRank,
                    FirstRequest = firstActivity,
                    LastRequest = lastActivity
                };

                // Same test as the entity variant: no Hour-scale charts over more than one day and
                // no Day-scale charts over more than a year.
                if ((filter.DateRange.TimeSpan.TotalDays <= 1.0 || filter.TimeScale != TimeScale.Hour) && (filter.DateRange.TimeSpan.TotalDays <= 365.0 || TimeScale.Day != filter.TimeScale))
                {
                    // Only the second series depends on allowedOnly; the first always covers all
                    // actions.
                    var allChartData = dal.GetChartData(Metric.Hits, new DataFilter().FromFilter(filter).With(ActionType.All), filter.TimeScale.ToTimeScaleType());
                    var allFilteredChartData = dal.GetChartData((allowedOnly ? Metric.Hits : Metric.BlockedHits), allowedOnly ? dataFilter : new DataFilter().FromFilter(filter, ActionType.AllBlocked), filter.TimeScale.ToTimeScaleType());

                    activityNuggets.AllActivityChartData = this.GetChartData(allChartData, filter.DateRange, filter.TimeScale);
                    activityNuggets.FilteredActivityChartData = this.GetChartData(allFilteredChartData, filter.DateRange, filter.TimeScale);
                }
                else
                {
                    var emptyChartData = new List<Models.ChartData>();
                    activityNuggets.AllActivityChartData = emptyChartData;
                    activityNuggets.FilteredActivityChartData = emptyChartData;
                }

                dal.Close();
                return activityNuggets;
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Breakdown for user, category, domain and site views. It returns a page of entities with
        /// breached hits, their share of all breached hits, and per-action or per-type counts
        /// chosen by blockedInfoType.
        /// </summary>
        private IEnumerable<FilteredActivityStatistic> GetFilteredActivityStatisticsForOthers(Filter filter,
            BlockedInfoType blockedInfoType)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                dal.Open();

                // blockedInfoType is converted to the StatisticInfo requested from the service,
                // and the projection below reads the Blocked sub-object that matches the same
                // type.
                var entitiesData = dal.GetEntitiesStatistics(filter.Type.ToEntityType(), blockedInfoType.ToStatisticInfo(),
                    new DataFilter().FromFilter(filter, ActionType.AllBlocked),
                   filter.PageInfo.ToDalPageInfo(),
                   new SortInfo()
                   {
                       SortColumn = filter.SortColumn.ToSortColumn(),
                       SortDirection = filter.SortOrder.ToSortOrder()
                   });

                // The breached percentage is measured against the Hits sum over all blocked
                // actions: 30 breaches out of 120 gives 25.0, and a zero sum gives 0.0.
                var breachedCount = dal.CalculateSum(Metric.Hits, new DataFilter().FromFilter(filter, ActionType.AllBlocked));

                dal.Close();

                if (entitiesData.IsNullOrEmpty())
                {
                    return Enumerable.Empty<FilteredActivityStatistic>();
                }

                // This lazy projection runs on enumeration after Close and uses only the fetched
                // rows and the breached total.
                return entitiesData.Select(s =>
                {
                    var filteredData = new FilteredActivityStatistic()
                    {
                        Id = s.Data.Id,
                        Name = s.Data.Name,
                        Breached = s.Blocked.HitsCount,
                        BreachedPercentage = breachedCount > 0 ? s.Blocked.HitsCount * 100.0 / breachedCount : 0.0
                    };

                    // Basic adds nothing, PolicyAction fills the four action counts, and
                    // PolicyType fills the three type counts. Any other value leaves those fields
                    // unset and throws nothing.
                    switch (blockedInfoType)
                    {
                        case BlockedInfoType.Basic:
                            break;
                        case BlockedInfoType.PolicyAction:
                            filteredData.Blocked = s.Blocked.Action.Entity.BlockedRequestsCount;
                            filteredData.Limited = s.Blocked.Action.Entity.LimitedRequestsCount;
                            filteredData.Warned = s.Blocked.Action.Entity.WarnedRequestsCount;
                            filteredData.WarnedAndContinued = s.Blocked.Action.Entity.WarnedAndContinueRequestsCount;
                            break;
                        case BlockedInfoType.PolicyType:
                            filteredData.Security = s.Blocked.PolicyType.Entity.SecurityCount;
                            filteredData.Filter = s.Blocked.PolicyType.Entity.FilteredCount;
                            filteredData.Download = s.Blocked.PolicyType.Entity.DownloadCount;
                            break;
                    }

                    return filteredData;
                });
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        /// <summary>
        /// Breakdown for policy, policy-type and policy-action views. It adds policy and user
        /// counts, each with its share of the totals computed below.
        /// </summary>
        private IEnumerable<FilteredActivityStatistic> GetFilteredActivityStatisticsForPolicies(Filter filter,
            BlockedInfoType blockedInfoType)
        {
            var dal = new DataLayerServiceClient();
            try
            {
                dal.Open();

                // Sorting uses ToPoliciesSortColumn, whereas the other breakdowns use
                // ToSortColumn.
                var entitiesData = dal.GetEntitiesStatistics(filter.Type.ToEntityType(), blockedInfoType.ToStatisticInfo(),
                    new DataFilter().FromFilter(filter, ActionType.AllBlocked), 
                    filter.PageInfo.ToDalPageInfo(),
                    new SortInfo()
                    {
                        SortColumn = filter.SortColumn.ToPoliciesSortColumn(),
                        SortDirection = filter.SortOrder.ToSortOrder()
                    });

                // Three totals under the same AllBlocked filter serve as percentage bases: the hit
                // count for Breached, the policy count for Policies and the user count for Users.
                // Example: 4 of 16 users gives a UsersPercentage of 25.0, and a zero total gives
                // 0.0.
                var breachedCount = dal.GetHitsCount(new DataFilter().FromFilter(filter, ActionType.AllBlocked));
                var policiesCount = dal.GetCount(EntityType.Policy, new DataFilter().FromFilter(filter, ActionType.AllBlocked));
                var usersCount = dal.GetCount(EntityType.User, new DataFilter().FromFilter(filter, ActionType.AllBlocked));

                dal.Close();

                if (entitiesData.IsNullOrEmpty())
                {
                    return Enumerable.Empty<FilteredActivityStatistic>();
                }

                return entitiesData.Select(s =>
                {
                    var filteredData = new FilteredActivityStatistic()
                    {
                        Id = s.Data.Id,
                        Name = s.Data.Name,
                        Breached = s.Blocked.HitsCount,
                        BreachedPercentage = breachedCount > 0 ? s.Blocked.HitsCount * 100.0 / breachedCount : 0.0
                    };

                    // Basic reads a single policy's type, action and user count, while
                    // PolicyAction and PolicyType read aggregated policy and user counts for the
                    // action or type. Any other value throws ArgumentOutOfRangeException while the
                    // caller enumerates, after this method has returned, so the catch above does
                    // not see it.
                    switch (blockedInfoType)
                    {
                        case BlockedInfoType.Basic:
                            filteredData.Type = s.Blocked.Policy.PolicyType.ToPolicyType();
                            filteredData.Users = s.Blocked.Policy.UsersCount;
                            filteredData.UsersPercentage = usersCount > 0 ? s.Blocked.Policy.UsersCount * 100.0 / usersCount : 0.0;
                            filteredData.Action = s.Blocked.Policy.Action.ToActionType();
                            break;
                        case BlockedInfoType.PolicyAction:
                            filteredData.Policies = s.Blocked.Action.Policy.PoliciesCount;
                            filteredData.PoliciesPercentage = policiesCount > 0 ? s.Blocked.Action.Policy.PoliciesCount * 100.0 / policiesCount : 0.0;
                            filteredData.Users = s.Blocked.Action.Policy.UsersCount;
                            filteredData.UsersPercentage = usersCount > 0 ? s.Blocked.Action.Policy.UsersCount * 100.0 / usersCount : 0.0;
                            break;
                        case BlockedInfoType.PolicyType:
                            filteredData.Policies = s.Blocked.PolicyType.Policy.PoliciesCount;
                            filteredData.PoliciesPercentage = policiesCount > 0 ? s.Blocked.PolicyType.Policy.PoliciesCount * 100.0 / policiesCount : 0.0;
                            filteredData.Users = s.Blocked.PolicyType.Policy.UsersCount;
                            filteredData.UsersPercentage = usersCount > 0 ? s.Blocked.PolicyType.Policy.UsersCount * 100.0 / usersCount : 0.0;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return filteredData;
                });
            }
            catch (Exception)
            {
                dal.Abort();
                throw;
            }
        }

        #endregion
    }
}
