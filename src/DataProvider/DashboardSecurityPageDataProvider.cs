/*
 * Gathers the figures shown on the security report from the data layer service: a blocked-hit
 * count, the summary nuggets with their three chart series, total hits, and paged per-entity or
 * per-virus statistics. Each public method creates its own DataLayerServiceClient, opens it, makes
 * one or more calls, and closes it before returning. On any exception it aborts the client and
 * rethrows. Every query starts from the user's Filter through FromFilter and is narrowed to
 * ActionType.AllBlocked, so only blocked traffic is counted. Charts and averages are shaped by the
 * base-class helpers GetChartData and CalculateAverage.
 */
namespace LANDETRO.WebMonitor.UI.Services.DataProvider
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Attributes;
    using Common.Extensions;
    using Converters;
    using Dal;
    using Extensions;
    using Models;
    using ActionType = Dal.ActionType;
    using PolicyType = Dal.PolicyType;
    using BasicPolicyType = Dal.BasicPolicyType;
    using StatisticInfo = Dal.StatisticInfo;

    /// <summary>
    /// Provides methods for the retrieval of data that display on the Security page in Reports.
    /// </summary>
    public class DashboardSecurityPageDataProvider : DataProviderBase
    {
        /// <summary>
        /// Gets the count of security hits for the given filter.
        /// </summary>
        /// <param name="filter">The user defined filter.</param>
        /// <returns>The count of security hits.</returns>
        [ProfileAttribute]
        public virtual int GetCount(Filter filter)
        {
            // A new client per call means no channel is shared between methods. Close is only
            // reached on the success path, and the catch uses Abort so a failed channel is torn
            // down without a graceful close.
            DataLayerServiceClient client = new DataLayerServiceClient();
            try
            {
                int count = 0;
                // With clones the filter and sets Include.Action to AllBlocked, which replaces any
                // action the user picked through PolicyActionId.
                DataFilter dataFilter =
                    new DataFilter().FromFilter(filter)
                        .With(ActionType.AllBlocked);

                // This is set after With, so it overrides any PolicyTypeId from the filter and
                // restricts the count to security policies. Include is never null here because
                // FromFilter always creates it.
                dataFilter.Include.PolicyType = PolicyType.Security;
                client.Open();

                // An event-log filter counts individual hits; every other filter type counts
                // distinct entities of the type mapped by ToEntityType.
                if (filter.Type == FilterType.EventLog)
                {
                    count = client.GetHitsCount(dataFilter);
                }
                else
                {
                    count = client.GetCount(filter.Type.ToEntityType(), dataFilter);
                }

                client.Close();
                return count;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the data about security hits.
        /// </summary>
        /// <param name="filter">The user defined filter.</param>
        /// <returns>Security data.</returns>
        [ProfileAttribute]
        public virtual SecurityNuggets GetSecurityNuggets(Filter filter)
        {
            DataLayerServiceClient client = new DataLayerServiceClient();
            try
            {
                var securityNuggets = new SecurityNuggets();
                // No policy type is set on this filter; instead, each count below passes its own
                // BasicPolicyType. The same unmodified dataFilter is reused for all four calls on
                // one open client.
                DataFilter dataFilter =
                    new DataFilter().FromFilter(filter)
                        .With(ActionType.AllBlocked);

                client.Open();

                int infectedFilesHits =
                                        client.CalculateSecurityCount(BasicPolicyType.ScanEngines, dataFilter);
                int maliciousSitesHits =
                    client.CalculateSecurityCount(BasicPolicyType.ThreatTrack, dataFilter);
                int phishingSitesHits =
                    client.CalculateSecurityCount(
                        BasicPolicyType.Antiphishing,
                        dataFilter);
                string topVirus =
                    client.GetTopEntity(EntityType.Virus, dataFilter).Entity.Name;

                // The instance built here replaces the empty one created above, so the chart
                // properties are assigned to this result.
                securityNuggets = ComputeSecurityNuggets(filter, maliciousSitesHits, phishingSitesHits, infectedFilesHits, topVirus);

                // Charts are skipped when an hourly scale spans more than one day or a daily scale
                // spans more than 365 days. For example, a 3-day range at Hour gives empty charts,
                // while a 30-day range at Day fetches them. Other scales always fetch.
                if (!(filter.DateRange.TimeSpan.TotalDays > 1
                    && filter.TimeScale == TimeScale.Hour) &&
                    !(filter.DateRange.TimeSpan.TotalDays > 365
                    && TimeScale.Day == filter.TimeScale))
                {
                    // Each series call builds a fresh DataFilter with the same content as
                    // dataFilter rather than reusing it. ScanEngines, ThreatTrack and Antiphishing
                    // feed the infected, malicious and phishing charts respectively.
                    List<global::LANDETRO.WebMonitor.UI.Services.Dal.ChartData> infectedFilesChartData =
                        client.GetSecurityChartData(
                            new DataFilter().FromFilter(filter).With(ActionType.AllBlocked),
                            BasicPolicyType.ScanEngines,
                            filter.TimeScale.ToTimeScaleType());
                    List<global::LANDETRO.WebMonitor.UI.Services.Dal.ChartData> maliciousSitesChartData =
                        client.GetSecurityChartData(
                        new DataFilter().FromFilter(filter).With(ActionType.AllBlocked),
                        BasicPolicyType.ThreatTrack,
                        filter.TimeScale.ToTimeScaleType());
                    List<global::LANDETRO.WebMonitor.UI.Services.Dal.ChartData> phishingSitesChartData =
                        client.GetSecurityChartData(
                        new DataFilter().FromFilter(filter).With(ActionType.AllBlocked),
                        BasicPolicyType.Antiphishing,
                        filter.TimeScale.ToTimeScaleType());

                    // GetChartData from the base class fits each raw series to the filter's date
                    // range and time scale.
                    securityNuggets.InfectedFilesChartData = this.GetChartData(infectedFilesChartData, filter.DateRange, filter.TimeScale);
                    securityNuggets.MaliciosSitesChartData = this.GetChartData(maliciousSitesChartData, filter.DateRange, filter.TimeScale);
                    securityNuggets.PhishingSitesChartData = this.GetChartData(phishingSitesChartData, filter.DateRange, filter.TimeScale);
                }
                else
                {
                    // A single empty list instance backs all three properties, so adding items to
                    // one of them would show in all three.
                    var chartData = new List<Models.ChartData>();
                    securityNuggets.InfectedFilesChartData = chartData;
                    securityNuggets.MaliciosSitesChartData = chartData;
                    securityNuggets.PhishingSitesChartData = chartData;
                }

                client.Close();
                return securityNuggets;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the statistics for the given filter.
        /// </summary>
        /// <param name="filter">The user defined filter.</param>
        /// <returns>The collection of security statistics.</returns>
        [ProfileAttribute]
        public virtual IEnumerable<SecurityStatistic> GetSecurityStatistics(Filter filter)
        {
            // Viruses have their own statistics call with a different result shape; every other
            // filter type goes through the entity statistics call.
            if (filter.Type == FilterType.Viruses)
            {
                return this.GetSecurityStatisticsForViruses(filter);
            }
            else
            {
                return this.GetSecurityStatisticsForEntities(filter);
            }
        }

        /// <summary>
        /// Gets the total security hits for the given filter.
        /// </summary>
        /// <param name="filter">The user defined filter.</param>
        /// <returns>The total security hits.</returns>
        [ProfileAttribute]
        public virtual long GetTotalSecurityHits(Filter filter)
        {
            DataLayerServiceClient client = new DataLayerServiceClient();
            try
            {
                var dataFilter =
                    new DataFilter().FromFilter(filter)
                    .With(ActionType.AllBlocked);

                // The accumulator is a long although each count is an int, so summing three large
                // counts does not overflow an int.
                long securityHits = 0;
                client.Open();

                securityHits += client.CalculateSecurityCount(BasicPolicyType.ScanEngines, dataFilter);

                // For a viruses filter only the scan-engine count is added. For example, counts of
                // 10, 4 and 1 give 15 for other filter types but 10 for viruses.
                if (filter.Type != FilterType.Viruses)
                {
                    securityHits += client.CalculateSecurityCount(BasicPolicyType.ThreatTrack, dataFilter);
                    securityHits += client.CalculateSecurityCount(BasicPolicyType.Antiphishing, dataFilter);
                }

                client.Close();
                return securityHits;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the security statistics by entities.
        /// </summary>
        /// <param name="filter">The user defined filter.</param>
        /// <returns>The collection of security statistics.</returns>
        private IEnumerable<SecurityStatistic> GetSecurityStatisticsForEntities(Filter filter)
        {
            DataLayerServiceClient client = new DataLayerServiceClient();
            try
            {
                // Here AllBlocked is passed as the default action, so it applies only when
                // filter.PolicyActionId is 0; a user-selected action wins. This differs from With,
                // which always overrides the action.
                var dataFilter = new DataFilter()
                    .FromFilter(filter, ActionType.AllBlocked);

                client.Open();
                var statistics =
                    client.GetEntitiesStatistics(
                        filter.Type.ToEntityType(),
                        StatisticInfo.Security,
                        dataFilter,
                        filter.PageInfo.ToDalPageInfo(),
                        new SortInfo { SortColumn = filter.SortColumn.ToSortColumn(), SortDirection = filter.SortOrder.ToSortOrder() });
                // The client is closed before projecting the results. Select is deferred, so the
                // mapping below runs when the caller enumerates the sequence, outside this try
                // block.
                client.Close();

                // A null or empty result becomes an empty sequence, so callers never receive null.
                if (statistics.IsNullOrEmpty())
                {
                    return Enumerable.Empty<SecurityStatistic>();
                }
                else
                {
                    return statistics.Select(s => 
                        {
                            SecurityStatistic securityStatistic = new SecurityStatistic
                            {
                                Id = s.Data.Id,
                                Name = s.Data.Name
                            };
                            // Policies take their hit and user counts from Security.Policy. Other
                            // entity types take their blocked, infected, malicious and phishing
                            // counts from Security.Entity. Fields a branch does not set keep their
                            // default values.
                            if (filter.Type == FilterType.Policies)
                            {
                                securityStatistic.Breached = s.Security.Policy.HitsCount;
                                securityStatistic.Users = s.Security.Policy.UsersCount;
                            }
                            else
                            {
                                securityStatistic.Breached = s.Security.Entity.BlockedSecurityCount;
                                securityStatistic.Infected = s.Security.Entity.InfectedCount;
                                securityStatistic.Malicious = s.Security.Entity.MaliciousCount;
                                securityStatistic.Phishing = s.Security.Entity.PhishingCount;
                            }
                            return securityStatistic; 
                        });
                }
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the security statistics by viruses.
        /// </summary>
        /// <param name="filter">The user defined filter.</param>
        /// <returns>The collection of security statistics.</returns>
        private IEnumerable<SecurityStatistic> GetSecurityStatisticsForViruses(Filter filter)
        {
            DataLayerServiceClient client = new DataLayerServiceClient();
            try
            {
                // As with the entity statistics, AllBlocked is only the fallback action when the
                // filter selects none.
                var dataFilter = new DataFilter()
                    .FromFilter(filter, ActionType.AllBlocked);

                client.Open();
                var virusStatistics = client.GetVirusStatistics(
                        dataFilter,
                        filter.PageInfo.ToDalPageInfo(),
                        new SortInfo { SortColumn = filter.SortColumn.ToSortColumn(), SortDirection = filter.SortOrder.ToSortOrder() });
                client.Close();

                if (virusStatistics.IsNullOrEmpty())
                {
                    return Enumerable.Empty<SecurityStatistic>();
                }
                else
                {
                    // Virus rows map HitsCount to Breached and UserCount to Users; the Infected,
                    // Malicious and Phishing fields keep their defaults. The projection is
                    // deferred until enumeration.
                    return virusStatistics.Select(s => new SecurityStatistic
                    {
                        Id = s.ID,
                        Name = s.Name,
                        Breached = s.HitsCount,
                        Users = s.UserCount
                    });
                }
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Computes the security related nuggets using the hits count.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="maliciosSites">The total number of malicios sites blocked.</param>
        /// <param name="phishingSites">The total number of phishing sites blocked.</param>
        /// <param name="infectedFiles">The total number of infected files blocked.</param>
        /// <param name="topVirus">The most encountered virus.</param>
        /// <returns>A data structure containing the security related nuggets.</returns>
        private SecurityNuggets ComputeSecurityNuggets(
            Filter filter,
            int maliciosSites,
            int phishingSites,
            int infectedFiles,
            string topVirus)
        {
            // Each average comes from the base CalculateAverage using the raw count and the
            // filter. TopVirus is passed through unchanged. Chart properties are left for the
            // caller to fill.
            return new SecurityNuggets
            {
                MaliciosSites = maliciosSites,
                MaliciosSitesAverage = CalculateAverage(maliciosSites, filter),
                PhishingSites = phishingSites,
                PhishingSitesAverage = CalculateAverage(phishingSites, filter),
                InfectedFiles = infectedFiles,
                InfectedFilesAverage = CalculateAverage(infectedFiles, filter),
                TopVirus = topVirus,
            };
        }
    }
}
