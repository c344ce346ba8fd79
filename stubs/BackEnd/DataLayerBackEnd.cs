// Stand-in for the product's back-end service: the data layer's figures, computed from the request log and data/alerts.csv.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.Dal;

namespace BackEnd
{
    public partial class DataLayerBackEnd : IDataLayerService
    {
        public int GetCount(EntityType type, DataFilter filter)
        {
            var kind = Kind(type);
            return Match(filter, r => r.NameOf(kind)).Select(r => r.IdOf(kind)).Where(id => id > 0).Distinct().Count();
        }

        public int GetHitsCount(DataFilter filter)
        {
            return Match(filter, r => r.Url).Count;
        }

        public List<EntityData> GetEntitiesStatistics(EntityType type, StatisticInfo info, DataFilter filter, PageInfo pageInfo, SortInfo sort)
        {
            var kind = Kind(type);
            var records = Match(filter, r => r.NameOf(kind))
                .Where(r => r.IdOf(kind) > 0 && (info != StatisticInfo.Security || r.PolicyType == "Security")).ToList();
            List<EntityData> rows;
            if (type == EntityType.Policy && info == StatisticInfo.BlockedAction)
            {
                // One row per action, its id the policy action id (the action's flag value).
                rows = records.GroupBy(r => Parse<ActionType>(r.Action))
                              .Select(g => Row((long)g.Key, g.Key.ToString(), g.ToList(), filter)).ToList();
            }
            else if (type == EntityType.Policy && info == StatisticInfo.BlockedPolicyType)
            {
                // One row per policy type, its id the policy type id (1 Filter, 2 Security, 3 Download).
                rows = records.GroupBy(r => Parse<PolicyType>(r.PolicyType))
                              .Select(g => Row((long)g.Key + 1, g.Key.ToString(), g.ToList(), filter)).ToList();
            }
            else
            {
                rows = records.GroupBy(r => r.IdOf(kind))
                              .Select(g => Row(g.Key, g.First().NameOf(kind), g.ToList(), filter)).ToList();
            }

            return Page(Sort(rows, EntitySortKey(sort == null ? SortColumns.ID : sort.SortColumn, info), sort), pageInfo);
        }

        public List<WebRequestData> GetWebRequests(DataFilter filter, PageInfo pageInfo, SortInfo sort)
        {
            var rows = Match(filter, r => r.Url).Select(r => new WebRequestData
                {
                    Action = Parse<ActionType>(r.Action),
                    BasicPolicyType = Parse<BasicPolicyType>(r.BasicPolicyType),
                    PolicyType = Parse<PolicyType>(r.PolicyType),
                    Bandwidth = new BandwidthData { BytesDownloaded = Down(r, filter), BytesUploaded = Up(r, filter) },
                    IP = Info(LogEntity.Ip, r),
                    User = Info(LogEntity.User, r),
                    Policy = r.Policy == null ? null : Info(LogEntity.Policy, r),
                    ReputationIndex = r.Reputation,
                    Timestamp = r.Time,
                    URL = r.Url
                }).ToList();
            return Page(Sort(rows, RequestSortKey(sort == null ? SortColumns.Datastamp : sort.SortColumn), sort), pageInfo);
        }

        public EntityInfo GetEntityData(EntityType type, long id)
        {
            return Known(Kind(type), id);
        }

        public int GetSurfTime(EntityType type, DataFilter filter)
        {
            return SurfMinutes(Match(filter, null), Kind(type));
        }

        public List<ChartData> GetChartData(Metric metric, DataFilter filter, TimeScaleType chartType)
        {
            return Chart(Match(filter, null), chartType, g => Value(metric, g, filter));
        }

        public long CalculateSum(Metric metric, DataFilter filter)
        {
            return Value(metric, Match(filter, null), filter);
        }

        public DateTime CalculatePeekDay(Metric metric, DataFilter filter)
        {
            return Match(filter, null).GroupBy(r => r.Time.Date)
                                      .OrderByDescending(g => Value(metric, g.ToList(), filter)).ThenBy(g => g.Key)
                                      .Select(g => g.Key).FirstOrDefault();
        }

