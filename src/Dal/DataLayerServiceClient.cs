/*
 * A WCF client for the data layer. Every method forwards its arguments unchanged to the channel
 * and returns the reply. The calls fall into families: counts and sums over a DataFilter, paged
 * and sorted lists, chart series on a TimeScaleType, single-entity lookups, search variants that
 * take SearchDataFilter and SearchEntityType, and database schema creation and version checks.
 */
namespace LANDETRO.WebMonitor.UI.Services.Dal {

    public partial class DataLayerServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.Dal.IDataLayerService>, LANDETRO.WebMonitor.UI.Services.Dal.IDataLayerService {

        /// <summary>
        /// Counts entities of one type under the filter, whereas GetHitsCount below counts hits
        /// with no entity type.
        /// </summary>
        public int GetCount(EntityType type, DataFilter filter) {
            return base.Channel.GetCount(type, filter);
        }

        public int GetHitsCount(DataFilter filter) {
            return base.Channel.GetHitsCount(filter);
        }

        /// <summary>
        /// pageInfo and sort are passed through untouched, so the paging and order of the returned
        /// list come from the service.
        /// </summary>
        public System.Collections.Generic.List<EntityData> GetEntitiesStatistics(EntityType type, StatisticInfo info, DataFilter filter, PageInfo pageInfo, SortInfo sort) {
            return base.Channel.GetEntitiesStatistics(type, info, filter, pageInfo, sort);
        }

        public System.Collections.Generic.List<WebRequestData> GetWebRequests(DataFilter filter, PageInfo pageInfo, SortInfo sort) {
            return base.Channel.GetWebRequests(filter, pageInfo, sort);
        }

        /// <summary>
        /// Takes a long id, while GetSearchEntityData below takes an int id.
        /// </summary>
        public EntityInfo GetEntityData(EntityType type, long id) {
            return base.Channel.GetEntityData(type, id);
        }

        public int GetSurfTime(EntityType type, DataFilter filter) {
            return base.Channel.GetSurfTime(type, filter);
        }

        /// <summary>
        /// metric picks the measured value and chartType picks the time scale. The reply is a list
        /// of ChartData points.
        /// </summary>
        public System.Collections.Generic.List<ChartData> GetChartData(Metric metric, DataFilter filter, TimeScaleType chartType) {
            return base.Channel.GetChartData(metric, filter, chartType);
        }

        public long CalculateSum(Metric metric, DataFilter filter) {
            return base.Channel.CalculateSum(metric, filter);
        }

        /// <summary>
        /// Returns a DateTime rather than a count, for the same metric and filter that CalculateSum
        /// takes.
        /// </summary>
        public System.DateTime CalculatePeekDay(Metric metric, DataFilter filter) {
            return base.Channel.CalculatePeekDay(metric, filter);
        }

        public TopEntityData GetTopEntity(EntityType type, DataFilter filter) {
            return base.Channel.GetTopEntity(type, filter);
        }

        public int GetRank(EntityType type, Metric metric, DataFilter filter) {
            return base.Channel.GetRank(type, metric, filter);
        }

        public System.DateTime GetFirstHitTime(DataFilter filter) {
            return base.Channel.GetFirstHitTime(filter);
        }

        public System.DateTime GetLastHitTime(DataFilter filter) {
            return base.Channel.GetLastHitTime(filter);
        }

        /// <summary>
        /// Resolves a list of names to EntityInfo references for one entity type.
        /// GetSearchEntityList does the same for a SearchEntityType.
        /// </summary>
        public System.Collections.Generic.List<EntityInfo> GetEntityList(EntityType type, System.Collections.Generic.List<string> names) {
            return base.Channel.GetEntityList(type, names);
        }

        /// <summary>
        /// Both schema calls take the Dal DatabaseSettings, not the GeneralSettings type that has
        /// the same contract name.
        /// </summary>
        public bool CreateDatabaseSchema(DatabaseSettings configuration) {
            return base.Channel.CreateDatabaseSchema(configuration);
        }

        public SchemaCheckResult CheckDatabaseVersion(DatabaseSettings configuration) {
            return base.Channel.CheckDatabaseVersion(configuration);
        }

        /// <summary>
        /// Alerts are selected only by date range and paged; no DataFilter or sort is sent.
        /// </summary>
        public System.Collections.Generic.List<AlertLogData> GetAlerts(DateRange range, PageInfo pageInfo) {
            return base.Channel.GetAlerts(range, pageInfo);
        }

        public System.Collections.Generic.List<EntityInfo> GetSearchEntityList(SearchEntityType type, System.Collections.Generic.List<string> names) {
            return base.Channel.GetSearchEntityList(type, names);
        }

        /// <summary>
        /// The search family mirrors the main calls, but it takes SearchDataFilter, which also
        /// carries an Exclude set, and sorts by SearchSort.
        /// </summary>
        public int GetSearchCount(SearchEntityType type, SearchDataFilter filter) {
            return base.Channel.GetSearchCount(type, filter);
        }

        public int GetSearchHitsCount(SearchDataFilter filter) {
            return base.Channel.GetSearchHitsCount(filter);
        }

        public System.Collections.Generic.List<SearchEntityData> GetSearchEntitiesStatistics(SearchEntityType entityType, SearchDataFilter filter, PageInfo pageInfo, SearchSort sort) {
            return base.Channel.GetSearchEntitiesStatistics(entityType, filter, pageInfo, sort);
        }

        public System.Collections.Generic.List<ChartData> GetSearchChartData(SearchDataFilter filter, TimeScaleType chartType) {
            return base.Channel.GetSearchChartData(filter, chartType);
        }

        public System.Collections.Generic.List<SearchRequestData> GetSearchRequests(SearchDataFilter filter, PageInfo pageInfo, SearchSort sort) {
            return base.Channel.GetSearchRequests(filter, pageInfo, sort);
        }

        public EntityInfo GetSearchEntityData(SearchEntityType type, int id) {
            return base.Channel.GetSearchEntityData(type, id);
        }

        /// <summary>
        /// The security calls add a BasicPolicyType on top of the usual filter.
        /// </summary>
        public System.Collections.Generic.List<ChartData> GetSecurityChartData(DataFilter filter, BasicPolicyType policyType, TimeScaleType chartType) {
            return base.Channel.GetSecurityChartData(filter, policyType, chartType);
        }

        public int CalculateSecurityCount(BasicPolicyType type, DataFilter filter) {
            return base.Channel.CalculateSecurityCount(type, filter);
        }

        /// <summary>
        /// Virus statistics are paged and sorted with the same PageInfo and SortInfo types as
        /// entity statistics.
        /// </summary>
        public System.Collections.Generic.List<VirusData> GetVirusStatistics(DataFilter filter, PageInfo pageInfo, SortInfo sortInfo) {
            return base.Channel.GetVirusStatistics(filter, pageInfo, sortInfo);
        }
    }
}
