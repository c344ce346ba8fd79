/*
 * Looks up entity names, byte totals and web request lists by calling a data-layer service, and
 * turns sparse chart points into evenly spaced time slots. Each method that reaches the service
 * creates its own DataLayerServiceClient, opens it, makes one call and closes it; on an exception
 * it aborts the client and rethrows, so calls share no connection state. GetChartData picks one of
 * four bucketing helpers by time scale. Each helper walks the date range in fixed steps and gives
 * every slot the first matching point's value, or zero. CalculateAverage divides a count by the
 * number of hours, days, weeks or months in the filter's range.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Common;
using LANDETRO.WebMonitor.UI.Common.Attributes;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Dal;
using LANDETRO.WebMonitor.UI.Services.Extensions;
using LANDETRO.WebMonitor.UI.Services.Models;
using Filter = LANDETRO.WebMonitor.UI.Services.Models.Filter;
using BandwidthConstraints = LANDETRO.WebMonitor.UI.Services.Dal.BandwidthConstraints;
using DalChartData = LANDETRO.WebMonitor.UI.Services.Dal.ChartData;
using ChartData = LANDETRO.WebMonitor.UI.Services.Models.ChartData;
using WebRequestData = LANDETRO.WebMonitor.UI.Services.Models.WebRequestData;
using DateRange = LANDETRO.WebMonitor.UI.Services.Models.DateRange;
using EntityInfo = LANDETRO.WebMonitor.UI.Services.Models.EntityInfo;
using ActionType = LANDETRO.WebMonitor.UI.Services.Dal.ActionType;
using PolicyType = LANDETRO.WebMonitor.UI.Services.Dal.PolicyType;

namespace LANDETRO.WebMonitor.UI.Services.DataProvider
{
    /// <summary>
    /// Service-backed methods are virtual so a subclass can override them; the chart and average
    /// methods do no service calls.
    /// </summary>
    public class DataProviderBase
    {
        /// <summary>
        /// Each entity name getter passes its FilterType to GetEntityName, so every lookup opens a
        /// fresh client and makes one round trip.
        /// </summary>
        [Profile]
        public virtual string GetCategoryName(long categoryId)
        {
            return GetEntityName(FilterType.Categories, categoryId);
        }

        [Profile]
        public virtual string GetDomainName(long domainId)
        {
            return GetEntityName(FilterType.Domains, domainId);
        }


        [Profile]
        public virtual string GetSiteName(long siteId)
        {
            return GetEntityName(FilterType.Sites, siteId);
        }

        [Profile]
        public virtual string GetUserName(long userId)
        {
            return GetEntityName(FilterType.Users, userId);
        }

        [Profile]
        public virtual string GetVirusName(long virusId)
        {
            return GetEntityName(FilterType.Viruses, virusId);
        }

        [Profile]
        public virtual string GetPolicyName(int policyId)
        {
            return GetEntityName(FilterType.Policies, policyId);
        }

        /// <summary>
        /// Search terms and search engines take int ids and go through GetSearchEntityData instead
        /// of GetEntityData.
        /// </summary>
        [Profile]
        public virtual string GetSearchTermName(int searchTermId)
        {
            return GetSearchEntityName(FilterType.SearchTerms, searchTermId);
        }

        [Profile]
        public virtual string GetSearchEngineName(int searchEngineId)
        {
            return GetSearchEntityName(FilterType.SearchEngines, searchEngineId);
        }

        [Profile]
        public virtual long GetTotalDownloadSize(DateRange dateRange)
        {
            var client = new DataLayerServiceClient();
            try
            {
                client.Open();

                // The filter includes ActionType.All, so both blocked and allowed traffic count
                // toward the sum.
                var downloadsTotalSize = client.CalculateSum(
                    Metric.Download, new DataFilter
                        {
                            DateRange = dateRange.ToDalDateRange(),
                            Include = new BasicDataFilter { Action = ActionType.All },
                        });

                // Close runs only on success; if the call throws, control jumps to the catch and
                // the channel is aborted instead.
                client.Close();

                return downloadsTotalSize;
            }
            catch (Exception)
            {
                // Abort rather than Close, because closing a faulted channel can itself throw and
                // hide the original exception, which is rethrown unchanged.
                client.Abort();
                throw;
            }
        }

        [Profile]
        public virtual long GetTotalUploadsSize(DateRange dateRange)
        {
            var client = new DataLayerServiceClient();
            try
            {
                client.Open();

                // Same as the download total but sums Metric.Upload over all actions.
                var uploadsTotalSize = client.CalculateSum(
                    Metric.Upload, new DataFilter
                    {
                        DateRange = dateRange.ToDalDateRange(),
                        Include = new BasicDataFilter { Action = ActionType.All },
                    });

                client.Close();

                return uploadsTotalSize;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Any TimeScale value other than Hour, Day or Week falls through to monthly bucketing.
        /// </summary>
        public IEnumerable<ChartData> GetChartData(IEnumerable<DalChartData> chartData, DateRange dateRange, TimeScale timeScale)
        {
            switch (timeScale)
            {
                case TimeScale.Hour:
                    return GetChartDataByHour(chartData, dateRange);
                case TimeScale.Day:
                    return GetChartDataByDay(chartData, dateRange);
                case TimeScale.Week:
                    return GetChartDataByWeek(chartData, dateRange);
                case TimeScale.Month:
                    return GetChartDataByMonth(chartData, dateRange);
                default:
                    return GetChartDataByMonth(chartData, dateRange);
            }
        }

        [Profile]
        public virtual IEnumerable<WebRequestData> GetWebRequests(
            Filter filter, PageType pageType, BandwidthConstraints? bandwidthConstraints = default(BandwidthConstraints?))
        {
            var client = new DataLayerServiceClient();
            try
            {
                // here we get all blocked requests
                DataFilter dataFilter = new DataFilter().FromFilter(filter, ActionType.AllBlocked, null);
                if (pageType == PageType.Bandwidth || pageType == PageType.Activity)
                {
                    // all requests, disregarding its action
                    dataFilter = new DataFilter().FromFilter(filter, ActionType.All, null);
                }
                // now we add the bandwidth constraints
                if (bandwidthConstraints.HasValue)
                {
                    // Bandwidth constraints are layered onto whichever base filter was chosen
                    // above, before the page-specific narrowing below.
                    dataFilter = dataFilter.With(bandwidthConstraints.Value);
                }
                // now we select specific requesttypes (security, allowed)
                if (pageType == PageType.AllowedOnly)
                {
                    // AllowedOnly starts from the AllBlocked base, calls RemovePolicyFilters on
                    // it, then narrows with ActionType.Allowed.
                    dataFilter = dataFilter.RemovePolicyFilters().With(ActionType.Allowed);
                }
                if (pageType == PageType.Security)
                {
                    dataFilter = dataFilter.With(PolicyType.Security);
                }

                // The filter is built before Open, so an exception while building it still reaches
                // the catch and aborts a client that was never opened.
                client.Open();

                // Paging comes from filter.PageInfo, and the UI sort column and order are
                // converted to the service's sort types.
                var dalWebRequest = client.GetWebRequests(
                    dataFilter, filter.PageInfo.ToDalPageInfo(), 
                    new SortInfo
                        {
                            SortColumn = DalServiceConverter.ToEventLogSortColumn(filter.SortColumn),
                            SortDirection = DalServiceConverter.ToSortOrder(filter.SortOrder)
                        });

                client.Close();

                // The Select is lazy: mapping runs when the caller enumerates, after the client is
                // closed, so mapping exceptions are not caught by this method's catch.
                var webRequests = dalWebRequest.IsNullOrEmpty() ? Enumerable.Empty<WebRequestData>()
                    : dalWebRequest.Select(wr =>
                        {
                            // A request with no policy gets this placeholder entity with Id -1 and
                            // an empty name; IP, User and Bandwidth are read without null checks.
                            var emptyEntity = new EntityInfo { Id = -1, Name = string.Empty };

                            WebRequestData webRequestData = new WebRequestData
                            {
                                Action = DalServiceConverter.ToActionType(wr.Action),
                                BasicPolicyType = DalServiceConverter.ToBasicPolicyType(wr.BasicPolicyType),
                                BytesDownloaded = wr.Bandwidth.BytesDownloaded,
                                BytesUploaded = wr.Bandwidth.BytesUploaded,
                                Ip = new EntityInfo { Id = wr.IP.Id, Name = wr.IP.Name },
                                Policy = wr.Policy == null ? emptyEntity : new EntityInfo { Id = wr.Policy.Id, Name = wr.Policy.Name },
                                ReputationIndex = wr.ReputationIndex,
                                Timestamp = wr.Timestamp,
                                URL = wr.URL,
                                User = new EntityInfo { Id = wr.User.Id, Name = wr.User.Name },
                                Type = DalServiceConverter.ToPolicyType(wr.PolicyType)
                            };
                            return webRequestData;
                        });

                return webRequests;
            }
            catch (Exception)
            {
                client.Abort();

                throw;
            }
        }

        private IEnumerable<ChartData> GetChartDataByHour(IEnumerable<DalChartData> chartData, DateRange dateRange)
        {
            var items = new List<ChartData>();
            // The loop is inclusive of EndDate and keys keep StartDate's minutes; for 10:30 to
            // 12:30 it yields slots 10:30, 11:30 and 12:30.
            for (var startDate = dateRange.StartDate; startDate <= dateRange.EndDate; startDate = startDate.AddHours(1))
            {
                var chartDataItem = new ChartData();
                chartDataItem.Key = startDate;
                DateTime dtCurrent = startDate;
                // The date and the hour are compared, so over a range longer than a day each slot
                // takes only its own day's value.
                Func<DalChartData, bool> predicate = cd => cd.Key.Date == dtCurrent.Date && cd.Key.Hour == dtCurrent.Hour;
                if (chartData.Any(predicate))
                {
                    // Any followed by First scans the source twice per slot; if several points
                    // share a slot, only the first one's value is used.
                    chartDataItem.Value = chartData.First(predicate).Value;
                }
                else
                {
                    // Hours with no data still get a slot with value 0, so the chart has no gaps.
                    chartDataItem.Value = 0;
                }
                items.Add(chartDataItem);
            }
            return items;
        }

        private IEnumerable<ChartData> GetChartDataByDay(IEnumerable<DalChartData> chartData, DateRange dateRange)
        {
            var items = new List<ChartData>();
            // Keys keep StartDate's time of day: Jan 1 08:00 to Jan 3 06:00 yields Jan 1 and Jan 2
            // only, because Jan 3 08:00 is past EndDate.
            for (var startDate = dateRange.StartDate; startDate <= dateRange.EndDate; startDate = startDate.AddDays(1))
            {
                var chartDataItem = new ChartData();
                chartDataItem.Key = startDate;
                DateTime dt = startDate;
                Func<DalChartData, bool> predicate = cd =>  cd.Key.Day == dt.Day &&
                                                            cd.Key.Month == dt.Month &&
                                                            cd.Key.Year == dt.Year;
                if (chartData.Any(predicate))
                {
                    chartDataItem.Value = chartData.First(predicate).Value;
                }
                else
                {
                    chartDataItem.Value = 0;
                }
                items.Add(chartDataItem);
            }
            return items;
        }

        private IEnumerable<ChartData> GetChartDataByWeek(IEnumerable<DalChartData> chartData, DateRange dateRange)
        {
            var items = new List<ChartData>();
            // first week should return the whole week (sunday to saturday)
            var startDate = dateRange.StartDate.AddDays(-(int)dateRange.StartDate.DayOfWeek);
            // The current culture's calendar, week rule and first day of week decide week numbers
            // below.
            DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
            Calendar cal = dfi.Calendar;
            for (; startDate <= dateRange.EndDate; startDate = startDate.AddDays(7))
            {
                var chartDataItem = new ChartData();
                chartDataItem.Key = startDate;
                DateTime dt = startDate;
                // A point matches the slot when its week-of-year, month and year all equal those
                // of the slot's starting Sunday.
                Func<DalChartData, bool> predicate = cd => cal.GetWeekOfYear(cd.Key, dfi.CalendarWeekRule, dfi.FirstDayOfWeek)
                                    == cal.GetWeekOfYear(dt, dfi.CalendarWeekRule, dfi.FirstDayOfWeek) &&
                                                            cd.Key.Month == dt.Month && cd.Key.Year == dt.Year;
                if (chartData.Any(predicate))
                {
                    chartDataItem.Value = chartData.First(predicate).Value;
                }
                else
                {
                    chartDataItem.Value = 0;
                }
                items.Add(chartDataItem);
            }
            return items;
        }

        private IEnumerable<ChartData> GetChartDataByMonth(IEnumerable<DalChartData> chartData, DateRange dateRange)
        {
            var items = new List<ChartData>();
            // The first slot is midnight on the first of StartDate's month; a start of Mar 15
            // gives slots Mar 1, Apr 1 and so on while they are not past EndDate.
            for (var startDate = new DateTime(dateRange.StartDate.Year, dateRange.StartDate.Month, 1); startDate <= dateRange.EndDate; startDate = startDate.AddMonths(1))
            {
                var chartDataItem = new ChartData();
                chartDataItem.Key = startDate;
                DateTime dt = startDate;
                // Only month and year are compared, so any point within the month can fill the
                // slot.
                Func<DalChartData, bool> predicate = cd => cd.Key.Month == dt.Month && cd.Key.Year == dt.Year;
                if (chartData.Any(predicate))
                {
                    chartDataItem.Value = chartData.First(predicate).Value;
                }
                else
                {
                    chartDataItem.Value = 0;
                }
                items.Add(chartDataItem);
            } 
            return items;
        }

        /// <summary>
        /// Casting truncates toward zero: 5 entities over 2 days at day scale averages 2.5 and
        /// returns 2.
        /// </summary>
        public int CalculateAverage(int entitiesCount, Filter filter)
        {
            return (int)CalculateAverage((double)entitiesCount, filter);
        }

        public double CalculateAverage(double entitiesCount, Filter filter)
        {
            double averageItemsRecData = 0;

            // Both totals come from the same range TimeSpan, so a 36-hour range gives 36 hours and
            // 1.5 days.
            double totalHours = filter.DateRange.TimeSpan.TotalHours;
            double totalDays = filter.DateRange.TimeSpan.TotalDays;

            // A range shorter than one unit of the scale returns the count unchanged rather than
            // dividing by a fraction; a zero or negative range returns 0.
            if (filter.TimeScale == TimeScale.Hour && totalHours < 1)
            {
                averageItemsRecData = totalHours > 0 ? entitiesCount : 0;
            }
            else if ((filter.TimeScale == TimeScale.Day && totalDays < 1) ||
                    (filter.TimeScale == TimeScale.Week && totalDays < 7) ||
                    (filter.TimeScale == TimeScale.Month && totalDays < 30))
            {
                // For example, 40 entities over 3 days at week scale returns 40, since 3 days is
                // less than one week.
                averageItemsRecData = totalDays > 0 ? entitiesCount : 0;
            }
            else
            {
                // There is no default case, so a scale not listed here leaves the average at 0.
                switch (filter.TimeScale)
                {
                    case TimeScale.Hour:
                        averageItemsRecData = entitiesCount / totalHours;
                        break;
                    case TimeScale.Day:
                        averageItemsRecData = (entitiesCount / totalDays);
                        break;
                    case TimeScale.Week:
                        // Weeks are counted as days divided by 7: 28 entities over 14 days
                        // averages 14 per week.
                        averageItemsRecData = entitiesCount / (totalDays / 7);
                        break;
                    case TimeScale.Month:
                        // Months are a fixed 30 days: 90 entities over 60 days averages 45 per
                        // month.
                        averageItemsRecData = entitiesCount / (totalDays / 30);
                        break;
                }
            }

            return averageItemsRecData;
        }

        private string GetEntityName(FilterType type, long entityId)
        {
            var client = new DataLayerServiceClient();
            try
            {
                client.Open();
                
                // The type is converted to the service's entity type and only the Name of the
                // returned entity data is kept.
                var entityName = client.GetEntityData(
                    DalServiceConverter.ToEntityType(type), entityId).Name;

                client.Close();

                return entityName;
            }
            catch (Exception)
            {
                client.Abort();

                throw;
            }
        }
        
        private string GetSearchEntityName(FilterType type, int entityId)
        {
            var client = new DataLayerServiceClient();
            try
            {
                client.Open();

                // Mirrors GetEntityName but uses the search entity type converter and
                // GetSearchEntityData.
                var entityName = client.GetSearchEntityData(
                    DalServiceConverter.ToSearchEntityType(type), entityId).Name;

                client.Close();

                return entityName;
            }
            catch (Exception)
            {
                client.Abort();

                throw;
            }
        }
    }
}