        public TopEntityData GetTopEntity(EntityType type, DataFilter filter)
        {
            var kind = Kind(type);
            var top = Match(filter, null).Where(r => r.IdOf(kind) > 0).GroupBy(r => r.IdOf(kind))
                                         .OrderByDescending(g => g.Count()).ThenBy(g => g.First().NameOf(kind), StringComparer.Ordinal)
                                         .FirstOrDefault();
            if (top == null)
            {
                // The callers read the entity's name, so no data gives a placeholder rather than null.
                return new TopEntityData { Entity = new EntityInfo { Id = 0, Name = "N/A" } };
            }

            return new TopEntityData
                {
                    Entity = Info(kind, top.First()),
                    HitsCount = top.Count(),
                    UsersCount = top.Select(r => r.User).Distinct(StringComparer.OrdinalIgnoreCase).Count()
                };
        }

        public int GetRank(EntityType type, Metric metric, DataFilter filter)
        {
            var kind = Kind(type);
            var ids = filter.Include == null ? null : Ids(filter.Include, kind);
            if (ids == null || ids.Count != 1)
            {
                throw new FaultException("A rank needs exactly one entity in the filter.");
            }

            // Ranked among every entity that matches the rest of the filter.
            var values = Match(filter, null, kind).Where(r => r.IdOf(kind) > 0).GroupBy(r => r.IdOf(kind))
                                                  .ToDictionary(g => g.Key, g => Value(metric, g.ToList(), filter));
            long own;
            values.TryGetValue(ids[0], out own);
            return 1 + values.Count(v => v.Key != ids[0] && v.Value > own);
        }

        public DateTime GetFirstHitTime(DataFilter filter)
        {
            return Match(filter, null).Select(r => r.Time).DefaultIfEmpty(DateTime.MinValue).Min();
        }

        public DateTime GetLastHitTime(DataFilter filter)
        {
            return Match(filter, null).Select(r => r.Time).DefaultIfEmpty(DateTime.MinValue).Max();
        }

        public List<EntityInfo> GetEntityList(EntityType type, List<string> names)
        {
            return GetEntityListOf(Kind(type), names);
        }

        public List<AlertLogData> GetAlerts(DateRange range, PageInfo pageInfo)
        {
            var alerts = Data.Rows("alerts.csv").Select(a => new AlertLogData
                {
                    Name = a[0],
                    User = a[1],
                    TriggerDate = DateTime.Parse(a[2], CultureInfo.InvariantCulture),
                    NotificationMessage = a[3],
                    AlertType = Parse<ActionAlertType>(a[4])
                });
            return Page(alerts.Where(a => range == null || (a.TriggerDate >= range.Start && a.TriggerDate <= range.End))
                              .OrderByDescending(a => a.TriggerDate).ToList(), pageInfo);
        }

        public List<EntityInfo> GetSearchEntityList(SearchEntityType type, List<string> names)
        {
            return GetEntityListOf(SearchKind(type), names);
        }

        public int GetSearchCount(SearchEntityType type, SearchDataFilter filter)
        {
            var kind = SearchKind(type);
            return SearchMatch(filter).Select(r => r.IdOf(kind)).Distinct().Count();
        }

        public int GetSearchHitsCount(SearchDataFilter filter)
        {
            return SearchMatch(filter).Count;
        }

        public List<SearchEntityData> GetSearchEntitiesStatistics(SearchEntityType entityType, SearchDataFilter filter, PageInfo pageInfo, SearchSort sort)
        {
            var kind = SearchKind(entityType);
            return Page(SearchMatch(filter).GroupBy(r => r.IdOf(kind)).Select(g => new SearchEntityData()).ToList(), pageInfo);
        }

        public List<ChartData> GetSearchChartData(SearchDataFilter filter, TimeScaleType chartType)
        {
            return Chart(SearchMatch(filter), chartType, g => g.Count);
        }

