/*
 * Serves a bandwidth dashboard page. Each public method turns the page's Filter and a
 * BandwidthType into a DataFilter, opens its own DataLayerServiceClient, runs its queries, closes
 * the client, and shapes the results into view models. Row counts, summary nuggets with charts,
 * and per-entity statistics are independent calls that share no state. On any exception the client
 * is aborted rather than closed, and the exception is rethrown. ComputeBandwidthNuggets turns the
 * sums gathered by GetBandwidthNuggets into totals, averages and 30-day projections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using LANDETRO.WebMonitor.UI.Common.Attributes;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Dal;
using LANDETRO.WebMonitor.UI.Services.Extensions;
using LANDETRO.WebMonitor.UI.Services.Models;
using ActionType = LANDETRO.WebMonitor.UI.Services.Dal.ActionType;
using StatisticInfo = LANDETRO.WebMonitor.UI.Services.Dal.StatisticInfo;
using ChartData = LANDETRO.WebMonitor.UI.Services.Dal.ChartData;
using DateRange = LANDETRO.WebMonitor.UI.Services.Models.DateRange;

namespace LANDETRO.WebMonitor.UI.Services.DataProvider
{
    public class DashboardBandwidthPageDataProvider : DataProviderBase
    {
        [Profile]
        public virtual int GetCount(Filter filter, BandwidthType bandwidthType)
        {
            var dalService = new DataLayerServiceClient();
            try
            {
                int numberOfRows = 0;
                // Downloads maps to DownloadOnly and Uploads to UploadOnly; any other
                // BandwidthType keeps NoConstraints. Each public method repeats this mapping, so a
                // change to it must be made in all three.
                BandwidthConstraints bandwidthConstraint = BandwidthConstraints.NoConstraints;
                if (bandwidthType == BandwidthType.Downloads)
                {
                    bandwidthConstraint = BandwidthConstraints.DownloadOnly;
                }
                if (bandwidthType == BandwidthType.Uploads)
                {
                    bandwidthConstraint = BandwidthConstraints.UploadOnly;
                }

                // ActionType.All leaves actions unfiltered, so only the filter and the bandwidth
                // direction narrow the query.
                var dataFilter = new DataFilter()
                                     .FromFilter(filter)
                                     .With(ActionType.All)
                                     .With(bandwidthConstraint);
                // Close is reached only on success; a failure jumps to the catch, which aborts
                // instead.
                dalService.Open();
                if (filter.Type == FilterType.EventLog)
                {
                    numberOfRows = dalService.GetHitsCount(dataFilter);
                }
                else
                {
                    numberOfRows = dalService.GetCount(filter.Type.ToEntityType(), dataFilter);
                }
                dalService.Close();
                return numberOfRows;
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace after the
                // client is aborted.
                dalService.Abort();
                throw;
            }
        }

        [Profile]
        public virtual BandwidthNuggets GetBandwidthNuggets(Filter filter, BandwidthType bandwidthType)
        {
            var dalService = new DataLayerServiceClient();
            try
            {
                var bandwidthNuggets = new BandwidthNuggets();

                BandwidthConstraints bandwidthConstraint = BandwidthConstraints.NoConstraints;
                if (bandwidthType == BandwidthType.Downloads)
                {
                    bandwidthConstraint = BandwidthConstraints.DownloadOnly;
                }
                if (bandwidthType == BandwidthType.Uploads)
                {
                    bandwidthConstraint = BandwidthConstraints.UploadOnly;
                }

                var dataFilter = new DataFilter()
                                     .FromFilter(filter)
                                     .With(ActionType.All)
                                     .With(bandwidthConstraint);

                dalService.Open();

                // SUMMARY SECTION RELATED BINDINGS
                var totalDownloads = dalService.CalculateSum(Metric.Download, dataFilter);
                var totalUploads = dalService.CalculateSum(Metric.Upload, dataFilter);
                // A peak day of DateTime.MinValue is treated as no peak, so peakDayBandwidth
                // becomes 0 and no extra sum is queried.
                var peakDay = dalService.CalculatePeekDay(bandwidthType.ToMetric(), dataFilter);
                // Sums only the chosen metric, restricted to a one-day range built around the peak
                // day.
                var peakDayBandwidth = peakDay == DateTime.MinValue ? 0 : dalService.CalculateSum(bandwidthType.ToMetric(), dataFilter.With(filter.DateRange.OneDayDateRange(peakDay)));
                // Replaces the empty nuggets object created above with the computed one.
                bandwidthNuggets = ComputeBandwidthNuggets(filter, totalDownloads, totalUploads, peakDay, peakDayBandwidth, filter.DateRange);

                // CHART SECTION RELATED BINDINGS
                if (!((filter.DateRange.TimeSpan.TotalDays > 1 && filter.TimeScale == TimeScale.Hour)
                    || (filter.DateRange.TimeSpan.TotalDays > 365 && TimeScale.Day == filter.TimeScale)))
                {
                    // Charts are skipped when an Hour scale covers more than 1 day or a Day scale
                    // covers more than 365 days. For example, a 2-day range at Hour scale, or 400
                    // days at Day scale, gets empty chart lists. Other scales are always fetched.
                    List<ChartData> downloadChartData, uploadChartData;

                    downloadChartData = dalService.GetChartData(Metric.Download, dataFilter, filter.TimeScale.ToTimeScaleType());
                    uploadChartData = dalService.GetChartData(Metric.Upload, dataFilter, filter.TimeScale.ToTimeScaleType());
                    bandwidthNuggets.DownloadChartData = GetChartData(downloadChartData, filter.DateRange, filter.TimeScale);
                    bandwidthNuggets.UploadChartData = GetChartData(uploadChartData, filter.DateRange, filter.TimeScale);
                }
                else
                {
                    // Both chart properties share this one empty list instance.
                    var emptyList = new List<Models.ChartData>();
                    bandwidthNuggets.DownloadChartData = emptyList;
                    bandwidthNuggets.UploadChartData = emptyList;
                }

                dalService.Close();
                return bandwidthNuggets;
            }
            catch (Exception)
            {
                dalService.Abort();
                throw;
            }
        }

        [Profile]
        public virtual IEnumerable<BandwidthStatistic> GetBandwidthStatistics(Filter filter, BandwidthType bandwidthType)
        {
            var dalService = new DataLayerServiceClient();
            try
            {
                BandwidthConstraints bandwidthConstraint = BandwidthConstraints.NoConstraints;
                if (bandwidthType == BandwidthType.Downloads)
                {
                    bandwidthConstraint = BandwidthConstraints.DownloadOnly;
                }
                if (bandwidthType == BandwidthType.Uploads)
                {
                    bandwidthConstraint = BandwidthConstraints.UploadOnly;
                }

                var dataFilter = new DataFilter()
                                     .FromFilter(filter)
                                     .With(ActionType.All)
                                     .With(bandwidthConstraint);
                dalService.Open();

                IEnumerable<EntityData> bandwidthStatistics = dalService.GetEntitiesStatistics(
                    filter.Type.ToEntityType(), StatisticInfo.Bandwidth,
                    dataFilter, filter.PageInfo.ToDalPageInfo(),
                    new SortInfo { SortColumn = filter.SortColumn.ToSortColumn(), SortDirection = filter.SortOrder.ToSortOrder() });
                // These totals cover the whole filter, not just the page, so the percentages are
                // shares of all matching traffic.
                long totalDownloads = dalService.CalculateSum(Metric.Download, dataFilter);
                long totalUploads = dalService.CalculateSum(Metric.Upload, dataFilter);

                // The Select below is lazy and runs when the caller enumerates, after Close. It
                // reads only the returned entities and the two totals.
                dalService.Close();
                // A null or empty result becomes an empty sequence, so callers never receive null.
                if (bandwidthStatistics.IsNullOrEmpty())
                {
                    return Enumerable.Empty<BandwidthStatistic>();
                }

                // Example: an entity with 300 bytes down and 100 up, against totals of 1000 down
                // and 1000 up, gives Bandwidth 400, BandwidthPercent 20, DownloadPercent 30 and
                // UploadPercent 10. A zero total yields 0 instead of dividing by zero.
                return bandwidthStatistics.Select(s => new BandwidthStatistic
                                                           {
                                                               Id = s.Data.Id,
                                                               Name = s.Data.Name,
                                                               Bandwidth = s.Bandwidth.BytesDownloaded + s.Bandwidth.BytesUploaded,
                                                               BandwidthPercent = (totalDownloads + totalUploads) > 0 ? (s.Bandwidth.BytesDownloaded + s.Bandwidth.BytesUploaded) * 100.0 / (totalDownloads + totalUploads) : 0,
                                                               Download = s.Bandwidth.BytesDownloaded,
                                                               DownloadPercent = totalDownloads > 0 ? s.Bandwidth.BytesDownloaded * 100.0 / totalDownloads : 0,
                                                               Upload = s.Bandwidth.BytesUploaded,
                                                               UploadPercent = totalUploads > 0 ? s.Bandwidth.BytesUploaded * 100.0 / totalUploads : 0
                                                           });
            }
            catch (Exception)
            {
                dalService.Abort();
                throw;
            }
        }

        /// <summary>
        /// Makes no data-layer calls. Averages come from CalculateAverage with the filter, while
        /// projections use dateRange, which GetBandwidthNuggets passes as filter.DateRange.
        /// </summary>
        private BandwidthNuggets ComputeBandwidthNuggets(Filter filter, long totalDownloads, long totalUploads, DateTime peakDay, long peakDayBandwidth, DateRange dateRange)
        {
            var bandwidthNuggets = new BandwidthNuggets();
            bandwidthNuggets.Download = totalDownloads;
            bandwidthNuggets.DownloadAverage = this.CalculateAverage(totalDownloads, filter);
            bandwidthNuggets.Upload = totalUploads;
            bandwidthNuggets.UploadAverage = this.CalculateAverage(totalUploads, filter);

            // TotalDays is a double, so the division is fractional. For example, 600 bytes over a
            // 3-day range gives 200 per day and a projection of 6000; a 12-hour range counts as
            // 0.5 days. A zero-length or negative range yields 0.
            var downloadsPerDay = dateRange.TimeSpan.TotalDays > 0 ? totalDownloads / dateRange.TimeSpan.TotalDays : 0;
            bandwidthNuggets.ProjectedDownload = downloadsPerDay * 30; // we always assume one month = 30 days
            var uploadsPerDay = dateRange.TimeSpan.TotalDays > 0 ? totalUploads / dateRange.TimeSpan.TotalDays : 0;
            bandwidthNuggets.ProjectedUpload = uploadsPerDay * 30; // we always assume one month = 30 days
            bandwidthNuggets.PeakDay = peakDay;
            bandwidthNuggets.PeakDayBandwidth = peakDayBandwidth;
            return bandwidthNuggets;
        }

    }
}
