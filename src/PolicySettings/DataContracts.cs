/*
 * Defines the policy-settings data contracts that DataContractSerializer maps to and from service
 * messages. BasePolicyData holds the fields that full policies share, and WebBrowsingPolicyData,
 * SecurityPolicyData and DownloadPolicyData extend it, so their messages carry the base members
 * before their own. Lighter types nest inside these: a SecurityPolicyEntity points at a FileType,
 * and a FileTypeCategory groups FileTypes. Each DataContract Name fixes the type's wire name, so a
 * class can be renamed safely. Member wire names come from property names, so renaming a property
 * changes the message.
 */
namespace LANDETRO.WebMonitor.UI.Services.PolicySettings {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract(Name="BasePolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BasePolicyData : INotifyPropertyChanged {

        /// <summary>
        /// Not a data member, so it is never serialized. The serializer runs no constructors or
        /// initializers, so a deserialized instance starts with no subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No member sets Order or IsRequired. The serializer writes them alphabetically
        /// (Description, ID, IsActive, IsDefault, Name, PolicyViolationNotification, Users) and
        /// leaves absent ones at their defaults: null for strings and lists, Guid.Empty for ID,
        /// false for flags.
        /// </summary>
        [DataMember]
        public System.Guid ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Arrives null rather than empty when the message omits it, so readers check for null
        /// before iterating.
        /// </summary>
        [DataMember]
        public List<UserEntity> Users { get; set; }

        [DataMember]
        public PolicyViolationNotificationData PolicyViolationNotification { get; set; }

        /// <summary>
        /// The ?. reads the event once. A raise with no subscribers, including on a freshly
        /// deserialized object, therefore does nothing instead of throwing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [DataContract(Name="PolicySettingsInformation", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class PolicySettingsInformation {

        [DataMember]
        public System.Guid ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Order travels as a plain int, also in the list passed to ReorderPolicies, and nothing
        /// here checks that values are unique or contiguous.
        /// </summary>
        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public List<UserEntity> Users { get; set; }
    }

