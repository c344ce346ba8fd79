/*
 * Checks the quarantine service against a seeded back end of ten items, covering item conversion,
 * filtering criteria, sorting, paging, statistics per user and per policy type, and release by
 * approval or deletion. Page builds the filter each test starts from, and Ids reduces the results
 * to item ids. Some tests remove items, so the back end is reset after every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    [Collection("BackEnd")]
    public class QuarantineTests : IDisposable
    {
        private readonly QuarantineService service = new QuarantineService();

        /// <summary>
        /// xUnit calls Dispose after each test on that test's own instance, so items removed by one
        /// test are back before the next one runs.
        /// </summary>
        public void Dispose()
        {
            BackEnd.QuarantineBackEnd.Reset();
        }

        /// <summary>
        /// A page size of 20 exceeds the ten seeded items, so one page holds every match unless a
        /// test asks for a smaller page.
        /// </summary>
        private static Filter Page(SortColumn column, SortOrder order, int page = 1, int size = 20, FilterType type = FilterType.Users)
        {
            return new Filter { Type = type, SortColumn = column, SortOrder = order, PageInfo = new PageInfo { Page = page, PageSize = size } };
        }

        private IEnumerable<int> Ids(Filter filter)
        {
            return service.GetQuarantineItems(filter).Select(i => i.Id);
        }

        [Fact]
        public void ItemsComeConvertedSortedAndPaged()
        {
            // With three items per page for one user, newest first, page one gives 4, 3, 2 and
            // page two gives the remaining 1, so that user has four items.
            var filter = Page(SortColumn.QuarantineDate, SortOrder.Descending, 1, 3);
            filter.Username = @"CORP\alice";

            var items = service.GetQuarantineItems(filter).ToList();
            Assert.Equal(new[] { 4, 3, 2 }, items.Select(i => i.Id));
            Assert.Equal("Download Filter Security", string.Join(" ", items.Select(i => i.PolicyType)));
            var play = items[1];
            Assert.Equal("http://games.example.org/play.zip", play.Url);
            Assert.Equal("play.zip", play.FileName);
            Assert.Equal("10.1.0.21", play.IP);
            Assert.Equal("Category Games is filtered", play.Reason);
            Assert.Equal(new DateTime(2026, 12, 5, 11, 3, 0), play.InsertionDate);
            // For this item the expiry falls 30 days after insertion: 5 December plus 26 days is
            // 31 December, and 4 more days is 4 January.
            Assert.Equal(new DateTime(2027, 1, 4, 11, 3, 0), play.ExpiryDate);

            filter.PageInfo.Page = 2;
            Assert.Equal(new[] { 1 }, Ids(filter));
        }

        /// <summary>
        /// Policy type ids 1, 2 and 3 give 2, 5 and 3 items, which the policy statistics below name
        /// Filter, Security and Download. Id 0 applies no policy criterion and yields all ten. The
        /// user row is written in a different case from the other tests and still matches three
        /// items.
        /// </summary>
        [Theory]
        [InlineData(null, 0, null, null, null, 10)]
        [InlineData("EXE", 0, null, null, null, 4)]
        [InlineData(null, 1, null, null, null, 2)]
        [InlineData(null, 2, null, null, null, 5)]
        [InlineData(null, 3, null, null, null, 3)]
        [InlineData(null, 0, @"corp\BOB", null, null, 3)]
        [InlineData(null, 0, null, "2026-12-03", "2026-12-06 16:20", 4)]
        [InlineData("exe", 2, @"CORP\bob", "2026-12-01", "2026-12-31", 1)]
        public void CountHonoursEachCriterion(string name, int policyTypeId, string user, string start, string end, int expected)
        {
            var filter = Page(SortColumn.QuarantineDate, SortOrder.Ascending);
            filter.Name = name;
            filter.PolicyTypeId = policyTypeId;
            filter.Username = user;
            filter.DateRange = start == null ? null : new DateRange { StartDate = DateTime.Parse(start), EndDate = DateTime.Parse(end) };

            // The count and the list must agree, and with a page size of 20 the list is never cut
            // short by paging.
            Assert.Equal(expected, service.GetQuarantineItemsCount(filter));
            Assert.Equal(expected, service.GetQuarantineItems(filter).Count());
        }

        /// <summary>
        /// Default order puts id 1 first, as ascending date order does in the release test.
        /// </summary>
        [Theory]
        [InlineData(SortColumn.QuarantineDate, SortOrder.Default, 1)]
        [InlineData(SortColumn.QuarantineDate, SortOrder.Descending, 10)]
        [InlineData(SortColumn.QuarantineName, SortOrder.Ascending, 5)]
        [InlineData(SortColumn.QuarantineUrl, SortOrder.Descending, 9)]
        [InlineData(SortColumn.QuarantineIp, SortOrder.Descending, 10)]
        [InlineData(SortColumn.QuarantinePolicyType, SortOrder.Ascending, 3)]
        public void ItemsSortByTheMappedColumn(SortColumn column, SortOrder order, int firstId)
        {
            Assert.Equal(firstId, Ids(Page(column, order)).First());
        }

        [Fact]
        public void StatisticsGroupByUser()
        {
            // Page two of size two, sorted by quarantined count descending, gives the third and
            // fourth users. The count still reports all four, because paging does not limit it.
            var filter = Page(SortColumn.QuarantineQuarantined, SortOrder.Descending, 2, 2);

            var rows = service.GetQuarantineStatistics(filter).ToList();
            Assert.Equal(new[] { @"CORP\carol", @"CORP\dave" }, rows.Select(r => r.Name));
            // Quarantined equals the sum of the three type columns: 1 + 0 + 1 = 2.
            Assert.Equal(new[] { 2, 1, 0, 1 }, new[] { rows[0].Quarantined, rows[0].Security, rows[0].Filter, rows[0].Download });
            Assert.Equal(4, service.GetQuarantineStatisticsCount(filter));

            filter.PageInfo.Page = 1;
            filter.SortColumn = SortColumn.QuarantineSecurity;
            Assert.Equal(@"CORP\bob", service.GetQuarantineStatistics(filter).First().Name);
            filter.SortColumn = SortColumn.QuarantineDownload;
            Assert.Equal(@"CORP\alice", service.GetQuarantineStatistics(filter).First().Name);
        }

        [Fact]
        public void StatisticsGroupByPolicyType()
        {
            var filter = Page(SortColumn.QuarantineName, SortOrder.Ascending, type: FilterType.Policies);

            var rows = service.GetQuarantineStatistics(filter).ToList();
            Assert.Equal(new[] { "Download", "Filter", "Security" }, rows.Select(r => r.Name));
            Assert.Equal(new[] { 3, 2, 5 }, rows.Select(r => r.Quarantined));
            // Each policy row counts only its own type in the matching column, so the Download and
            // Filter columns are zero in the other rows.
            Assert.Equal(new[] { 3, 0, 0 }, rows.Select(r => r.Download));
            Assert.Equal(new[] { 0, 2, 0 }, rows.Select(r => r.Filter));

            // Narrowed to one user, only two policy types remain, and sorting by the Filter column
            // descending puts Filter first.
            filter.Username = @"CORP\bob";
            Assert.Equal(2, service.GetQuarantineStatisticsCount(filter));
            filter.SortColumn = SortColumn.QuarantineFilter;
            filter.SortOrder = SortOrder.Descending;
            Assert.Equal(new[] { "Filter", "Security" }, service.GetQuarantineStatistics(filter).Select(r => r.Name));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ApprovedOrDeletedItemsLeaveTheQuarantine(bool approve)
        {
            // Approval and deletion share one body, because both must take items out of the
            // quarantine in the same way.
            Func<IEnumerable<int>, bool> release = ids => approve ? service.ApproveQuarantineItems(ids, DateTime.Today.AddDays(7)) : service.DeleteQuarantineItems(ids);
            var all = Page(SortColumn.QuarantineDate, SortOrder.Ascending);

            Assert.True(release(new[] { 2, 5 }));
            Assert.Equal(new[] { 1, 8, 3, 7, 4, 6, 9, 10 }, Ids(all));
            // Releasing an id that is already gone returns false, as does an empty id list, and
            // neither changes the count of eight.
            Assert.False(release(new[] { 2 }));
            Assert.False(release(new int[0]));
            Assert.Equal(8, service.GetQuarantineItemsCount(all));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AllItemsCanBeApprovedOrDeleted(bool approve)
        {
            Assert.True(approve ? service.ApproveAllQuarantineItems(null) : service.DeleteAllQuarantineItems());
            Assert.Equal(0, service.GetQuarantineItemsCount(Page(SortColumn.QuarantineDate, SortOrder.Ascending)));
        }

        [Fact]
        public void UnmappedFilterValuesThrow()
        {
            // Policy id 4 is outside the mapped 0 to 3, an activity column has no quarantine
            // mapping, and Categories has no statistics grouping. Each must raise
            // ArgumentOutOfRangeException.
            var badPolicy = Page(SortColumn.QuarantineDate, SortOrder.Ascending);
            badPolicy.PolicyTypeId = 4;
            Assert.Throws<ArgumentOutOfRangeException>(() => service.GetQuarantineItemsCount(badPolicy));
            Assert.Throws<ArgumentOutOfRangeException>(() => service.GetQuarantineItems(Page(SortColumn.ActivityPageName, SortOrder.Ascending)));
            Assert.Throws<ArgumentOutOfRangeException>(() => service.GetQuarantineStatisticsCount(Page(SortColumn.QuarantineName, SortOrder.Ascending, type: FilterType.Categories)));
        }
    }
}
