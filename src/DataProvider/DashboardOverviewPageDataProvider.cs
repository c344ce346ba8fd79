/*
 * Builds the dashboard overview data: per-entity statistics, usage-trend chart series, the latest
 * alerts and small summary "nugget" counts, mapped from data layer service results into UI model
 * objects. Each public method creates its own service client, opens it, makes one or more calls,
 * closes it and then shapes the result; on any exception it aborts the client and rethrows. The
 * statistic methods fetch one page of entity rows plus a count and a total from the same filter,
 * then derive percentages and in two cases append an "Average" row. Usage trends fetch two chart
 * series and pair them by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Common.Attributes;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Dal;
using LANDETRO.WebMonitor.UI.Services.Extensions;
using LANDETRO.WebMonitor.UI.Services.Models;
using LANDETRO.WebMonitor.UI.Services.Quarantine;
using ChartData = LANDETRO.WebMonitor.UI.Services.Models.ChartData;
using DateRange = LANDETRO.WebMonitor.UI.Services.Models.DateRange;
using ActionType = LANDETRO.WebMonitor.UI.Services.Dal.ActionType;
using BasicPolicyType = LANDETRO.WebMonitor.UI.Services.Dal.BasicPolicyType;
using SortColumns = LANDETRO.WebMonitor.UI.Services.Dal.SortColumns;
using SortOrder = LANDETRO.WebMonitor.UI.Services.Dal.SortOrder;
using SortInfo = LANDETRO.WebMonitor.UI.Services.Dal.SortInfo;

namespace LANDETRO.WebMonitor.UI.Services.DataProvider
{
    /// <summary>
    /// Class defines simple data provider.
    /// </summary>
    public class DashboardOverviewPageDataProvider : DataProviderBase
    {
        #region Get statistics

        #region By Bandwidth
        /// <summary>
        /// <para>Method retrieves entities statistics. Statistics are grouped by <see cref="BandwidthStatistic"/>.
        /// By default the statistics are sorted by <see cref="BandwidthStatistic.Bandwidth"/> descending.</para>
        /// <para>Result contains statistics for all entities of <see cref="Filter.Type"/> and all the average value.</para>
        /// </summary>
        /// <param name="filter">Filter for statistics.</param>
        [Profile]
        public virtual IEnumerable<BandwidthStatistic> GetEntitiesStatisticsByBandwidth(Filter filter)
        {
            // The client is created outside the try block so that the catch block can still reach
            // it to call Abort.
            DataLayerServiceClient client = new DataLayerServiceClient();

            try
            {
                client.Open();
                // Fetches one page of entities, sorted by bandwidth descending. The data filter is
                // built inline from the date range only, with action All, instead of through
                // FromFilter. The other calls in this method repeat the same inline filter so that
                // the count and the total describe the same set of rows.
                var data = client.GetEntitiesStatistics(filter.Type.ToEntityType(),                   
                    Dal.StatisticInfo.Bandwidth, new DataFilter
                                                 {
                                                     DateRange = filter.DateRange.ToDalDateRange(),
                                                     Include = new BasicDataFilter
                                                                   {
                                                                       Action = ActionType.All
                                                                   }
                                                 }, filter.PageInfo.ToDalPageInfo(), new SortInfo
                                                                                                         {
                                                                                                             SortColumn = SortColumns.Bandwidth,
                                                                                                             SortDirection = SortOrder.SortDescending
                                                                                                         });

                // Counts every matching entity in the date range, not just the current page. This
                // count is the divisor for the Average row.
                var recordsCount =client.GetCount(filter.Type.ToEntityType(),
                                     new DataFilter
                                     {
                                         DateRange = filter.DateRange.ToDalDateRange(),
                                         Include = new BasicDataFilter
                                         {
                                             Action = ActionType.All
                                         }
                                     });
                // Sums bandwidth over the same filter. The sum is the denominator for each row's
                // percentage and the numerator for the average.
                var totalBandwidth = client.CalculateSum(Metric.Bandwidth, new DataFilter
                                                                               {
                                                                                   DateRange = filter.DateRange.ToDalDateRange(),
                                                                                   Include = new BasicDataFilter
                                                                                                 {
                                                                                                     Action = ActionType.All
                                                                                                 }
                                                                               });
                // The client can be closed before the results are shaped. The deferred projection
                // below reads only the returned data and the captured totals, never the client.
                client.Close();

                // An empty page returns an empty sequence, so no Average row is added in that
                // case.
                if (data.IsNullOrEmpty()) return Enumerable.Empty<BandwidthStatistic>();

                var toReturn =
                    (data ?? Enumerable.Empty<EntityData>()).Select(
                        s =>
                        {
                            // A row's bandwidth is bytes downloaded plus bytes uploaded. For
                            // example, 200 down and 100 up gives 300.
                            var bandwidth = s.Bandwidth.BytesDownloaded + s.Bandwidth.BytesUploaded;
                            // BandwidthPercent is the row's share of the overall sum. For example,
                            // 300 of a 1200 total gives 25.0. A zero or negative total gives 0
                            // rather than dividing.
                            return new BandwidthStatistic
                            {
                                Id = s.Data.Id,
                                Bandwidth = bandwidth,
                                Name = s.Data.Name,
                                BandwidthPercent = totalBandwidth > 0 ? (bandwidth * 100.0) / totalBandwidth : 0
                            };
                        });
                // The average is the overall total divided by the number of entities. For example,
                // 1200 over 4 entities gives 300. With no entities it is 0. The Average row is
                // appended last with Id -1 and no percentage set.
                var avg = recordsCount > 0 ? totalBandwidth / recordsCount : 0;
                 // Add average value
                return toReturn.AddOne(new BandwidthStatistic
                                            {
                                                Id = -1,
                                                Bandwidth = avg,
                                                Name = "Average"
                                            });
            }
            catch (Exception)
            {

                // On failure the client is aborted rather than closed, and the bare throw rethrows
                // the original exception with its stack trace.
                client.Abort();
                throw;
            }
            
        }
        #endregion // end of By Bandwidth

        #region By Activity

        /// <summary>
        /// <para>Method retrieves statistics. Statistics are grouped by <see cref="ActivityStatistic"/>.
        /// By default the statistics are sorted by <see cref="ActivityStatistic.RequestCount"/> descending.</para>
        /// </summary>        
        /// <param name="filter">Filter for statistics.</param>
        [Profile]
        public virtual IEnumerable<ActivityStatistic> GetEntitiesStatisticsByActivity(Filter filter)
        {
            // Created outside the try block so the catch block can abort it.
            DataLayerServiceClient client = new DataLayerServiceClient();

            try
            {
                client.Open();
                // Fetches one page of entities through the full filter conversion, sorted by hit
                // count descending.
                var data = client.GetEntitiesStatistics(filter.Type.ToEntityType(), Dal.StatisticInfo.Activity,
                                                  new DataFilter().FromFilter(filter),
                                                  filter.PageInfo.ToDalPageInfo(),
                                                  new SortInfo
                                                      {
                                                          SortColumn = SortColumns.HitsCount,
                                                          SortDirection = SortOrder.SortDescending
                                                      });

                var recordsCount = client.GetCount(filter.Type.ToEntityType(),
                  new DataFilter().FromFilter(filter));
                var hitsCount = client.GetHitsCount(new DataFilter().FromFilter(filter));
                client.Close();

                // An empty page yields an empty result. This method never adds an Average row.
                if (data.IsNullOrEmpty()) return Enumerable.Empty<ActivityStatistic>();


                // Maps each row's surf time in minutes and its hit count. No percentage is
                // computed here.
                return
                    (data ?? Enumerable.Empty<EntityData>()).Select(
                        s => new ActivityStatistic 
                        {
                            Id = s.Data.Id,
                            Name = s.Data.Name,
                            SurfTime = s.Activity.SurfTimeMinutes,
                            RequestCount = s.Activity.HitsCount,
                        });
            }
            catch (Exception)
            {

                client.Abort();
                throw;
            }
            
        }

        #endregion // end of By Activity

        #region By Blocked

        /// <summary>
        /// <para>Method retrieves statistics. Statistics are grouped by <see cref="ActivityStatistic"/>.
        /// By default the statistics are sorted by <see cref="ActivityStatistic.RequestCount"/> descending.</para>
        /// <para>Result contains statistics for all entities of <see cref="Filter.Type"/> and all the average value.</para>
        /// </summary>
        /// <param name="filter">Filter for statistics.</param>
        /// <param name="average">Indicats whetere average information should be returned.</param>
        [Profile]
        public virtual IEnumerable<ActivityStatistic> GetEntitiesStatisticsByBlocked(Filter filter, bool average = true)
        {
            // Created outside the try block so the catch block can abort it.
            DataLayerServiceClient client = new DataLayerServiceClient();

            try
            {
                client.Open();
                // Fetches one page of entities through FromFilter, restricted to blocked actions,
                // sorted by blocked hit count descending.
                var data = client.GetEntitiesStatistics(filter.Type.ToEntityType(),
                    Dal.StatisticInfo.BlockedPolicy, new DataFilter().FromFilter(filter, ActionType.AllBlocked),
                    filter.PageInfo.ToDalPageInfo(),
                    new SortInfo
                        {
                            SortColumn = SortColumns.BlockedHitsCount,
                            SortDirection = SortOrder.SortDescending
                        });

                // The same blocked-only filter is rebuilt for the count and the hit total, so both
                // match the rows above. The count covers all matching entities, not just the page.
                var recordsCount = client.GetCount(filter.Type.ToEntityType(), new DataFilter().FromFilter(filter, ActionType.AllBlocked));

                // Total blocked hits across all matching entities. It is divided by the entity
                // count to give the average.
                var hitsCount = client.GetHitsCount(new DataFilter().FromFilter(filter, ActionType.AllBlocked));
                client.Close();

                // For example, 90 blocked hits over 3 entities gives an average of 30. With no
                // entities the average is 0.
                var avgRequestCount = recordsCount > 0
                                                     ? hitsCount / recordsCount
                                                     : 0;
                // The average is computed first, but an empty page still returns an empty
                // sequence, without the Average row even when average is true.
                if (data.IsNullOrEmpty()) return Enumerable.Empty<ActivityStatistic>();


                // RequestCountPercentage compares the row with the average, not with the total.
                // For example, 45 blocked hits against an average of 30 gives 150.0, so values
                // above 100 are expected. A zero average gives 0.
                var toReturn =
                    (data ?? Enumerable.Empty<EntityData>()).Select(
                        s => new ActivityStatistic
                        {
                            Id = s.Data.Id,
                            Name = s.Data.Name,
                            RequestCount = s.Blocked.HitsCount,
                            RequestCountPercentage = avgRequestCount > 0 ? (s.Blocked.HitsCount*100.0)/avgRequestCount : 0
                        });
                 // Add average value
                if (average)
                {
                    // Only when average is true (the default) is the Average row appended at the
                    // end, with Id -1 and the average blocked hit count.
                    toReturn = toReturn.AddOne(new ActivityStatistic
                                                   {
                                                       Id = -1,
                                                       Name = "Average",
                                                       RequestCount = avgRequestCount
                                                   });
                }

                // The sequence is deferred and is evaluated only when the caller enumerates it.
                return toReturn;
            }
            catch (Exception)
            {

                client.Abort();
                throw;
            }
            
        }
        #endregion // end of By Blocked

        #region Usage Trends
        
        /// <summary>
        /// <para>Method retrieves data for building usage trends chart.</para>
        /// </summary>
        /// <param name="filter">Filter for data.</param>
        [Profile]
        public virtual IEnumerable<Tuple<ChartData, ChartData>> GetUsageTrends(Filter filter)
        {
            // Created outside the try block so the catch block can abort it.
            var client = new DataLayerServiceClient();

            try
            {
                // Both series start empty. If filter.Info matches no case below, Zip pairs nothing
                // and the result is an empty sequence.
                var firstSeries = Enumerable.Empty<ChartData>();
                var secondSeries = Enumerable.Empty<ChartData>();
                // Points are per day unless the range is longer than 60 days. For example, a
                // 61-day range switches to months, while exactly 60 days stays daily.
                var timeScale = TimeScale.Day;
                if (filter.DateRange.TimeSpan.TotalDays > 60)
                {
                    timeScale = TimeScale.Month;
                }

                client.Open();

                switch (filter.Info)
                {
                    case Models.StatisticInfo.Activity:
                        // Activity trends pair all hits, taken from the full filter, with blocked
                        // hits, taken from the same filter restricted to blocked actions.
                        var hitsChartData = client.GetChartData(Metric.Hits,
                                                       new DataFilter().FromFilter(filter),
                                                       timeScale.ToTimeScaleType());

                        var blockedHitsChartData = client.GetChartData(Metric.BlockedHits,
                                                       new DataFilter().FromFilter(filter, ActionType.AllBlocked),
                                                       timeScale.ToTimeScaleType()) ??
                                          Enumerable.Empty<Dal.ChartData>();


                        // Both raw series go through GetChartData with the same date range and
                        // time scale, so their items stay aligned for the positional Zip below.
                        firstSeries = GetChartData(hitsChartData, filter.DateRange, timeScale);
                        secondSeries = GetChartData(blockedHitsChartData, filter.DateRange, timeScale);
                        break;
                    case Models.StatisticInfo.Bandwidth:
                        // Bandwidth trends pair download with upload, both taken from the full
                        // filter.
                        var downloadChartData = client.GetChartData(Metric.Download,
                                               new DataFilter().FromFilter(filter),
                                               timeScale.ToTimeScaleType());

                        var uploadChartData = client.GetChartData(Metric.Upload,
                                                       new DataFilter().FromFilter(filter),
                                                       timeScale.ToTimeScaleType()) ??
                                          Enumerable.Empty<Dal.ChartData>();

                        firstSeries = GetChartData(downloadChartData, filter.DateRange, timeScale);
                        secondSeries = GetChartData(uploadChartData, filter.DateRange, timeScale);
                        break;
                    case Models.StatisticInfo.Searches:
                        // The search chart uses only the date range. Its include and exclude
                        // filters are empty and its name filter is an empty string.
                        var searchChartData = client.GetSearchChartData(new SearchDataFilter
                                                                  {
                                                                      DateRange = filter.DateRange.ToDalDateRange(),                            
                                                                      Include = new BasicSearchDataFilter(){},
                                                                      Exclude = new BasicSearchDataFilter(){},
                                                                      NameFilter = String.Empty
                                                                  }
                            , timeScale.ToTimeScaleType()) ?? Enumerable.Empty<Dal.ChartData>();

                        firstSeries = GetChartData(searchChartData, filter.DateRange, timeScale);
                        // Searches have only one metric. The second series is built from an empty
                        // input through the same helper with the same range and scale.
                        secondSeries = GetChartData(Enumerable.Empty<Dal.ChartData>(), filter.DateRange, timeScale);
                        break;
                }

                client.Close();

                // Zip pairs items by position and stops at the shorter series. Items in the longer
                // series beyond that point are dropped, so the two series must have matching
                // lengths.
                return firstSeries.Zip(secondSeries, (s1, s2) => Tuple.Create(s1, s2));
            }
            catch (Exception)
            {
                
                client.Abort();
                throw;
            }
        }

       
        #endregion // end of Usage Trends

        #region Latest alerts

        /// <summary>
        /// Method retrieves alerts.
        /// </summary>
        /// <param name="dateRange">Date range.</param>
        [Profile]
        public virtual IEnumerable<AlertLog> GetAlerts(DateRange dateRange)
        {
            // Created outside the try block so the catch block can abort it.
            var client = new DataLayerServiceClient();

            try
            {
                client.Open();
                // Requests only the first 100 alerts, starting at record 0.
                var data = client.GetAlerts(dateRange.ToDalDateRange(), new Dal.PageInfo {StartRecord = 0, RecordCount = 100 });

                client.Close();

                // Take(100) caps the result at 100 even if the service returns more than the page
                // size asked for.
                return (data ?? Enumerable.Empty<AlertLogData>()).Take(100).Select(
                        a => new AlertLog
                                 {
                                    Name = a.Name,
                                    User = a.User,
                                    Time = a.TriggerDate,
                                    Message = a.NotificationMessage, 
                                    IsSecurity =  a.AlertType == ActionAlertType.SecurityAlertSettings,
                                    IsMonitoring = a.AlertType == ActionAlertType.AccessedCategoriesAlertSettings
                                        || a.AlertType == ActionAlertType.BlockedCategoriesAlertSettings
                                        || a.AlertType == ActionAlertType.WarnedAndProceededAnywayAlertSettings
                                 });
            }
            catch (Exception)
            {
                
                client.Abort();
                throw;
            }
        }

        #endregion // end of Latest alerts
        #endregion // end of Get statistics

        #region Overview Nuggets

        #region Monitor Nuggets
        /// <summary>
        /// Method retrieves all required monitor nuggets.
        /// </summary>
        /// <param name="filter">Filter for data.</param>
        [Profile]
        public virtual OverviewMonitorNuggets GetOverviewMonitorNuggets(Filter filter)
        {
            // Created outside the try block so the catch block can abort it.
            var client = new DataLayerServiceClient();

            try
            {

                var toReturn = new OverviewMonitorNuggets();

                // One converted filter is shared by all three calls, so the nuggets describe the
                // same data set.
                var dataFilter = new DataFilter().FromFilter(filter);

                client.Open();
                // Monitored web requests is the summed hit metric. Visited websites and monitored
                // users are entity counts of the site and user types.
                toReturn.WebrequestsMonitored = client.CalculateSum(Metric.Hits, dataFilter);
                toReturn.WebsitesVisited = client.GetCount(EntityType.Site, dataFilter);
                toReturn.UsersMonitored = client.GetCount(EntityType.User, dataFilter);
                client.Close();

                return toReturn;
            }
            catch (Exception)
            {
                
                client.Abort();
                throw;
            }
        }
        #endregion // end of Monitor Nuggets

        #region Security Nuggets
        /// <summary>
        /// Method retrieves all required security nuggets.
        /// </summary>
        /// <param name="filter">Filter for data.</param>
        [Profile]
        public virtual OverviewSecurityNuggets GetOverviewSecurityNuggets(Filter filter)
        {
            // Created outside the try block so the catch block can abort it.
            var client = new DataLayerServiceClient();

            try
            {

                var toReturn = new OverviewSecurityNuggets();

                // One converted filter is shared by all three security counts.
                var dataFilter = new DataFilter().FromFilter(filter);

                client.Open();
                // Each nugget is the security count for one policy type: ThreatTrack for malicious
                // sites, Antiphishing for phishing sites and ScanEngines for infected files.
                toReturn.MaliciousWebsitesBlocked = client.CalculateSecurityCount(BasicPolicyType.ThreatTrack, dataFilter);
                toReturn.PhishingWebsitesBlocked = client.CalculateSecurityCount(BasicPolicyType.Antiphishing, dataFilter);
                toReturn.InfectedFilesDetected = client.CalculateSecurityCount(BasicPolicyType.ScanEngines, dataFilter);
                client.Close();

                return toReturn;
            }
            catch (Exception)
            {
                
                client.Abort();
                throw;
            }
        }
        #endregion // end of Security Nuggets

        #region Filter Nuggets

        /// <summary>
        /// Method retrieves all required filter nuggets.
        /// </summary>
        /// <param name="filter">Filter for data.</param>
        [Profile]
        public virtual OverviewFilterNuggets GetOverviewFilterNuggets(Filter filter)
        {
            // Both clients are created before the try block so the catch block can abort either
            // one.
            var client = new DataLayerServiceClient();
            var quarantineClient = new QuarantineServiceClient();
            try
            {

                var toReturn = new OverviewFilterNuggets();

                // The filter starts restricted to blocked actions for the block count.
                var dataFilter = new DataFilter().FromFilter(filter, ActionType.AllBlocked);

                client.Open();

                toReturn.BlocksCount = client.GetHitsCount(dataFilter);
                // The same filter object is changed in place to Warned after the block count is
                // taken. Swapping these two calls would count warnings as blocks.
                dataFilter.Include.Action = ActionType.Warned;
                toReturn.WarningsCount = client.GetHitsCount(dataFilter);
                client.Close();

                // The quarantine service is opened only after the data layer client is closed. It
                // is given the raw start and end dates of the range.
                quarantineClient.Open();
                toReturn.QuarantinedCount = quarantineClient.GetQuarantineItemsCount(new ColumnFilter { DateRange = new Quarantine.DateRange { Start = filter.DateRange.StartDate, End = filter.DateRange.EndDate}});
                quarantineClient.Close();

                return toReturn;
            }
            catch (Exception)
            {
                
                // Both clients are aborted whichever call failed, and then the original exception
                // is rethrown.
                client.Abort();
                quarantineClient.Abort();
                throw;
            }
        }
        #endregion // end of Filter Nuggets
        #endregion // end of Overview Nuggets
        
    }
}