    [DataContract(Name="UserEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class UserEntity {

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public UserEntityType EntityType { get; set; }
    }

    [DataContract(Name="PolicyViolationNotificationData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class PolicyViolationNotificationData {

        [DataMember]
        public string AdminMessage { get; set; }

        /// <summary>
        /// A list of plain strings, with no address validation or duplicate removal here.
        /// </summary>
        [DataMember]
        public List<string> AdminNotificationEmails { get; set; }

        [DataMember]
        public bool NotifyAdministrators { get; set; }

        [DataMember]
        public bool NotifyUsers { get; set; }

        [DataMember]
        public string UserMessage { get; set; }
    }

    [DataContract(Name="WhitelistPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WhitelistPolicyData {

        [DataMember]
        public List<string> Websites { get; set; }

        [DataMember]
        public List<UserEntity> Users { get; set; }

        /// <summary>
        /// Each entry pairs one TemporaryPolicyData (URL and end time) with one UserEntity, so the
        /// same URL for two users takes two entries.
        /// </summary>
        [DataMember]
        public List<TemporaryWhitelistData> TemporaryData { get; set; }
    }

    [DataContract(Name="TemporaryWhitelistData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class TemporaryWhitelistData {

        [DataMember]
        public TemporaryPolicyData Data { get; set; }

        [DataMember]
        public UserEntity User { get; set; }
    }

    [DataContract(Name="TemporaryPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class TemporaryPolicyData {

        [DataMember]
        public string URL { get; set; }

        /// <summary>
        /// The DateTime Kind travels with the value. A UTC value is written with a Z marker, a
        /// local one with its offset, and an unspecified one with neither, so the receiver reads
        /// the last as unspecified.
        /// </summary>
        [DataMember]
        public System.DateTime EndTime { get; set; }
    }

    [DataContract(Name="BlacklistPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BlacklistPolicyData {

        /// <summary>
        /// Has the same Websites and Users shape as WhitelistPolicyData but no temporary entries.
        /// The two are separate types, so a change to one doesn't carry to the other.
        /// </summary>
        [DataMember]
        public List<string> Websites { get; set; }

        [DataMember]
        public List<UserEntity> Users { get; set; }
    }

    [DataContract(Name="WebBrowsingPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WebBrowsingPolicyData : BasePolicyData {

        [DataMember]
        public List<string> ExcludedWebsites { get; set; }

        [DataMember]
        public List<string> LimitedSites { get; set; }

        /// <summary>
        /// Uses the same Category type that GetWebsiteContentCategories returns inside each
        /// CategoryType, so an entry from that tree fits this list as is.
        /// </summary>
        [DataMember]
        public List<Category> LimitedCategories { get; set; }

        [DataMember]
        public BrowsingPolicyDownloadData DownloadingFilter { get; set; }

        [DataMember]
        public BrowsingPolicyFilterData BrowsingFilter { get; set; }
    }

    [DataContract(Name="BrowsingPolicyDownloadData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BrowsingPolicyDownloadData {

        /// <summary>
        /// Period, Units and Value are read as one triple. For example, Value 5 with Units GB (1)
        /// and Period Week (1) travels as those three separate fields. No unit conversion happens,
        /// so 5 GB and 5120 MB are different values on the wire.
        /// </summary>
        [DataMember]
        public BrowsingPolicyTimePeriod Period { get; set; }

        [DataMember]
        public BrowsingPolicyDataUnits Units { get; set; }

        [DataMember]
        public long Value { get; set; }
    }

    [DataContract(Name="BrowsingPolicyFilterData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class BrowsingPolicyFilterData {

        [DataMember]
        public BrowsingPolicyTimePeriod Period { get; set; }

        /// <summary>
        /// Shares Period with BrowsingPolicyDownloadData but takes BrowsingPolicyTimeUnits for
        /// Units, so the two types aren't interchangeable although their shapes match.
        /// </summary>
        [DataMember]
        public BrowsingPolicyTimeUnits Units { get; set; }

        [DataMember]
        public long Value { get; set; }
    }

    [DataContract(Name="Category", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class Category {

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Name="CategoryType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class CategoryType {

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<Category> Categories { get; set; }
    }

    [DataContract(Name="FileTypeCategory", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class FileTypeCategory {

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<FileType> FileTypes { get; set; }
    }

    [DataContract(Name="FileType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class FileType {

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Custom entries carry a ContentType string and Description of their own instead of a
        /// reference to a FileType.
        /// </summary>
        [DataMember]
        public string ContentType { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

    [DataContract(Name="SecurityPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SecurityPolicyData : BasePolicyData {

        /// <summary>
        /// Three independent engine flags: none, one or several may be true. Nothing here ties them
        /// to the per-engine state calls on PolicySettingsServiceClient.
        /// </summary>
        [DataMember]
        public bool UseBitDefender { get; set; }

        [DataMember]
        public bool UseKaspersky { get; set; }

        [DataMember]
        public bool UseVipre { get; set; }

        /// <summary>
        /// EntityPolicyList keys entries by a full FileType object, while CustomEntityPolicyList
        /// keys them by a ContentType string. The two lists serialize independently and either may
        /// be null.
        /// </summary>
        [DataMember]
        public List<SecurityPolicyEntity> EntityPolicyList { get; set; }

        [DataMember]
        public List<CustomSecurityPolicyEntity> CustomEntityPolicyList { get; set; }
    }

    [DataContract(Name="SecurityPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SecurityPolicyEntity {

        [DataMember]
        public FileType FileType { get; set; }

        [DataMember]
        public bool IsScanned { get; set; }

        [DataMember]
        public PolicyAction PolicyAction { get; set; }

        [DataMember]
        public bool ShowDownloadWindow { get; set; }
    }

    [DataContract(Name="CustomSecurityPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class CustomSecurityPolicyEntity {

        [DataMember]
        public string ContentType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsScanned { get; set; }

        [DataMember]
        public bool ShowDownloadWindow { get; set; }

        [DataMember]
        public PolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="DownloadPolicyData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DownloadPolicyData : BasePolicyData {

        [DataMember]
        public List<DownloadPolicyEntity> EntityPolicyList { get; set; }

        [DataMember]
        public List<CustomDownloadPolicyEntity> CustomEntityPolicyList { get; set; }
    }

    [DataContract(Name="DownloadPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DownloadPolicyEntity {

        [DataMember]
        public FileType FileType { get; set; }

        [DataMember]
        public PolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="CustomDownloadPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class CustomDownloadPolicyEntity {

        [DataMember]
        public string ContentType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public PolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="StreamingMediaPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class StreamingMediaPolicyEntity {

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public PolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="IMControlPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class IMControlPolicyEntity {

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public PolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="WebFilteringPolicyEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WebFilteringPolicyEntity {

        /// <summary>
        /// WebFilteringPolicyAction is a different enum type from PolicyAction, so a value of one
        /// can't be assigned to the other without a cast.
        /// </summary>
        [DataMember]
        public Category Value { get; set; }

        [DataMember]
        public WebFilteringPolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="WebFilteringOverrideEntityPolicy", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WebFilteringOverrideEntityPolicy {

        [DataMember]
        public List<Category> Categories { get; set; }

        [DataMember]
        public WebFilteringPolicyAction PolicyAction { get; set; }
    }

    [DataContract(Name="WebGradeReputationData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WebGradeReputationData {

        [DataMember]
        public bool EnableBlocking { get; set; }

        /// <summary>
        /// A plain int with no range check here, so any value goes to the service as is.
        /// </summary>
        [DataMember]
        public int ThresholdIndex { get; set; }
    }

    [DataContract(Name="AntivirusScanningEngineOptions", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AntivirusScanningEngineOptions {

        [DataMember]
        public bool IsTriggerActionForCorruptedFilesEnabled { get; set; }

        [DataMember]
        public bool IsTriggerActionForHiddenFilesEnabled { get; set; }

        [DataMember]
        public bool IsTriggerActionForSuspiciousFilesEnabled { get; set; }
    }

    /// <summary>
    /// EnumMember makes the serializer write the member name, not the number. Renaming a member
    /// breaks the exchange, while renumbering changes only casts from stored ints. A value outside
    /// Day, Week and Month fails serialization.
    /// </summary>
    [DataContract(Name="BrowsingPolicyTimePeriod", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum BrowsingPolicyTimePeriod : int {

        [EnumMember]
        Day = 0,

        [EnumMember]
        Week = 1,

        [EnumMember]
        Month = 2,
    }

    /// <summary>
    /// default(BrowsingPolicyDataUnits) is MB (0), so a BrowsingPolicyDownloadData whose Units is
    /// never set serializes as MB.
    /// </summary>
    [DataContract(Name="BrowsingPolicyDataUnits", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum BrowsingPolicyDataUnits : int {

        [EnumMember]
        MB = 0,

        [EnumMember]
        GB = 1,
    }

    /// <summary>
    /// Numbering starts at 1, so default(AntivirusEngine), which is 0, is not a member. An unset
    /// AntivirusEngine value fails serialization instead of naming an engine.
    /// </summary>
    [DataContract(Name="AntivirusEngine", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum AntivirusEngine : int {

        [EnumMember]
        BitDefender = 1,

        [EnumMember]
        Kaspersky = 2,

        [EnumMember]
        Vipre = 3,
    }
}
