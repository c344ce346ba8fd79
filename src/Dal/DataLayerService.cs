using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Dal {

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="SchemaCheckResult")]
    public enum SchemaCheckResult {
        
        [EnumMember()]
        Valid,
        
        [EnumMember()]
        NotPresent,
        
        [EnumMember()]
        Different,
        
        [EnumMember()]
        ConnectFailed,
        
        [EnumMember()]
        InvalidDatabase,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="StatisticInfo")]
    public enum StatisticInfo {
        
        [EnumMember()]
        Bandwidth,
        
        [EnumMember()]
        Activity,
        
        [EnumMember()]
        BlockedPolicy,
        
        [EnumMember()]
        BlockedAction,
        
        [EnumMember()]
        BlockedPolicyType,
        
        [EnumMember()]
        Security,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="PolicyType")]
    public enum PolicyType {
        
        [EnumMember()]
        Filter,
        
        [EnumMember()]
        Security,
        
        [EnumMember()]
        Download,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://www.landetro.com/WebMonitor/Services/", Name = "TimeScaleType")]
    public enum TimeScaleType {
        
        [EnumMember()]
        Hour,

        [EnumMember()]
        Day,

        [EnumMember()]
        Week,
        
        [EnumMember()]
        Month,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="SortColumns")]
    public enum SortColumns {
        
        [EnumMember()]
        ID,
        
        [EnumMember()]
        Name,
        
        [EnumMember()]
        Time,
        
        [EnumMember()]
        User,
        
        [EnumMember()]
        IP,
        
        [EnumMember()]
        Bandwidth,
        
        [EnumMember()]
        Downloaded,
        
        [EnumMember()]
        Uploaded,
        
        [EnumMember()]
        SurfTime,
        
        [EnumMember()]
        HitsCount,
        
        [EnumMember()]
        UsersCount,
        
        [EnumMember()]
        BlockedHitsCount,
        
        [EnumMember()]
        SitesAccessedCount,
        
        [EnumMember()]
        Policy,
        
        [EnumMember()]
        PoliciesCount,
        
        [EnumMember()]
        PolicyType,
        
        [EnumMember()]
        BasicPolicyType,
        
        [EnumMember()]
        PolicyTypeFiltered,
        
        [EnumMember()]
        PolicyTypeSecurity,
        
        [EnumMember()]
        PolicyTypeDownload,
        
        [EnumMember()]
        PolicyAction,
        
        [EnumMember()]
        PolicyActionBlocked,
        
        [EnumMember()]
        PolicyActionLimited,
        
        [EnumMember()]
        PolicyActionWarned,
        
        [EnumMember()]
        InfectedCount,

        [EnumMember()]
        MaliciousCount,

        [EnumMember()]
        PhishingCount,

        [EnumMember()]
        ReputationIndex,

        [EnumMember()]
        URL,

        [EnumMember()]
        Datastamp,
        
        [EnumMember()]
        Quarantined,
        
        [EnumMember()]
        Security,
        
        [EnumMember()]
        Filter,
        
        [EnumMember()]
        Download,

        [EnumMember()]
        VirusName,

        [EnumMember()]
        StartTime
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="SortOrder")]
    public enum SortOrder {
        
        [EnumMember()]
        SortDefault,
        
        [EnumMember()]
        SortAscending,
        
        [EnumMember()]
        SortDescending,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebMon.Common.Data", Name="SearchEntityType")]
    public enum SearchEntityType {
        
        [EnumMember()]
        SearchTerm,
        
        [EnumMember()]
        Engine,
        
        [EnumMember()]
        User,

        [EnumMember()]
        SearchTermLog,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="SearchSortColumn")]
    public enum SearchSortColumn {
        
        [EnumMember()]
        Name,
        
        [EnumMember()]
        HitsCount,
        
        [EnumMember()]
        TermCount,
        
        [EnumMember()]
        EngineCount,
        
        [EnumMember()]
        UserCount,
        
        [EnumMember()]
        SearchTerm,

        [EnumMember()]
        Datastamp,
        
        [EnumMember()]
        User,
        
        [EnumMember()]
        SearchEngine,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="Metric")]
    public enum Metric {
        
        [EnumMember()]
        Hits,
        
        [EnumMember()]
        BlockedHits,
        
        [EnumMember()]
        Bandwidth,
        
        [EnumMember()]
        Download,
        
        [EnumMember()]
        Upload,
        
        [EnumMember()]
        SurfTime,
    }


    [ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="Dal.IDataLayerService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]	
    public interface IDataLayerService {
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetCount", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetCountResponse")]
        int GetCount(EntityType type, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetHitsCount", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetHitsCountResponse")]
        int GetHitsCount(DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetEntitiesStatistics", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetEntitiesStatisticsResponse")]
        System.Collections.Generic.List<EntityData> GetEntitiesStatistics(EntityType type, StatisticInfo info, DataFilter filter, PageInfo pageInfo, SortInfo sort);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetWebRequests", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetWebRequestsResponse")]
        System.Collections.Generic.List<WebRequestData> GetWebRequests(DataFilter filter, PageInfo pageInfo, SortInfo sort);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetEntityData", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetEntityDataResponse")]
        EntityInfo GetEntityData(EntityType type, long id);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSurfTime", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSurfTimeResponse")]
        int GetSurfTime(EntityType type, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetChartData", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetChartDataResponse")]
        System.Collections.Generic.List<ChartData> GetChartData(Metric metric, DataFilter filter, TimeScaleType chartType);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CalculateSum", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CalculateSumResponse")]
        long CalculateSum(Metric metric, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CalculatePeekDay", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CalculatePeekDayResponse")]
        System.DateTime CalculatePeekDay(Metric metric, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetTopEntity", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetTopEntityResponse")]
        TopEntityData GetTopEntity(EntityType type, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetRank", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetRankResponse")]
        int GetRank(EntityType type, Metric metric, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetFirstHitTime", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetFirstHitTimeResponse")]
        System.DateTime GetFirstHitTime(DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetLastHitTime", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetLastHitTimeResponse")]
        System.DateTime GetLastHitTime(DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetEntityList", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetEntityListResponse")]
        System.Collections.Generic.List<EntityInfo> GetEntityList(EntityType type, System.Collections.Generic.List<string> names);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CreateDatabaseSchema", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CreateDatabaseSchemaResponse")]
        bool CreateDatabaseSchema(DatabaseSettings configuration);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CheckDatabaseVersion", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CheckDatabaseVersionResponse")]
        SchemaCheckResult CheckDatabaseVersion(DatabaseSettings configuration);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetAlerts", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetAlertsResponse")]
        System.Collections.Generic.List<AlertLogData> GetAlerts(DateRange range, PageInfo pageInfo);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchEntityList", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchEntityListResponse")]
        System.Collections.Generic.List<EntityInfo> GetSearchEntityList(SearchEntityType type, System.Collections.Generic.List<string> names);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchCount", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchCountResponse")]
        int GetSearchCount(SearchEntityType type, SearchDataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchHitsCount", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchHitsCountResponse")]
        int GetSearchHitsCount(SearchDataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchEntitiesStatistics", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchEntitiesStatisticsResponse")]
        System.Collections.Generic.List<SearchEntityData> GetSearchEntitiesStatistics(SearchEntityType entityType, SearchDataFilter filter, PageInfo pageInfo, SearchSort sort);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchChartData", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchChartDataResponse")]
        System.Collections.Generic.List<ChartData> GetSearchChartData(SearchDataFilter filter, TimeScaleType chartType);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchRequests", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchRequestsResponse")]
        System.Collections.Generic.List<SearchRequestData> GetSearchRequests(SearchDataFilter filter, PageInfo pageInfo, SearchSort sort);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchEntityData", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSearchEntityDataResponse")]
        EntityInfo GetSearchEntityData(SearchEntityType type, int id);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSecurityChartData", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetSecurityChartDataResponse")]
        System.Collections.Generic.List<ChartData> GetSecurityChartData(DataFilter filter, BasicPolicyType policyType, TimeScaleType chartType);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CalculateSecurityCount", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/CalculateSecurityCountResponse")]
        int CalculateSecurityCount(BasicPolicyType type, DataFilter filter);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetVirusStatistics", ReplyAction="http://www.landetro.com/WebMonitor/Services/IDataLayerService/GetVirusStatisticsResponse")]
        System.Collections.Generic.List<VirusData> GetVirusStatistics(DataFilter filter, PageInfo pageInfo, SortInfo sortInfo);
    }
}
