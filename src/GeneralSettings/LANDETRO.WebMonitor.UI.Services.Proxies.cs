namespace LANDETRO.WebMonitor.UI.Services.GeneralSettings
{
    using System.Runtime.Serialization;
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportedLanguages", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum SupportedLanguages : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        English = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SimplifiedChinese = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TraditionalChinese = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        French = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        German = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Italian = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Russian = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Spanish = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Arabic = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dutch = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Portugese = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Polish = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Turkish = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Czech = 13,
    }
}




namespace LANDETRO.WebMonitor.UI.Services.GeneralSettings
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GeneralSettings.IGeneralSettingsService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IGeneralSettingsService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetAccessControlData", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetAccessControlDataResponse")]
        AccessControlData GetAccessControlData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/UpdateAccessControlData", ReplyAction="http://tempuri.org/IGeneralSettingsService/UpdateAccessControlDataResponse")]
        bool UpdateAccessControlData(LANDETRO.WebMonitor.UI.Services.GeneralSettings.AccessControlData data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetSafeSearchState", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetSafeSearchStateResponse")]
        bool GetSafeSearchState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetSafeSearchState", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetSafeSearchStateResponse")]
        bool SetSafeSearchState(bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetLicenseKey", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetLicenseKeyResponse")]
        string GetLicenseKey();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetLicenseKey", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetLicenseKeyResponse")]
        bool SetLicenseKey(string newKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetApplicationInfo", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetApplicationInfoResponse")]
        ApplicationInfo GetApplicationInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetUserPagesLanguage", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetUserPagesLanguageResponse")]
        SupportedLanguages GetUserPagesLanguage();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetUserPagesLanguage", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetUserPagesLanguageResponse")]
        bool SetUserPagesLanguage(LANDETRO.WebMonitor.UI.Services.GeneralSettings.SupportedLanguages language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetDataRetention", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetDataRetentionResponse")]
        int GetDataRetention();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetDataRetention", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetDataRetentionResponse")]
        bool SetDataRetention(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetFileScanningCache", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetFileScanningCacheResponse")]
        int GetFileScanningCache();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetFileScanningCache", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetFileScanningCacheResponse")]
        bool SetFileScanningCache(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetTemporaryWhiteListHours", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetTemporaryWhiteListHoursResponse")]
        int GetTemporaryWhiteListHours();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetTemporaryWhiteListHours", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetTemporaryWhiteListHoursResponse")]
        bool SetTemporaryWhiteListHours(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetProxyArrayIpAddress", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetProxyArrayIpAddressResponse")]
        string GetProxyArrayIpAddress();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetProxyArrayIpAddress", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetProxyArrayIpAddressResponse")]
        bool SetProxyArrayIpAddress(string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetWebCategorizationState", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetWebCategorizationStateResponse")]
        bool GetWebCategorizationState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetWebCategorizationState", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetWebCategorizationStateResponse")]
        bool SetWebCategorizationState(bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetAlertingSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetAlertingSettingsResponse")]
        NotificationsSettingsData GetAlertingSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetAlertingSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetAlertingSettingsResponse")]
        bool SetAlertingSettings(LANDETRO.WebMonitor.UI.Services.GeneralSettings.NotificationsSettingsData settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetAnonimizationSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetAnonimizationSettingsResponse")]
        AnonimizationSettings GetAnonimizationSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetAnonimizationSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetAnonimizationSettingsResponse")]
        bool SetAnonimizationSettings(LANDETRO.WebMonitor.UI.Services.GeneralSettings.AnonimizationSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/ValidateAnonimizationPassword", ReplyAction="http://tempuri.org/IGeneralSettingsService/ValidateAnonimizationPasswordResponse")]
        bool ValidateAnonimizationPassword(bool firstPassword, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetDatabaseSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetDatabaseSettingsResponse")]
        DatabaseSettings GetDatabaseSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetDatabaseSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetDatabaseSettingsResponse")]
        bool SetDatabaseSettings(LANDETRO.WebMonitor.UI.Services.GeneralSettings.DatabaseSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetSearchTermsMonitoringSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetSearchTermsMonitoringSettingsResponse")]
        SearchTermsMonitoringSettings GetSearchTermsMonitoringSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetSearchTermsMonitoringSettings", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetSearchTermsMonitoringSettingsResponse")]
        bool SetSearchTermsMonitoringSettings(LANDETRO.WebMonitor.UI.Services.GeneralSettings.SearchTermsMonitoringSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/GetSearchTermsMonitoringState", ReplyAction="http://tempuri.org/IGeneralSettingsService/GetSearchTermsMonitoringStateResponse")]
        bool GetSearchTermsMonitoringState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGeneralSettingsService/SetSearchTermsMonitoringState", ReplyAction="http://tempuri.org/IGeneralSettingsService/SetSearchTermsMonitoringStateResponse")]
        bool SetSearchTermsMonitoringState(bool state);
    }
}

namespace LANDETRO.WebMonitor.UI.Services.Licensing
{
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="Licensing.ILicensingService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILicensingService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/ILicensingService/GetLicensingInformation", ReplyAction="http://www.landetro.com/WebMonitor/Services/ILicensingService/GetLicensingInformationRes" +
            "ponse")]
        LicensingInformation GetLicensingInformation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/ILicensingService/GetLicensingStatusString", ReplyAction="http://www.landetro.com/WebMonitor/Services/ILicensingService/GetLicensingStatusString" +
            "Response")]
        string GetLicensingStatusString(LANDETRO.WebMonitor.UI.Services.Licensing.LicensingStatusType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/ILicensingService/IsOEMLicense", ReplyAction="http://www.landetro.com/WebMonitor/Services/ILicensingService/IsOEMLicenseResponse" +
            "")]
        bool IsOEMLicense();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingStatus", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum LicensingStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Evaluation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckFailed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaintenanceExpired = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExpiredEvaluation = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DifferentVersion = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DifferentEdition = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingStatusType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum LicensingStatusType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseStatus = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaintenanceAgreement = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicensedUsers = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DetectedUsers = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotUsed = 5,
    }
}

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    
    
    public enum ActionType : int
    {
        
        None = 0,
        
        Allowed = 1,
        
        Blocked = 2,
        
        Limited = 3,
        
        Warned = 4,
        
        WarnedAndContinue = 5,
        
        All = 6,
        
        AllBlocked = 7,
    }
    
    public enum AlertTimeInterval : int
    {
        
        Hour = 0,
        
        Day = 1,
        
        Week = 2,
    }
    
    public enum AlertType : int
    {
        
        Monitoring = 0,
        
        Bandwidth = 1,
        
        Security = 2,
    }
    
    public enum BandwidthAlertFilter : int
    {
        
        NoFilter = 0,
        
        Categories = 1,
        
        ContentType = 2,
    }
    
    public enum BandwidthAlertThresholdType : int
    {
        
        MB = 0,
        
        GB = 1,
    }
    
    public enum BandwidthAlertTrigger : int
    {
        
        TotalBandwidth = 0,
        
        Downloads = 1,
        
        Uploads = 2,
    }
    
    public enum BandwidthAlertType : int
    {
        
        ForAllUsers = 0,
        
        PerUser = 1,
    }
    
    public enum BandwidthType : int
    {
        
        All = 0,
        
        Downloads = 1,
        
        Uploads = 2,
    }
    
    public enum BasicPolicyType : int
    {
        
        Antiphishing = 0,
        
        DownloadControl = 1,
        
        WebFiltering = 2,
        
        ScanEngines = 3,
        
        Blacklist = 4,
        
        WebBrowsing = 5,
        
        InstantMessaging = 6,
        
        StreamingMedia = 7,
        
        ThreatTrack = 8,
    }
    
    public enum BlockedInfoType : int
    {
        
        Basic = 0,
        
        PolicyAction = 1,
        
        PolicyType = 2,
    }
    
    public enum CategoryTypeAction : int
    {
        
        Allow = 0,
        
        Warn = 1,
        
        Quarantine = 2,
        
        Block = 3,
    }
    
    public enum DatabaseType : int
    {
        
        Embeded = 0,
        
        SQLServer = 1,
    }
    
    public enum DatabaseVerificationStatus : int
    {
        
        Valid = 0,
        
        OutOfDate = 1,
        
        NotPresent = 2,
        
        ServerUnreachable = 3,
        
        InvalidDatabase = 4,
    }
    
    public enum EngineStatus : int
    {
        
        Off = 0,
        
        On = 1,
        
        Updating = 2,
    }
    
    public enum EngineStatusType : int
    {
        
        BitDefenderGeneralStatus = 1,
        
        KasperskyGeneralStatus = 2,
        
        VipreGeneralStatus = 3,
        
        BrightCloudStatus = 4,
        
        BitDefenderLicenceStatus = 5,
        
        KasperskyLicenceStatus = 6,
        
        VipreLicenceStatus = 7,
        
        BrightCloudLicenceStatus = 8,
        
        AntiPhishingGeneralStatus = 9,
        
        AntiPhishingLicenseStatus = 10,
    }
    
    public enum EngineType : int
    {
        
        BitDefender = 1,
        
        Kaspersky = 2,
        
        Vipre = 3,
        
        BrightCloud = 4,
        
        AntiPhishing = 5,
        
        ThreatTrack = 6,
        
        InstantMessaging = 7,
        
        StreamingMedia = 8,
    }
    
    public enum ExportType : int
    {
        
        PDF = 0,
        
        XLS = 1,
        
        DOC = 2,
    }
    
    public enum FilterType : int
    {
        
        Categories = 0,
        
        Domains = 1,
        
        Sites = 2,
        
        Users = 3,
        
        EventLog = 4,
        
        Policies = 5,
        
        PolicyActions = 6,
        
        PolicyTypes = 7,
        
        SearchEngines = 8,
        
        SearchTerms = 9,
        
        Viruses = 10,
    }
    
    public enum Language : int
    {
        
        English = 0,
        
        Arabic = 1,
        
        SimplifiedChinese = 2,
        
        TraditionalChinese = 3,
        
        Czech = 4,
        
        Dutch = 5,
        
        French = 6,
        
        German = 7,
        
        Italian = 8,
        
        Portugese = 9,
        
        Polish = 10,
        
        Russian = 11,
        
        Spanish = 12,
        
        Turkish = 13,
    }
    
    public enum LicensingStatus : int
    {
        
        Evaluation = 0,
        
        Active = 1,
        
        CheckFailed = 2,
        
        MaintenanceExpired = 3,
        
        ExpiredEvaluation = 4,
        
        DifferentVersion = 5,
        
        DifferentEdition = 6,
    }
    
    public enum MonitoringAlertTrigger : int
    {
        
        SitesAccessed = 0,
        
        Blocks = 1,
        
        WarningsBypassed = 2,
    }
    
    public enum PageType : int
    {
        
        Bandwidth = 0,
        
        Activity = 1,
        
        AllowedOnly = 2,
        
        FilteredOnly = 3,
        
        Security = 4,
    }
    
    public enum PolicyActionType : int
    {
        
        Allow = 0,
        
        Block = 1,
        
        BlockAndQuarantine = 2,
        
        BlockAndDelete = 3,
        
        Warn = 4,
        
        WarnAndAllow = 5,
        
        AccessRequest = 6,
        
        Drop = 7,
        
        None = 8,
    }
    
    public enum PolicyType : int
    {
        
        Filter = 1,
        
        Security = 2,
        
        Download = 3,
    }
    
    public enum PolicyUserType : int
    {
        
        None = 0,
        
        User = 1,
        
        Group = 2,
        
        Ip = 3,
        
        IpRange = 4,
    }
    
    public enum RealTimeRequestStatus : int
    {
        
        Connecting = 0,
        
        Downloading = 1,
        
        Cancelled = 2,
    }
    
    public enum ReportDateRangeType : int
    {
        
        Today = 0,
        
        Yesterday = 1,
        
        ThisWeek = 2,
        
        LastWeek = 3,
        
        ThisMonth = 4,
        
        LastMonth = 5,
        
        Custom = 6,
    }
    
    public enum ReportOnData : int
    {
        
        All = 0,
        
        DownloadAllowed = 1,
        
        UploadFiltered = 2,
    }
    
    public enum ReportPolicyAction : int
    {
        
        Blocked = 0,
        
        Limited = 1,
        
        Warned = 2,
    }
    
    public enum ReportPolicyType : int
    {
        
        Download = 0,
        
        Filter = 1,
        
        Security = 2,
    }
    
    public enum ReportScheduleType : int
    {
        
        Once = 0,
        
        Daily = 1,
        
        Weekly = 2,
        
        Monthly = 3,
    }
    
    public enum ReportType : int
    {
        
        Starred = 0,
        
        Bandwidth = 1,
        
        Activity = 2,
        
        Security = 3,
    }
    
    public enum ReportUserType : int
    {
        
        None = 0,
        
        User = 1,
        
        Group = 2,
        
        Ip = 3,
    }
    
    public enum SQLServerAuthentificationType : int
    {
        
        WindowsAuthentification = 0,
        
        SQLServerAuthentification = 1,
    }
    
    public enum SecurityPolicyAction : int
    {
        
        Block = 0,
        
        Warn = 1,
        
        AccessRequest = 2,
    }
    
    public enum SortColumn : int
    {
        
        ActivityPageName = 0,
        
        ActivityPageSurfTime = 1,
        
        ActivityPageWebRequests = 2,
        
        ActivityPageFiltered = 3,
        
        ActivityPageUsers = 4,
        
        ActivityPageSites = 5,
        
        ActivityPageAverageTime = 6,
        
        ActivityPageTime = 7,
        
        ActivityPageUser = 8,
        
        ActivityPageIp = 9,
        
        ActivityPageAction = 10,
        
        ActivityPageReputationIndex = 11,
        
        BandwidthPageName = 12,
        
        BandwidthPageBandwidth = 13,
        
        BandwidthPageDownload = 14,
        
        BandwidthPageUpload = 15,
        
        BandwidthPageWebRequest = 16,
        
        BandwidthPageTime = 17,
        
        BandwidthPageUser = 18,
        
        BandwidthPageIP = 19,
        
        FilteredActivityPageName = 20,
        
        FilteredActivityPageBreached = 21,
        
        FilteredActivityPagePolicies = 22,
        
        FilteredActivityPageUsers = 23,
        
        FilteredActivityPageBlocked = 24,
        
        FilteredActivityPageLimited = 25,
        
        FilteredActivityPageWarned = 26,
        
        FilteredActivityPageDate = 27,
        
        FilteredActivityPageTime = 28,
        
        FilteredActivityPageUser = 29,
        
        FilteredActivityPageIp = 30,
        
        FilteredActivityPagePolicyName = 31,
        
        FilteredActivityPagePolicyType = 32,
        
        FilteredActivityPageAction = 33,
        
        FilteredActivityPageType = 34,
        
        FilteredActivityPageSecurity = 35,
        
        FilteredActivityPageFilter = 36,
        
        FilteredActivityPageDownload = 37,
        
        QuarantineName = 38,
        
        QuarantineQuarantined = 39,
        
        QuarantineSecurity = 40,
        
        QuarantineFilter = 41,
        
        QuarantineDownload = 42,
        
        QuarantineIp = 43,
        
        QuarantineUrl = 44,
        
        QuarantinePolicyType = 45,
        
        QuarantineDate = 46,
        
        SearchHits = 47,
        
        SearchEngine = 48,
        
        SearchTerm = 49,
        
        SecurityPageName = 50,
        
        SecurityPageBreached = 51,
        
        SecurityPageInfected = 52,
        
        SecurityPageMalicious = 53,
        
        SecurityPagePhishing = 54,
        
        SecurityPageUsers = 55,
        
        SecurityPageVirusName = 56,
        
        SecurityPageVirusHits = 57,
        
        SecurityPageTime = 58,
        
        SecurityPageUser = 59,
        
        SecurityPageIp = 60,
        
        SecurityPageReputationIndex = 61,
        
        SecurityPageBasicPolicyType = 62,
    }
    
    public enum SortOrder : int
    {
        
        Default = 0,
        
        Ascending = 1,
        
        Descending = 2,
    }
    
    public enum SslCertificateType : int
    {
        
        Cert = 0,
        
        Pfx = 1,
    }
    
    public enum StatisticInfo : int
    {
        
        Bandwidth = 0,
        
        Activity = 1,
        
        BlockedPolicy = 2,
        
        BlockedAction = 3,
        
        BlockedPolicyType = 4,
        
        Searches = 5,
    }
    
    public enum TemporaryPolicyType : int
    {
        
        For = 0,
        
        Until = 1,
    }
    
    public enum TimeScale : int
    {
        
        Hour = 0,
        
        Day = 1,
        
        Week = 2,
        
        Month = 3,
    }
    
    public enum UpdateFrequencyType : int
    {
        
        FrequencyCheckEveryNoMinutes = 0,
        
        FrequencyDailyAt = 1,
    }
    
    public enum WPADIPAddressType : int
    {
        
        DNS = 0,
        
        DHCP = 1,
    }
    
    public enum WhitelistPolicyType : int
    {
        
        Permanent = 0,
        
        Temporary = 1,
    }
}