        public List<SearchRequestData> GetSearchRequests(SearchDataFilter filter, PageInfo pageInfo, SearchSort sort)
        {
            return Page(SearchMatch(filter).Select(r => new SearchRequestData()).ToList(), pageInfo);
        }

        public EntityInfo GetSearchEntityData(SearchEntityType type, int id)
        {
            return Known(SearchKind(type), id);
        }

        public List<ChartData> GetSecurityChartData(DataFilter filter, BasicPolicyType policyType, TimeScaleType chartType)
        {
            return Chart(Match(filter, null).Where(r => Parse<BasicPolicyType>(r.BasicPolicyType) == policyType), chartType, g => g.Count);
        }

        public int CalculateSecurityCount(BasicPolicyType type, DataFilter filter)
        {
            return Match(filter, null).Count(r => Parse<BasicPolicyType>(r.BasicPolicyType) == type);
        }

        public List<VirusData> GetVirusStatistics(DataFilter filter, PageInfo pageInfo, SortInfo sortInfo)
        {
            var rows = Match(filter, r => r.Virus).Where(r => r.Virus != null).GroupBy(r => r.IdOf(LogEntity.Virus))
                .Select(g => new VirusData
                    {
                        ID = g.Key,
                        Name = g.First().Virus,
                        HitsCount = g.Count(),
                        UserCount = g.Select(r => r.User).Distinct(StringComparer.OrdinalIgnoreCase).Count()
                    }).ToList();
            Func<VirusData, object> key;
            switch (sortInfo == null ? SortColumns.HitsCount : sortInfo.SortColumn)
            {
                case SortColumns.Name:
                case SortColumns.VirusName:
                    key = v => v.Name;
                    break;
                case SortColumns.UsersCount:
                    key = v => v.UserCount;
                    break;
                default:
                    key = v => v.HitsCount;
                    break;
            }

            return Page(Sort(rows, key, sortInfo), pageInfo);
        }

