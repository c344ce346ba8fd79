// Stand-in for the product's back-end service: the quarantined downloads, seeded from data/quarantine.csv and kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.Quarantine;

namespace BackEnd
{
    public class QuarantineBackEnd : IQuarantineService
    {
        private static readonly List<QuarantineItem> Items = new List<QuarantineItem>();

        static QuarantineBackEnd()
        {
            Reset();
        }

        /// <summary>Puts back the items of data/quarantine.csv; the tests start each case from them.</summary>
        public static void Reset()
        {
            lock (Items)
            {
                Items.Clear();
                Items.AddRange(Data.Rows("quarantine.csv").Select(r => new QuarantineItem
                    {
                        ID = int.Parse(r[0]),
                        URL = r[1],
                        FileName = r[2],
                        IP = r[3],
                        UserName = r[4],
                        PolicyType = (PolicyType)Enum.Parse(typeof(PolicyType), r[5]),
                        Reason = r[6],
                        InsertionDate = DateTime.Parse(r[7], CultureInfo.InvariantCulture),
                        ExpiryDate = DateTime.Parse(r[8], CultureInfo.InvariantCulture)
                    }));
            }
        }

        public List<QuarantineItem> GetQuarantineItems(ColumnFilter columnFilter, PageInfo pageInfo, SortInfo sortInfo)
        {
            return Page(Sort(Filtered(columnFilter), ItemKey(sortInfo.SortColumn), sortInfo), pageInfo);
        }

        public int GetQuarantineItemsCount(ColumnFilter columnFilter)
        {
            return Filtered(columnFilter).Count;
        }

        public List<FilterItem> GetFilterItems(ColumnFilter columnFilter, PageInfo pageInfo, SortInfo sortInfo, FilterGroupByColumn groupByColumn)
        {
            return Page(Sort(Groups(columnFilter, groupByColumn), StatisticKey(sortInfo.SortColumn), sortInfo), pageInfo);
        }

        public int GetFilterItemsCount(ColumnFilter columnFilter, FilterGroupByColumn groupByColumn)
        {
            return Groups(columnFilter, groupByColumn).Count;
        }

        public bool DeleteQuarantineItems(List<int> itemIDs)
        {
            return Remove(itemIDs);
        }

        public bool DeleteAllQuarantineItems()
        {
            return Remove(null);
        }

        /// <summary>An approved download is released, so it leaves the quarantine.</summary>
        public bool ApproveQuarantineItems(List<int> itemIDs, DateTime? until)
        {
            return Remove(itemIDs);
        }

        public bool ApproveAllQuarantineItems(DateTime? until)
        {
            return Remove(null);
        }

        /// <summary>Removes the given items (all when null); true when every id was there.</summary>
        private static bool Remove(List<int> itemIDs)
        {
            lock (Items)
            {
                if (itemIDs == null)
                {
                    Items.Clear();
                    return true;
                }
                var removed = Items.RemoveAll(i => itemIDs.Contains(i.ID));
                return removed == itemIDs.Distinct().Count();
            }
        }

        private static List<QuarantineItem> Filtered(ColumnFilter filter)
        {
            lock (Items)
            {
                return Items.Where(i =>
                        (string.IsNullOrEmpty(filter.NameFilter) || i.FileName.IndexOf(filter.NameFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        && (filter.PolicyType == null || i.PolicyType == filter.PolicyType)
                        && (string.IsNullOrEmpty(filter.UserName) || string.Equals(i.UserName, filter.UserName, StringComparison.OrdinalIgnoreCase))
                        && (filter.DateRange == null || (filter.DateRange.Start <= i.InsertionDate && i.InsertionDate <= filter.DateRange.End)))
                    .ToList();
            }
        }

        private static List<FilterItem> Groups(ColumnFilter filter, FilterGroupByColumn groupByColumn)
        {
            return Filtered(filter)
                .GroupBy(i => groupByColumn == FilterGroupByColumn.UserName ? i.UserName : i.PolicyType.ToString())
                .Select(g => new FilterItem
                    {
                        Name = g.Key,
                        Quarantined = g.Count(),
                        Security = g.Count(i => i.PolicyType == PolicyType.Security),
                        Filter = g.Count(i => i.PolicyType == PolicyType.Filter),
                        Download = g.Count(i => i.PolicyType == PolicyType.Download)
                    })
                .ToList();
        }

        private static Func<QuarantineItem, object> ItemKey(SortColumns column)
        {
            switch (column)
            {
                case SortColumns.Name: return i => i.FileName;
                case SortColumns.Time: return i => i.InsertionDate;
                case SortColumns.User: return i => i.UserName;
                case SortColumns.IP: return i => i.IP;
                case SortColumns.URL: return i => i.URL;
                case SortColumns.PolicyType: return i => i.PolicyType;
                default: throw new FaultException("Quarantined items cannot be sorted by " + column);
            }
        }

        private static Func<FilterItem, object> StatisticKey(SortColumns column)
        {
            switch (column)
            {
                case SortColumns.Name: return s => s.Name;
                case SortColumns.Quarantined: return s => s.Quarantined;
                case SortColumns.Security: return s => s.Security;
                case SortColumns.Filter: return s => s.Filter;
                case SortColumns.Download: return s => s.Download;
                default: throw new FaultException("Quarantine statistics cannot be sorted by " + column);
            }
        }

        private static IEnumerable<T> Sort<T>(IEnumerable<T> rows, Func<T, object> key, SortInfo sortInfo)
        {
            return sortInfo.SortDirection == SortOrder.SortDescending ? rows.OrderByDescending(key) : rows.OrderBy(key);
        }

        /// <summary>StartRecord is 1-based.</summary>
        private static List<T> Page<T>(IEnumerable<T> rows, PageInfo pageInfo)
        {
            return rows.Skip(Math.Max(pageInfo.StartRecord, 1) - 1).Take(pageInfo.RecordCount).ToList();
        }
    }
}