namespace LANDETRO.WebMonitor.UI.Services.Network
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="Network.INetworkService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface INetworkService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/LoadUsers", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/LoadUsersResponse")]
        System.Collections.Generic.List<NetworkEntityData> LoadUsers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/LoadGroups", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/LoadGroupsResponse")]
        System.Collections.Generic.List<NetworkEntityData> LoadGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/ValidateUserOrGroup", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/ValidateUserOrGroupResponse" +
            "")]
        NetworkEntityData ValidateUserOrGroup(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/ValidateGroup", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/ValidateGroupResponse")]
        NetworkEntityData ValidateGroup(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/ValidateUser", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/ValidateUserResponse")]
        NetworkEntityData ValidateUser(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/GetSqlServerList", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/GetSqlServerListResponse")]
        System.Collections.Generic.List<SqlServerData> GetSqlServerList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/GetDatabaseList", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/GetDatabaseListResponse")]
        System.Collections.Generic.List<string> GetDatabaseList(string serverInstance, string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/INetworkService/GetTrustedDatabaseList", ReplyAction="http://www.landetro.com/WebMonitor/Services/INetworkService/GetTrustedDatabaseListRespon" +
            "se")]
        System.Collections.Generic.List<string> GetTrustedDatabaseList(string serverInstance);
    }
}

namespace LANDETRO.WebMonitor.UI.Services.PolicySettings
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrowsingPolicyTimeUnits", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum BrowsingPolicyTimeUnits : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Minutes = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hours = 1,
    }
}