        /// <summary>
        /// The log's records that the filter selects. The name filter applies to what <paramref name="named"/> reads
        /// (the listed entity's name, or the URL of a request), and only to lists and their counts; the id list of
        /// <paramref name="unrestricted"/> is ignored.
        /// </summary>
        private static List<LoggedRequest> Match(DataFilter filter, Func<LoggedRequest, string> named, LogEntity? unrestricted = null)
        {
            var include = filter.Include ?? new BasicDataFilter { Action = ActionType.All };
            var name = filter.NameFilter;
            return RequestLog.Records.Where(r =>
                   (filter.DateRange == null || (r.Time >= filter.DateRange.Start && r.Time <= filter.DateRange.End))
                && Enum.GetValues(typeof(LogEntity)).Cast<LogEntity>()
                       .All(kind => kind == unrestricted || Allows(Ids(include, kind), r.IdOf(kind)))
                && Allows(include.Action, Parse<ActionType>(r.Action))
                && (include.PolicyType == null || include.PolicyType == Parse<PolicyType>(r.PolicyType))
                && (named == null || string.IsNullOrEmpty(name)
                    || (named(r) ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();
        }

        private static bool Allows(List<long> ids, long id)
        {
            // A null or empty list is no restriction; [-1] matches nothing.
            return ids == null || ids.Count == 0 || ids.Contains(id);
        }

        private static bool Allows(ActionType include, ActionType action)
        {
            switch (include)
            {
                case ActionType.None:
                case ActionType.All:
                    return true;
                case ActionType.AllBlocked:
                    return action != ActionType.Allowed;
                default:
                    return (include & action) != 0;
            }
        }

        private static List<long> Ids(BasicDataFilter include, LogEntity kind)
        {
            switch (kind)
            {
                case LogEntity.User: return include.UserIds;
                case LogEntity.Site: return include.SiteIds;
                case LogEntity.Domain: return include.DomainIds;
                case LogEntity.Category: return include.CategoryIds;
                case LogEntity.Policy: return include.PolicyIds;
                case LogEntity.Virus: return include.VirusIds;
                default: return null;
            }
        }

        private static List<LoggedRequest> SearchMatch(SearchDataFilter filter)
        {
            var include = filter.Include ?? new BasicSearchDataFilter();
            return RequestLog.Records.Where(r => r.SearchTerm != null
                && (filter.DateRange == null || (r.Time >= filter.DateRange.Start && r.Time <= filter.DateRange.End))
                && (include.UserIDs == null || include.UserIDs.Count == 0 || include.UserIDs.Contains((int)r.IdOf(LogEntity.User)))
                && (include.EngineIDs == null || include.EngineIDs.Count == 0 || include.EngineIDs.Contains((int)r.IdOf(LogEntity.SearchEngine)))
                && (string.IsNullOrEmpty(filter.NameFilter) || r.SearchTerm.IndexOf(filter.NameFilter, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();
        }

        private static long Down(LoggedRequest r, DataFilter filter)
        {
            return filter.Include != null && filter.Include.BandwidthConstraints == BandwidthConstraints.UploadOnly ? 0 : r.BytesDown;
        }

        private static long Up(LoggedRequest r, DataFilter filter)
        {
            return filter.Include != null && filter.Include.BandwidthConstraints == BandwidthConstraints.DownloadOnly ? 0 : r.BytesUp;
        }

        private static long Value(Metric metric, List<LoggedRequest> records, DataFilter filter)
        {
            switch (metric)
            {
                case Metric.Hits:
                    return records.Count;
                case Metric.BlockedHits:
                    return records.Count(r => r.Action != "Allowed");
                case Metric.Bandwidth:
                    return records.Sum(r => Down(r, filter) + Up(r, filter));
                case Metric.Download:
                    return records.Sum(r => Down(r, filter));
                case Metric.Upload:
                    return records.Sum(r => Up(r, filter));
                default:
                    return SurfMinutes(records, LogEntity.Site);
            }
        }

        /// <summary>Surf time: the distinct minutes in which each entity of the kind had a request.</summary>
        private static int SurfMinutes(IEnumerable<LoggedRequest> records, LogEntity kind)
        {
            return records.Select(r => new { Id = r.IdOf(kind), Minute = r.Time.AddSeconds(-r.Time.Second).AddMilliseconds(-r.Time.Millisecond) })
                          .Distinct().Count();
        }

        private static List<ChartData> Chart(IEnumerable<LoggedRequest> records, TimeScaleType scale, Func<List<LoggedRequest>, long> value)
        {
            return records.GroupBy(r => Bucket(r.Time, scale)).OrderBy(g => g.Key)
                          .Select(g => new ChartData { Key = g.Key, Value = value(g.ToList()) }).ToList();
        }

        private static DateTime Bucket(DateTime time, TimeScaleType scale)
        {
            switch (scale)
            {
                case TimeScaleType.Hour:
                    return time.Date.AddHours(time.Hour);
                case TimeScaleType.Day:
                    return time.Date;
                case TimeScaleType.Week:
                    return time.Date.AddDays(-(int)time.DayOfWeek);
                default:
                    return new DateTime(time.Year, time.Month, 1);
            }
        }

        private static EntityData Row(long id, string name, List<LoggedRequest> g, DataFilter filter)
        {
            Func<string, int> actions = a => g.Count(r => r.Action == a);
            Func<string, int> basics = b => g.Count(r => r.BasicPolicyType == b);
            var policies = new BlockedPoliciesData
                {
                    PoliciesCount = g.Where(r => r.Policy != null).Select(r => r.Policy).Distinct(StringComparer.OrdinalIgnoreCase).Count(),
                    UsersCount = Users(g)
                };
            var blocked = g.Where(r => r.Action != "Allowed").ToList();
            return new EntityData
                {
                    Data = new EntityInfo { Id = id, Name = name },
                    Bandwidth = new BandwidthData { BytesDownloaded = g.Sum(r => Down(r, filter)), BytesUploaded = g.Sum(r => Up(r, filter)) },
                    Activity = new ActivityData
                        {
                            SurfTimeMinutes = SurfMinutes(g, LogEntity.Site),
                            HitsCount = g.Count,
                            BlockedCount = blocked.Count,
                            SitesCount = g.Select(r => r.Site).Distinct(StringComparer.OrdinalIgnoreCase).Count(),
                            UsersCount = Users(g)
                        },
                    Blocked = new BlockedData
                        {
                            HitsCount = blocked.Count,
                            Action = new BlockedActionData
                                {
                                    Entity = new BlockedActionEntityData
                                        {
                                            BlockedRequestsCount = actions("Blocked"),
                                            LimitedRequestsCount = actions("Limited"),
                                            WarnedRequestsCount = actions("Warned"),
                                            WarnedAndContinueRequestsCount = actions("WarnedAndContinue")
                                        },
                                    Policy = policies
                                },
                            PolicyType = new BlockedPolicyTypeData
                                {
                                    Entity = new BlockedPolicyTypeEntityData
                                        {
                                            SecurityCount = g.Count(r => r.PolicyType == "Security"),
                                            FilteredCount = g.Count(r => r.PolicyType == "Filter"),
                                            DownloadCount = g.Count(r => r.PolicyType == "Download")
                                        },
                                    Policy = policies
                                },
                            // A policy's type and its most frequent action.
                            Policy = new BlockedPolicyData
                                {
                                    PolicyType = Parse<PolicyType>(g[0].PolicyType),
                                    Action = Parse<ActionType>(g.GroupBy(r => r.Action).OrderByDescending(a => a.Count()).First().Key),
                                    UsersCount = Users(g)
                                }
                        },
                    Security = new SecurityData
                        {
                            Policy = new SecurityPolicyData { HitsCount = g.Count, UsersCount = Users(g) },
                            Entity = new SecurityEntityData
                                {
                                    BlockedSecurityCount = g.Count(r => r.PolicyType == "Security"),
                                    InfectedCount = basics("ScanEngines"),
                                    MaliciousCount = basics("ThreatTrack"),
                                    PhishingCount = basics("Antiphishing")
                                }
                        }
                };
        }

        private static int Users(IEnumerable<LoggedRequest> records)
        {
            return records.Select(r => r.User).Distinct(StringComparer.OrdinalIgnoreCase).Count();
        }

        private static Func<EntityData, object> EntitySortKey(SortColumns column, StatisticInfo info)
        {
            switch (column)
            {
                case SortColumns.ID: return e => e.Data.Id;
                case SortColumns.Name: return e => e.Data.Name;
                case SortColumns.SurfTime: return e => e.Activity.SurfTimeMinutes;
                case SortColumns.UsersCount: return e => e.Activity.UsersCount;
                case SortColumns.SitesAccessedCount: return e => e.Activity.SitesCount;
                case SortColumns.Bandwidth: return e => e.Bandwidth.BytesDownloaded + e.Bandwidth.BytesUploaded;
                case SortColumns.Downloaded: return e => e.Bandwidth.BytesDownloaded;
                case SortColumns.Uploaded: return e => e.Bandwidth.BytesUploaded;
                case SortColumns.PoliciesCount: return e => e.Blocked.Action.Policy.PoliciesCount;
                case SortColumns.PolicyType: return e => e.Blocked.Policy.PolicyType;
                case SortColumns.PolicyAction: return e => e.Blocked.Policy.Action;
                case SortColumns.PolicyActionBlocked: return e => e.Blocked.Action.Entity.BlockedRequestsCount;
                case SortColumns.PolicyActionLimited: return e => e.Blocked.Action.Entity.LimitedRequestsCount;
                case SortColumns.PolicyActionWarned: return e => e.Blocked.Action.Entity.WarnedRequestsCount;
                case SortColumns.PolicyTypeSecurity: return e => e.Blocked.PolicyType.Entity.SecurityCount;
                case SortColumns.PolicyTypeFiltered: return e => e.Blocked.PolicyType.Entity.FilteredCount;
                case SortColumns.PolicyTypeDownload: return e => e.Blocked.PolicyType.Entity.DownloadCount;
                case SortColumns.InfectedCount: return e => e.Security.Entity.InfectedCount;
                case SortColumns.MaliciousCount: return e => e.Security.Entity.MaliciousCount;
                case SortColumns.PhishingCount: return e => e.Security.Entity.PhishingCount;
                case SortColumns.BlockedHitsCount:
                    if (info == StatisticInfo.Security)
                    {
                        return e => e.Security.Entity.BlockedSecurityCount;
                    }

                    return e => e.Blocked.HitsCount;
                default: return e => e.Activity.HitsCount;
            }
        }

        private static Func<WebRequestData, object> RequestSortKey(SortColumns column)
        {
            switch (column)
            {
                case SortColumns.Name:
                case SortColumns.URL: return w => w.URL;
                case SortColumns.User: return w => w.User.Name;
                case SortColumns.IP: return w => w.IP.Name;
                case SortColumns.PolicyAction: return w => w.Action;
                case SortColumns.ReputationIndex: return w => w.ReputationIndex;
                case SortColumns.Policy: return w => w.Policy == null ? string.Empty : w.Policy.Name;
                case SortColumns.PolicyType: return w => w.PolicyType;
                case SortColumns.Downloaded: return w => w.Bandwidth.BytesDownloaded;
                case SortColumns.Uploaded: return w => w.Bandwidth.BytesUploaded;
                case SortColumns.Bandwidth: return w => w.Bandwidth.BytesDownloaded + w.Bandwidth.BytesUploaded;
                default: return w => w.Timestamp;
            }
        }

        /// <summary>Ascending only when asked; otherwise (descending or default) the largest first.</summary>
        private static List<T> Sort<T>(List<T> rows, Func<T, object> key, SortInfo sort)
        {
            var comparer = Comparer<object>.Create((a, b) => a is string
                ? string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase)
                : Comparer<object>.Default.Compare(a, b));
            return (sort != null && sort.SortDirection == SortOrder.SortAscending
                        ? rows.OrderBy(key, comparer)
                        : rows.OrderByDescending(key, comparer)).ToList();
        }

        /// <summary>A page: StartRecord is 1-based (0 or less is the first record), RecordCount 0 or less is all.</summary>
        private static List<T> Page<T>(List<T> rows, PageInfo pageInfo)
        {
            if (pageInfo == null)
            {
                return rows;
            }

            var page = rows.Skip(Math.Max(pageInfo.StartRecord, 1) - 1);
            return (pageInfo.RecordCount > 0 ? page.Take(pageInfo.RecordCount) : page).ToList();
        }

        private static EntityInfo Info(LogEntity kind, LoggedRequest r)
        {
            return new EntityInfo { Id = r.IdOf(kind), Name = r.NameOf(kind) };
        }

        private static EntityInfo Known(LogEntity kind, long id)
        {
            var name = RequestLog.NameOf(kind, id);
            if (name == null)
            {
                throw new FaultException(string.Format("No {0} has the id {1}.", kind, id));
            }

            return new EntityInfo { Id = id, Name = name };
        }

        private static List<EntityInfo> GetEntityListOf(LogEntity kind, List<string> names)
        {
            return (names ?? new List<string>()).Where(n => RequestLog.IdOf(kind, n) > 0)
                                                .Select(n => Known(kind, RequestLog.IdOf(kind, n))).ToList();
        }

        private static LogEntity Kind(EntityType type)
        {
            switch (type)
            {
                case EntityType.User: return LogEntity.User;
                case EntityType.Site: return LogEntity.Site;
                case EntityType.Category: return LogEntity.Category;
                case EntityType.Domain: return LogEntity.Domain;
                case EntityType.Policy: return LogEntity.Policy;
                case EntityType.IP: return LogEntity.Ip;
                case EntityType.Virus: return LogEntity.Virus;
                default: throw new FaultException("The request log has no " + type + " column.");
            }
        }

        private static LogEntity SearchKind(SearchEntityType type)
        {
            switch (type)
            {
                case SearchEntityType.Engine: return LogEntity.SearchEngine;
                case SearchEntityType.User: return LogEntity.User;
                default: return LogEntity.SearchTerm;
            }
        }

        private static T Parse<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name);
        }
    }
}
