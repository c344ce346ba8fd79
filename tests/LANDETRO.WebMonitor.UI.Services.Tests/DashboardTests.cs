/*
 * Checks the dashboard data providers against a fixed request log over a four-day range.
 * DataProviderBase supplies entity names, totals, paged web requests and gap-filled chart series.
 * The activity, bandwidth, security and overview page providers return counts, nuggets, statistics
 * and charts. Dal.DataFilter.FromFilter turns a UI Filter into the back-end query, applying user
 * permissions and any chosen action and policy type. Most tests build their Filter with F, which
 * fixes the range, page 1 of 50 and a descending sort, and then vary the filter type, sort column
 * or time scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.DataProvider;
using LANDETRO.WebMonitor.UI.Services.Extensions;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;
using Dal = LANDETRO.WebMonitor.UI.Services.Dal;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    // Figures are those of stubs/BackEnd/data/requests.csv between 1 and 4 December 2026 (35 requests, 19 blocked).
    [Collection("BackEnd")]
    public class DashboardTests
    {
        /// <summary>
        /// Range makes the end exclusive by stepping back one millisecond, so this range spans four
        /// whole days and a daily chart over it has four points.
        /// </summary>
        private static readonly DateRange Days = Range(new DateTime(2026, 12, 1), new DateTime(2026, 12, 5));

        private static DateRange Range(DateTime start, DateTime end)
        {
            // Stepping back one millisecond keeps requests stamped exactly at end out of the
            // range.
            return new DateRange { StartDate = start, EndDate = end.AddMilliseconds(-1) };
        }

        private static Filter F(FilterType type, SortColumn sort = SortColumn.ActivityPageWebRequests, TimeScale scale = TimeScale.Day)
        {
            // Page 1 with 50 rows holds all 35 requests of the range, so counts taken from one
            // page equal the full totals.
            return new Filter
                {
                    Type = type,
                    DateRange = Days,
                    TimeScale = scale,
                    PageInfo = new PageInfo { Page = 1, PageSize = 50 },
                    SortColumn = sort,
                    SortOrder = SortOrder.Descending
                };
        }

        private static long[] Values(IEnumerable<ChartData> chart)
        {
            // Keeps only the values, so chart checks compare the value sequence in slot order.
            return chart.Select(c => c.Value).ToArray();
        }

        [Fact]
        public void EntityNamesAndTotalTrafficComeFromTheLog()
        {
            var provider = new DataProviderBase();
            Assert.Equal(@"CORP\bob", provider.GetUserName(2));
            Assert.Equal("Gambling", provider.GetCategoryName(2));
            Assert.Equal("bbc.co.uk", provider.GetDomainName(3));
            Assert.Equal("cdn.adserve.example", provider.GetSiteName(1));
            Assert.Equal("Warn Shopping", provider.GetPolicyName(7));
            Assert.Equal("Trojan.Agent", provider.GetVirusName(1));
            Assert.Equal("Google", provider.GetSearchEngineName(2));
            Assert.Equal("quarterly report", provider.GetSearchTermName(3));
            // An unknown id is expected to fail as a service fault rather than return null or an
            // empty name.
            Assert.ThrowsAny<FaultException>(() => provider.GetCategoryName(99));

            // 4930100 downloaded plus 186400 uploaded makes 5116500, the total that the bandwidth
            // and overview tests use as the base for percentages and averages.
            Assert.Equal(4930100, provider.GetTotalDownloadSize(Days));
            Assert.Equal(186400, provider.GetTotalUploadsSize(Days));
        }

        [Fact]
        public void WebRequestsFollowThePageTypeAndArePaged()
        {
            var provider = new DataProviderBase();
            var filter = F(FilterType.EventLog, SortColumn.ActivityPageTime);
            // The Bandwidth and Activity pages see all 35 requests; FilteredOnly and AllowedOnly
            // split them into 19 blocked and 16 allowed, and 19 + 16 = 35.
            Assert.Equal(35, provider.GetWebRequests(filter, PageType.Bandwidth).Count());
            Assert.Equal(35, provider.GetWebRequests(filter, PageType.Activity).Count());
            Assert.Equal(19, provider.GetWebRequests(filter, PageType.FilteredOnly).Count());
            Assert.Equal(16, provider.GetWebRequests(filter, PageType.AllowedOnly).Count());
            var security = provider.GetWebRequests(filter, PageType.Security).ToList();
            Assert.Equal(7, security.Count);
            Assert.All(security, r => Assert.Equal(PolicyType.Security, r.Type));
            // DownloadOnly is expected to keep only requests with nothing uploaded.
            Assert.All(provider.GetWebRequests(filter, PageType.Bandwidth, Dal.BandwidthConstraints.DownloadOnly),
                       r => Assert.Equal(0, r.BytesUploaded));

            // Page 2 of size 5 holds rows 6 to 10 of the list sorted newest first, so page[0] is
            // the sixth newest request.
            filter.PageInfo = new PageInfo { Page = 2, PageSize = 5 };
            var page = provider.GetWebRequests(filter, PageType.Activity).ToList();
            Assert.Equal(5, page.Count);
            Assert.Equal(new DateTime(2026, 12, 3, 16, 20, 0), page[0].Timestamp);
            Assert.Equal("Phishing Protection", page[0].Policy.Name);
            Assert.Equal(-1, page.Single(r => r.URL.EndsWith("dashboard")).Policy.Id);
        }

        [Fact]
        public void ChartDataFillsTheGapsOfEachTimeScale()
        {
            var provider = new DataProviderBase();
            // Builds a one-point input series, so each check shows where that single value lands
            // and that every other slot is filled with zero.
            Func<DateTime, long, Dal.ChartData[]> one = (key, value) => new[] { new Dal.ChartData { Key = key, Value = value } };

            // This range ends at 12:00 itself, not a millisecond before, so the hourly slots are
            // 10, 11 and 12 and the value at 11 lands in the middle: 0, 3, 0.
            Assert.Equal(new long[] { 0, 3, 0 }, Values(provider.GetChartData(one(new DateTime(2026, 12, 1, 11, 0, 0), 3),
                new DateRange { StartDate = new DateTime(2026, 12, 1, 10, 0, 0), EndDate = new DateTime(2026, 12, 1, 12, 0, 0) }, TimeScale.Hour)));
            // Over a day and more, a slot takes only its own day's value for that hour.
            var hours = Values(provider.GetChartData(one(new DateTime(2026, 12, 2, 11, 0, 0), 4),
                new DateRange { StartDate = new DateTime(2026, 12, 1, 11, 0, 0), EndDate = new DateTime(2026, 12, 2, 11, 0, 0) }, TimeScale.Hour));
            // Only the first and last slots are checked; both fall at 11:00, one on each day.
            Assert.Equal(new long[] { 0, 4 }, new[] { hours.First(), hours.Last() });
            // Over the four days, a value on the second day gives 0, 7, 0, 0.
            Assert.Equal(new long[] { 0, 7, 0, 0 }, Values(provider.GetChartData(one(new DateTime(2026, 12, 2), 7), Days, TimeScale.Day)));
            // Week slots start on the Sunday on or before the range start, so the first key lies
            // before the range. The two-week range gives three slots, and the point on the
            // following Sunday lands in the second.
            var weeks = provider.GetChartData(one(new DateTime(2026, 12, 6), 5), Range(new DateTime(2026, 12, 1), new DateTime(2026, 12, 15)), TimeScale.Week).ToList();
            Assert.Equal(new DateTime(2026, 11, 29), weeks[0].Key);
            Assert.Equal(new long[] { 0, 5, 0 }, Values(weeks));
            // The range runs from the middle of one month to the middle of the month two months
            // later. It therefore touches three calendar months, and the point on the first day of
            // the middle month fills the middle slot.
            Assert.Equal(new long[] { 0, 5, 0 }, Values(provider.GetChartData(one(new DateTime(2026, 12, 1), 5),
                Range(new DateTime(2026, 11, 15), new DateTime(2027, 1, 10)), TimeScale.Month)));
        }

        [Fact]
        public void ActivityCountsSurfTimeAndRequestCount()
        {
            var provider = new DashboardActivityPageDataProvider();
            // GetCount counts the rows of the grid chosen by the filter type: 5 users and 35 event
            // log entries, while the filtered count for sites is 7.
            Assert.Equal(5, provider.GetCount(F(FilterType.Users)));
            Assert.Equal(35, provider.GetCount(F(FilterType.EventLog)));
            Assert.Equal(7, provider.GetFilteredCount(F(FilterType.Sites)));
            Assert.Equal(35, provider.GetActivityNuggetsRequestCount(F(FilterType.Users)));
            // The true flag limits the count to allowed requests: 35 − 19 blocked = 16.
            Assert.Equal(16, provider.GetActivityNuggetsRequestCount(F(FilterType.Users), true));
            var alice = F(FilterType.Sites);
            alice.UserId = 1;
            // Setting UserId restricts the surf time to user 1.
            Assert.Equal(9, provider.GetSurfTime(alice));
        }

        [Fact]
        public void ActivityNuggetsForAllUsersAndForOneUser()
        {
            var provider = new DashboardActivityPageDataProvider();
            var all = provider.GetActivityNuggets(F(FilterType.Users));
            Assert.Equal(35, all.RequestCount);
            Assert.Equal(5, all.AllUsersCount);
            Assert.Equal(new DateTime(2026, 12, 2), all.PeakDay);
            // The peak is the second day, whose 12 requests are the largest of the daily 10, 12, 8
            // and 5 that sum to 35.
            Assert.Equal(12, all.PeakDayRequestCount);
            // A daily chart over four days has one point a day.
            Assert.Equal(new long[] { 10, 12, 8, 5 }, Values(all.AllActivityChartData));
            // The filtered series is blocked requests per day: 6 + 6 + 5 + 2 = 19.
            Assert.Equal(new long[] { 6, 6, 5, 2 }, Values(all.FilteredActivityChartData));
            // An hourly scale over the four-day range is expected to give no activity chart at
            // all, not a gap-filled one.
            Assert.Empty(provider.GetActivityNuggets(F(FilterType.Users, scale: TimeScale.Hour)).AllActivityChartData);

            var bobFilter = F(FilterType.Users);
            bobFilter.UserId = 2;
            var bob = provider.GetActivityNuggets(bobFilter);
            Assert.Equal(8, bob.RequestCount);
            // With UserId set, the nuggets describe that one user: 8 requests, ranked 2nd among 5
            // users. Its daily counts are 2 + 3 + 2 + 1 = 8, with a peak of 3.
            Assert.Equal(2, bob.UserRank);
            Assert.Equal(1, bob.FilteredUsersCount);
            Assert.Equal(5, bob.AllUsersCount);
            Assert.Equal(new DateTime(2026, 12, 1, 9, 47, 0), bob.FirstRequest);
            Assert.Equal(new DateTime(2026, 12, 4, 9, 40, 0), bob.LastRequest);
            Assert.Equal(3, bob.PeakDayRequestCount);
            Assert.Equal(new long[] { 2, 3, 2, 1 }, Values(bob.AllActivityChartData));
        }

        [Fact]
        public void BlockedActivityNuggetsAndCharts()
        {
            var provider = new DashboardActivityPageDataProvider();
            var nuggets = provider.GetFilteredActivityNuggets(F(FilterType.Users));
            // The 19 blocked hits match the FilteredOnly request count.
            Assert.Equal(19, nuggets.BlockedHits);
            Assert.Equal(2, nuggets.WarnedHits);
            Assert.Equal("Trojan.Agent", nuggets.TopAVActivity);
            Assert.Equal(2, nuggets.TopAVActivityUsers);
            Assert.Equal("www.shopmart.example", nuggets.TopBlockedWebsite);
            Assert.Equal(4, nuggets.TopBlockedWebsiteHits);
            Assert.Equal("Software Downloads", nuggets.TopFilteredCategory);
            Assert.Equal(3, nuggets.TopFilteredCategoryUsers);

            // Four series come back, and the second is expected to be Warn Shopping with 4 hits in
            // total.
            var byPolicy = provider.GetFilteredActivityChartDataByPolicy(F(FilterType.Policies)).ToList();
            Assert.Equal(4, byPolicy.Count);
            Assert.Equal("Warn Shopping", byPolicy[1].Name);
            Assert.Equal(4, byPolicy[1].ChartData.Sum(c => c.Value));
            // The first series holds all 19 blocked requests; in the policy-type split, the other
            // three series add up to 19 as well (7 + 10 + 2).
            Assert.Equal(new long[] { 19, 12, 3, 2 }, provider.GetFilteredActivityChartDataByPolicyAction(F(FilterType.PolicyActions))
                                                              .Select(s => s.ChartData.Sum(c => c.Value)));
            Assert.Equal(new long[] { 19, 7, 10, 2 }, provider.GetFilteredActivityChartDataByPolicyType(F(FilterType.PolicyTypes))
                                                             .Select(s => s.ChartData.Sum(c => c.Value)));
            // A chosen action queries only its own series.
            var limited = F(FilterType.PolicyActions);
            limited.PolicyActionId = 4;
            Assert.Equal(new long[] { 3, 0, 3, 0 }, provider.GetFilteredActivityChartDataByPolicyAction(limited)
                                                            .Select(s => s.ChartData.Sum(c => c.Value)));
        }

        [Fact]
        public void ActivityAndBlockedActivityStatistics()
        {
            var provider = new DashboardActivityPageDataProvider();
            var alice = provider.GetActivityStatistics(F(FilterType.Users)).First();
            Assert.Equal(@"CORP\alice", alice.Name);
            Assert.Equal(9, alice.RequestCount);
            Assert.Equal(2, alice.Filtered);
            // Percentages are taken against the 19 blocked requests of the range: 2 of 19 is about
            // 10.53%, checked to six decimals.
            Assert.Equal(2 * 100.0 / 19, alice.FilteredPercentage, 6);
            Assert.Equal(4, alice.UserSiteCount);

            var category = provider.GetFilteredActivityStatistics(F(FilterType.Categories, SortColumn.FilteredActivityPageBreached), BlockedInfoType.Basic).First();
            Assert.Equal("Software Downloads", category.Name);
            // Sorted by breaches in descending order, the first row is the most breached category,
            // with 5 of 19.
            Assert.Equal(5 * 100.0 / 19, category.BreachedPercentage, 6);
            var bob = provider.GetFilteredActivityStatistics(F(FilterType.Users, SortColumn.FilteredActivityPageName), BlockedInfoType.PolicyAction)
                              .Single(s => s.Id == 2);
            // BlockedInfoType.PolicyAction fills the per-action counts of each row; the row is
            // picked by Id because the name-sorted order is not under test.
            Assert.Equal(new[] { 3, 0, 1, 2 }, new[] { bob.Blocked, bob.Limited, bob.Warned, bob.WarnedAndContinued });

            var policy = provider.GetFilteredActivityStatistics(F(FilterType.Policies, SortColumn.FilteredActivityPageBreached), BlockedInfoType.Basic).First();
            Assert.Equal("Warn Shopping", policy.Name);
            Assert.Equal(PolicyType.Filter, policy.Type);
            // UsersPercentage is taken against the 5 users of the range: 2 of 5 is 40%.
            Assert.Equal(2 * 100.0 / 5, policy.UsersPercentage, 6);
            var blocked = provider.GetFilteredActivityStatistics(F(FilterType.PolicyActions, SortColumn.FilteredActivityPageBreached), BlockedInfoType.PolicyAction).First();
            // Id is compared as 2L because the values are boxed and Id is a long, while Breached
            // and Policies are ints.
            Assert.Equal(new object[] { 2L, 12, 5 }, new object[] { blocked.Id, blocked.Breached, blocked.Policies });
            var security = provider.GetFilteredActivityStatistics(F(FilterType.PolicyTypes, SortColumn.FilteredActivityPageBreached), BlockedInfoType.PolicyType)
                                   .Single(s => s.Id == 2);
            // Id 2 is the policy type that FromFilter maps to Dal.PolicyType.Security in the
            // precedence test below.
            Assert.Equal(new[] { 7, 3 }, new[] { security.Breached, security.Policies });
        }

        [Fact]
        public void BandwidthCountNuggetsAndStatistics()
        {
            var provider = new DashboardBandwidthPageDataProvider();
            Assert.Equal(5, provider.GetCount(F(FilterType.Users), BandwidthType.All));
            var nuggets = provider.GetBandwidthNuggets(F(FilterType.Users), BandwidthType.All);
            Assert.Equal(4930100, nuggets.Download);
            Assert.Equal(186400, nuggets.Upload);
            Assert.Equal(new DateTime(2026, 12, 2), nuggets.PeakDay);
            Assert.Equal(3516100, nuggets.PeakDayBandwidth);
            // The daily download chart adds up to the download total: 649000 + 3403800 + 437500 +
            // 439800 = 4930100.
            Assert.Equal(new long[] { 649000, 3403800, 437500, 439800 }, Values(nuggets.DownloadChartData));
            // Asking for uploads only leaves the download figure at zero.
            Assert.Equal(0, provider.GetBandwidthNuggets(F(FilterType.Users), BandwidthType.Uploads).Download);

            var carol = provider.GetBandwidthStatistics(F(FilterType.Users, SortColumn.BandwidthPageBandwidth), BandwidthType.All).First();
            Assert.Equal(@"CORP\carol", carol.Name);
            Assert.Equal(3108200, carol.Bandwidth);
            // The top user's share is taken against the combined download and upload total of
            // 5116500, about 60.75%.
            Assert.Equal(3108200 * 100.0 / 5116500, carol.BandwidthPercent, 6);
        }

        [Fact]
        public void SecurityCountNuggetsStatisticsAndTotal()
        {
            var provider = new DashboardSecurityPageDataProvider();
            Assert.Equal(7, provider.GetCount(F(FilterType.EventLog)));
            var nuggets = provider.GetSecurityNuggets(F(FilterType.Sites));
            // The sites nuggets split the 7 security requests into 2 malicious, 2 phishing and 3
            // infected, and 2 + 2 + 3 = 7.
            Assert.Equal(new long[] { 2, 2, 3 }, new[] { nuggets.MaliciosSites, nuggets.PhishingSites, nuggets.InfectedFiles });
            Assert.Equal("Trojan.Agent", nuggets.TopVirus);
            // The per-day infected-file chart adds up to the 3 infected files.
            Assert.Equal(new long[] { 1, 1, 1, 0 }, Values(nuggets.InfectedFilesChartData));

            var category = provider.GetSecurityStatistics(F(FilterType.Categories, SortColumn.SecurityPageBreached)).First();
            Assert.Equal("Software Downloads", category.Name);
            Assert.Equal(new long[] { 3, 3 }, new long[] { category.Breached, category.Infected });
            var viruses = provider.GetSecurityStatistics(F(FilterType.Viruses, SortColumn.SecurityPageVirusHits)).ToList();
            Assert.Equal(new[] { "Trojan.Agent", "Win32.Sality" }, viruses.Select(v => v.Name));
            // Sorted by virus hits, the first virus has 2 hits by 2 users.
            Assert.Equal(new long[] { 2, 2 }, new long[] { viruses[0].Breached, viruses[0].Users });

            // The log's blocked and warned filter hits stay out of the security grids.
            var policies = provider.GetSecurityStatistics(F(FilterType.Policies, SortColumn.SecurityPageBreached));
            Assert.Equal(new[] { "Malicious Sites", "Phishing Protection", "Virus Scanning" }, policies.Select(p => p.Name).OrderBy(n => n));
            var sites = provider.GetSecurityStatistics(F(FilterType.Sites, SortColumn.SecurityPageBreached)).ToList();
            // The sites grid has one row for each site counted by GetCount, and no row has zero
            // breaches.
            Assert.Equal(provider.GetCount(F(FilterType.Sites)), sites.Count);
            Assert.All(sites, s => Assert.True(s.Breached > 0));

            // The total depends on the filter type: 7 security hits over sites, but only the 3
            // infected-file hits over viruses.
            Assert.Equal(7, provider.GetTotalSecurityHits(F(FilterType.Sites)));
            Assert.Equal(3, provider.GetTotalSecurityHits(F(FilterType.Viruses)));
        }

        [Fact]
        public void OverviewTopEntitiesAndUsageTrends()
        {
            var provider = new DashboardOverviewPageDataProvider();
            var top = F(FilterType.Users);
            top.PageInfo = new PageInfo { Page = 1, PageSize = 3 };
            var byBandwidth = provider.GetEntitiesStatisticsByBandwidth(top).ToList();
            // A page size of 3 gives the top three users by bandwidth plus an added Average row.
            Assert.Equal(new[] { @"CORP\carol", @"CORP\alice", @"CORP\bob", "Average" }, byBandwidth.Select(s => s.Name));
            // The average spreads the 5116500 total over all 5 users, not only the 3 shown:
            // integer division gives 1023300.
            Assert.Equal(5116500 / 5, byBandwidth[3].Bandwidth);
            Assert.Equal(9, provider.GetEntitiesStatisticsByActivity(top).First().RequestCount);
            var byBlocked = provider.GetEntitiesStatisticsByBlocked(F(FilterType.Categories)).ToList();
            Assert.Equal("Software Downloads", byBlocked[0].Name);
            // The expected average uses C# integer division, so 19 / 6 is 3.
            Assert.Equal(19 / 6, byBlocked.Last().RequestCount);

            var trends = F(FilterType.Users);
            trends.Info = StatisticInfo.Activity;
            // Info picks the series GetUsageTrends returns: Activity matches the daily request
            // counts, Bandwidth the daily download chart, and Searches a per-day search count.
            Assert.Equal(new long[] { 10, 12, 8, 5 }, provider.GetUsageTrends(trends).Select(t => t.Item1.Value));
            trends.Info = StatisticInfo.Bandwidth;
            Assert.Equal(new long[] { 649000, 3403800, 437500, 439800 }, provider.GetUsageTrends(trends).Select(t => t.Item1.Value));
            trends.Info = StatisticInfo.Searches;
            Assert.Equal(new long[] { 2, 2, 1, 1 }, provider.GetUsageTrends(trends).Select(t => t.Item1.Value));
        }

        [Fact]
        public void OverviewAlertsAndNuggets()
        {
            var provider = new DashboardOverviewPageDataProvider();
            var alerts = provider.GetAlerts(Days).ToList();
            // Five alerts fall within the four days; narrowing the range to the last two days
            // leaves two, so GetAlerts filters by date.
            Assert.Equal(5, alerts.Count);
            Assert.Equal("Shopping warning ignored", alerts[0].Name);
            Assert.True(alerts[0].IsMonitoring);
            Assert.Equal(2, alerts.Count(a => a.IsSecurity));
            Assert.Equal(2, provider.GetAlerts(Range(new DateTime(2026, 12, 3), new DateTime(2026, 12, 5))).Count());

            var monitor = provider.GetOverviewMonitorNuggets(F(FilterType.Users));
            // Expected are 35 monitored requests, 12 visited sites and 5 monitored users over the
            // range.
            Assert.Equal(new long[] { 35, 12, 5 }, new[] { monitor.WebrequestsMonitored, monitor.WebsitesVisited, monitor.UsersMonitored });
            var security = provider.GetOverviewSecurityNuggets(F(FilterType.Users));
            Assert.Equal(new long[] { 2, 2, 3 }, new[] { security.MaliciousWebsitesBlocked, security.PhishingWebsitesBlocked, security.InfectedFilesDetected });
            var filter = provider.GetOverviewFilterNuggets(F(FilterType.Users));
            Assert.Equal(new long[] { 19, 2 }, new[] { filter.BlocksCount, filter.WarningsCount });
            // The quarantined count is checked against QuarantineService for the same range rather
            // than against a fixed number.
            Assert.Equal(new QuarantineService().GetQuarantineItemsCount(new Filter { DateRange = Days }), filter.QuarantinedCount);
        }

        [Fact]
        public void ViewDataForUsersKeepsPermittedUsersOnly()
        {
            var filter = F(FilterType.Users);
            filter.ViewDataForUsers = new long[] { 1, 2 };
            // With no UserId, the permitted users pass straight through as the user filter.
            Assert.Equal(new long[] { 1, 2 }, new Dal.DataFilter().FromFilter(filter).Include.UserIds);
            filter.UserId = 2;
            // A UserId inside the permitted set narrows the filter to that user alone.
            Assert.Equal(new long[] { 2 }, new Dal.DataFilter().FromFilter(filter).Include.UserIds);
            filter.UserId = 3;
            // A UserId outside the permitted set becomes -1, an id matching no user, so the query
            // returns nothing instead of falling back to all users; the request count that follows
            // is 0.
            Assert.Equal(new long[] { -1 }, new Dal.DataFilter().FromFilter(filter).Include.UserIds);
            Assert.Equal(0, new DashboardActivityPageDataProvider().GetActivityNuggetsRequestCount(filter));
            filter.ViewDataForUsers = null;
            // With ViewDataForUsers null there is no permission limit, and user 3's 7 requests are
            // counted.
            Assert.Equal(7, new DashboardActivityPageDataProvider().GetActivityNuggetsRequestCount(filter));
        }

        [Fact]
        public void FilterActionAndPolicyTypeTakePrecedenceOverDefaults()
        {
            var filter = F(FilterType.Users);
            var plain = new Dal.DataFilter().FromFilter(filter);
            // Without defaults, FromFilter includes every action and no policy type.
            Assert.Equal(Dal.ActionType.All, plain.Include.Action);
            Assert.Null(plain.Include.PolicyType);
            // The extra arguments are defaults, which apply only while the filter names no action
            // or policy type.
            var defaults = new Dal.DataFilter().FromFilter(filter, Dal.ActionType.AllBlocked, Dal.PolicyType.Download);
            Assert.Equal(Dal.ActionType.AllBlocked, defaults.Include.Action);
            Assert.Equal(Dal.PolicyType.Download, defaults.Include.PolicyType);
            filter.PolicyActionId = 4;
            filter.PolicyTypeId = 2;
            // PolicyActionId 4 and PolicyTypeId 2 override the defaults and map to
            // Dal.ActionType.Limited and Dal.PolicyType.Security.
            var chosen = new Dal.DataFilter().FromFilter(filter, Dal.ActionType.AllBlocked, Dal.PolicyType.Download);
            Assert.Equal(Dal.ActionType.Limited, chosen.Include.Action);
            Assert.Equal(Dal.PolicyType.Security, chosen.Include.PolicyType);
        }

        [Fact]
        public void RemoveUsersFilterLeavesTheOriginalIntact()
        {
            var filter = F(FilterType.Users);
            filter.UserId = 2;
            filter.ViewDataForUsers = new long[] { 1, 2 };
            var dataFilter = new Dal.DataFilter().FromFilter(filter);
            // RemoveUsersFilter returns a new filter without the UserId narrowing that keeps the
            // permitted ids 1 and 2. The original still lists only user 2, and the date range
            // carries over.
            var all = dataFilter.RemoveUsersFilter(filter);
            Assert.Equal(new long[] { 1, 2 }, all.Include.UserIds);
            Assert.Equal(new long[] { 2 }, dataFilter.Include.UserIds);
            Assert.Equal(Days.StartDate, all.DateRange.Start);
        }
    }
}
