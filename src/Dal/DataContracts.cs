/*
 * Defines the data that crosses the data-layer service. Filter, sort and page settings go in;
 * counts, chart points, per-entity statistics, single requests, alerts and database settings come
 * back. EntityData is the root of a tree in which the bandwidth, activity, blocked and security
 * figures each nest further objects, down to plain int and long counters. No DataMember sets a
 * Name or Order, so each property's name is its wire name and members are written in alphabetical
 * order. Renaming a property therefore changes the contract, while reordering the declarations
 * does not.
 */
namespace LANDETRO.WebMonitor.UI.Services.Dal {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="DataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DataFilter {

        /// <summary>
        /// DateRange, Include and NameFilter are independent parts of one filter, and nothing here
        /// requires any of them to be set.
        /// </summary>
        [DataMember]
        public DateRange DateRange { get; set; }

        [DataMember]
        public BasicDataFilter Include { get; set; }

        [DataMember]
        public string NameFilter { get; set; }
    }

    [DataContract(Name="SearchDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SearchDataFilter {

        [DataMember]
        public DateRange DateRange { get; set; }

        /// <summary>
        /// A search filter carries both an Include set and an Exclude set of the same shape,
        /// whereas DataFilter has only Include.
        /// </summary>
        [DataMember]
        public BasicSearchDataFilter Include { get; set; }

        [DataMember]
        public BasicSearchDataFilter Exclude { get; set; }

        [DataMember]
        public string NameFilter { get; set; }
    }

    [DataContract(Name="BasicSearchDataFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BasicSearchDataFilter {

        /// <summary>
        /// User and engine ids are int here, while EntityInfo and GetEntityData use long ids.
        /// </summary>
        [DataMember]
        public List<int> UserIDs { get; set; }

        [DataMember]
        public List<int> EngineIDs { get; set; }

        [DataMember]
        public List<string> SearchTerms { get; set; }
    }

    [DataContract(Name="SortInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SortInfo {

        /// <summary>
        /// Column and direction travel together. Both are enums, so a SortInfo created without
        /// setting them sends each enum's zero value.
        /// </summary>
        [DataMember]
        public SortColumns SortColumn { get; set; }

        [DataMember]
        public SortOrder SortDirection { get; set; }
    }

    [DataContract(Name="SearchSort", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SearchSort {
    }

    [DataContract(Name="ChartData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ChartData {

        /// <summary>
        /// One chart point: a DateTime key and a long value. The chart calls of
        /// DataLayerServiceClient return these in lists.
        /// </summary>
        [DataMember]
        public System.DateTime Key { get; set; }

        [DataMember]
        public long Value { get; set; }
    }

    [DataContract(Name="EntityInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class EntityInfo {

        /// <summary>
        /// A bare reference of id plus display name. It is reused for the IP, user and policy of a
        /// web request, for top entities and for entity lookups.
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Name="EntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class EntityData {

        /// <summary>
        /// Each section is a reference type, so an EntityData built without them holds null in
        /// every section.
        /// </summary>
        [DataMember]
        public EntityInfo Data { get; set; }

        [DataMember]
        public BandwidthData Bandwidth { get; set; }

        [DataMember]
        public ActivityData Activity { get; set; }

        [DataMember]
        public BlockedData Blocked { get; set; }

        [DataMember]
        public SecurityData Security { get; set; }
    }

    [DataContract(Name="BandwidthData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BandwidthData {

        /// <summary>
        /// Byte counts are long, so totals past 2,147,483,647 bytes still fit, which an int could
        /// not hold.
        /// </summary>
        [DataMember]
        public long BytesDownloaded { get; set; }

        [DataMember]
        public long BytesUploaded { get; set; }
    }

    [DataContract(Name="ActivityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ActivityData {

        /// <summary>
        /// Only HitsCount is long in this contract; surf minutes and the other counts are int.
        /// </summary>
        [DataMember]
        public int SurfTimeMinutes { get; set; }

        [DataMember]
        public long HitsCount { get; set; }

        [DataMember]
        public int BlockedCount { get; set; }

        [DataMember]
        public int SitesCount { get; set; }

        [DataMember]
        public int UsersCount { get; set; }
    }

    [DataContract(Name="BlockedData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedData {

        /// <summary>
        /// HitsCount is int here, unlike the long HitsCount in ActivityData and SecurityPolicyData.
        /// </summary>
        [DataMember]
        public int HitsCount { get; set; }

        [DataMember]
        public BlockedActionData Action { get; set; }

        [DataMember]
        public BlockedPolicyTypeData PolicyType { get; set; }

        [DataMember]
        public BlockedPolicyData Policy { get; set; }
    }

    [DataContract(Name="BlockedActionData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedActionData {

        /// <summary>
        /// BlockedActionData and BlockedPolicyTypeData share one shape: an entity-side breakdown of
        /// their own type plus a BlockedPoliciesData holding policy and user counts.
        /// </summary>
        [DataMember]
        public BlockedActionEntityData Entity { get; set; }

        [DataMember]
        public BlockedPoliciesData Policy { get; set; }
    }

    [DataContract(Name="BlockedActionEntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedActionEntityData {

        [DataMember]
        public int BlockedRequestsCount { get; set; }

        [DataMember]
        public int LimitedRequestsCount { get; set; }

        [DataMember]
        public int WarnedRequestsCount { get; set; }

        [DataMember]
        public int WarnedAndContinueRequestsCount { get; set; }
    }

    [DataContract(Name="BlockedPolicyTypeData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedPolicyTypeData {

        [DataMember]
        public BlockedPolicyTypeEntityData Entity { get; set; }

        [DataMember]
        public BlockedPoliciesData Policy { get; set; }
    }

    [DataContract(Name="BlockedPolicyTypeEntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedPolicyTypeEntityData {

        [DataMember]
        public int SecurityCount { get; set; }

        [DataMember]
        public int FilteredCount { get; set; }

        [DataMember]
        public int DownloadCount { get; set; }
    }

    [DataContract(Name="BlockedPoliciesData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedPoliciesData {

        /// <summary>
        /// Holds the policy-side counts that both blocked breakdowns reference.
        /// </summary>
        [DataMember]
        public int PoliciesCount { get; set; }

        [DataMember]
        public int UsersCount { get; set; }
    }

    [DataContract(Name="BlockedPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlockedPolicyData {

        [DataMember]
        public PolicyType PolicyType { get; set; }

        [DataMember]
        public ActionType Action { get; set; }

        [DataMember]
        public int UsersCount { get; set; }
    }

    [DataContract(Name="SecurityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SecurityData {

        [DataMember]
        public SecurityPolicyData Policy { get; set; }

        [DataMember]
        public SecurityEntityData Entity { get; set; }
    }

    [DataContract(Name="SecurityPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SecurityPolicyData {

        [DataMember]
        public long HitsCount { get; set; }

        [DataMember]
        public int UsersCount { get; set; }
    }

    [DataContract(Name="SecurityEntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SecurityEntityData {

        /// <summary>
        /// BlockedSecurityCount is long, while the three counts after it are int.
        /// </summary>
        [DataMember]
        public long BlockedSecurityCount { get; set; }

        [DataMember]
        public int InfectedCount { get; set; }

        [DataMember]
        public int MaliciousCount { get; set; }

        [DataMember]
        public int PhishingCount { get; set; }
    }

    [DataContract(Name="WebRequestData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WebRequestData {

        /// <summary>
        /// One logged request, carrying its action, both policy-type fields, bandwidth, three
        /// EntityInfo references, a reputation index, a timestamp and the URL.
        /// </summary>
        [DataMember]
        public ActionType Action { get; set; }

        [DataMember]
        public BasicPolicyType BasicPolicyType { get; set; }

        [DataMember]
        public PolicyType PolicyType { get; set; }

        [DataMember]
        public BandwidthData Bandwidth { get; set; }

        [DataMember]
        public EntityInfo IP { get; set; }

        [DataMember]
        public EntityInfo User { get; set; }

        [DataMember]
        public EntityInfo Policy { get; set; }

        [DataMember]
        public int ReputationIndex { get; set; }

        [DataMember]
        public System.DateTime Timestamp { get; set; }

        [DataMember]
        public string URL { get; set; }
    }

    [DataContract(Name="TopEntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class TopEntityData {

        /// <summary>
        /// The top entity for a filter, as returned by GetTopEntity, with int hit and user counts.
        /// </summary>
        [DataMember]
        public EntityInfo Entity { get; set; }

        [DataMember]
        public int HitsCount { get; set; }

        [DataMember]
        public int UsersCount { get; set; }
    }

    [DataContract(Name="VirusData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class VirusData {

        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long HitsCount { get; set; }

        /// <summary>
        /// The name is UserCount, singular, unlike the UsersCount of the other contracts. Renaming
        /// it to match would change the wire name.
        /// </summary>
        [DataMember]
        public int UserCount { get; set; }
    }

    [DataContract(Name="AlertLogData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AlertLogData {

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The user is a plain string here rather than an EntityInfo.
        /// </summary>
        [DataMember]
        public string User { get; set; }

        [DataMember]
        public System.DateTime TriggerDate { get; set; }

        [DataMember]
        public string NotificationMessage { get; set; }

        [DataMember]
        public ActionAlertType AlertType { get; set; }
    }

    [DataContract(Name="SearchEntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SearchEntityData {
    }

    [DataContract(Name="SearchRequestData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SearchRequestData {
    }

    [DataContract(Name="DatabaseSettings", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DatabaseSettings {

        /// <summary>
        /// This contract has the same Name, Namespace and members as
        /// GeneralSettings.DatabaseSettings, so the two CLR types match on the wire but not in C#.
        /// CreateDatabaseSchema and CheckDatabaseVersion take this one.
        /// </summary>
        [DataMember]
        public AuthentificationType AuthentificationType { get; set; }

        [DataMember]
        public DatabaseType DatabaseType { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string EmbededDatabasePath { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string SQLServerAddress { get; set; }

        [DataMember]
        public string UserName { get; set; }
    }
}
