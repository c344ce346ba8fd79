/*
 * Holds data contracts for general settings, licensing and network lookups, in three C# namespaces
 * that all map to the same XML namespace. UserEntity is the shared building block: one Value
 * string whose kind is given by UserEntityType. It is used both for access control and for the
 * users excluded from search-term monitoring. The enums carry explicit values and EnumMember
 * marks, and each DataMember's property name is its wire name.
 */
namespace LANDETRO.WebMonitor.UI.Services.GeneralSettings {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="AccessControlData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AccessControlData {

        [DataMember]
        public List<UserEntity> Users { get; set; }
    }

    [DataContract(Name="UserEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class UserEntity {

        /// <summary>
        /// Value is read according to EntityType. For example, a UserEntity built without setting
        /// EntityType holds 0 and so is sent as User.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public UserEntityType EntityType { get; set; }
    }

    /// <summary>
    /// Only members marked EnumMember can be serialized, and each one is sent by its name. Renaming
    /// a member therefore changes the wire value, while the numbers 0 to 2 are only the C# values.
    /// </summary>
    [DataContract(Name="UserEntityType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum UserEntityType : int {

        [EnumMember]
        User = 0,

        [EnumMember]
        Group = 1,

        [EnumMember]
        IPAddress = 2,
    }

    [DataContract(Name="ApplicationInfo", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ApplicationInfo {

        /// <summary>
        /// An ApplicationInfo whose VersionType is never set holds 0, which is Standalone.
        /// </summary>
        [DataMember]
        public WebMonVersionType VersionType { get; set; }

        [DataMember]
        public string BuildNumber { get; set; }

        [DataMember]
        public string LicenseKey { get; set; }

        [DataMember]
        public string ProductVersion { get; set; }
    }

    [DataContract(Name="WebMonVersionType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum WebMonVersionType : int {

        [EnumMember]
        Standalone = 0,

        [EnumMember]
        Array = 1,
    }

    [DataContract(Name="AnonimizationSettings", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AnonimizationSettings {

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public string FirstPassword { get; set; }

        [DataMember]
        public string SecondPassword { get; set; }
    }

    [DataContract(Name="DatabaseSettings", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class DatabaseSettings {

        /// <summary>
        /// This duplicates the Dal DatabaseSettings contract. The two CLR types share one wire
        /// shape but cannot be assigned to each other.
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

    [DataContract(Name="NotificationsSettingsData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class NotificationsSettingsData {

        [DataMember]
        public string FromEmailAddress { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Port is a plain int with no range check here, so 0 is sent when it is left unset.
        /// </summary>
        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public List<string> RecipientsEmails { get; set; }
    }

    [DataContract(Name="SearchTermsMonitoringSettings", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SearchTermsMonitoringSettings {

        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// This reuses UserEntity, so an excluded entry may name a user, a group or an IP address.
        /// </summary>
        [DataMember]
        public List<UserEntity> ExcludedUsers { get; set; }
    }
}

namespace LANDETRO.WebMonitor.UI.Services.Licensing {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="LicensingInformation", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class LicensingInformation {

        [DataMember]
        public LicensingStatus Status { get; set; }

        [DataMember]
        public int EvaluationDaysRemaining { get; set; }

        [DataMember]
        public bool IsGracePeriod { get; set; }

        [DataMember]
        public bool IsNFRKey { get; set; }

        [DataMember]
        public bool IsWebFilteringActive { get; set; }

        [DataMember]
        public bool IsWebSecurityActive { get; set; }

        [DataMember]
        public bool EnginesDownloadRequired { get; set; }

        /// <summary>
        /// If left unset, this holds DateTime.MinValue, the default of DateTime.
        /// </summary>
        [DataMember]
        public System.DateTime MaintenanceStartDate { get; set; }
    }
}

namespace LANDETRO.WebMonitor.UI.Services.Network {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="NetworkEntityData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class NetworkEntityData {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Email { get; set; }
    }

    [DataContract(Name="SqlServerData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class SqlServerData {

        /// <summary>
        /// A SQL Server is named by server and instance in two separate strings.
        /// </summary>
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string InstanceName { get; set; }
    }
}
