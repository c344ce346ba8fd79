namespace LANDETRO.WebMonitor.UI.Services.PolicySettings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PolicySettingType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum PolicySettingType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebBrowsing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebFiltering = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IMPolicies = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMPolicies = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DCPolicies = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VSPolicies = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserEntityType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum UserEntityType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IPAddress = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PolicyAction", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum PolicyAction : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Allow = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Block = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockAndQuarantine = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockAndDelete = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warn = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WarnAndAllow = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessRequest = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Drop = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebFilteringPolicyAction", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum WebFilteringPolicyAction : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Allow = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warn = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quarantine = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Block = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PolicySettings.IPolicySettingsService")]
    public interface IPolicySettingsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetPolicies", ReplyAction="http://tempuri.org/IPolicySettingsService/GetPoliciesResponse")]
        System.Collections.Generic.List<PolicySettingsInformation> GetPolicies(PolicySettingType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/RemovePolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/RemovePolicyResponse")]
        bool RemovePolicy(PolicySettingType type, System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/ReorderPolicies", ReplyAction="http://tempuri.org/IPolicySettingsService/ReorderPoliciesResponse")]
        bool ReorderPolicies(PolicySettingType type, System.Collections.Generic.List<PolicySettingsInformation> list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetPolicyState", ReplyAction="http://tempuri.org/IPolicySettingsService/SetPolicyStateResponse")]
        bool SetPolicyState(PolicySettingType type, System.Guid id, bool flag);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetWhitelistPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetWhitelistPolicyResponse")]
        WhitelistPolicyData GetWhitelistPolicy();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateWhitelistPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateWhitelistPolicyResponse")]
        bool UpdateWhitelistPolicy(WhitelistPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetBlacklistPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetBlacklistPolicyResponse")]
        BlacklistPolicyData GetBlacklistPolicy();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateBlacklistPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateBlacklistPolicyResponse")]
        bool UpdateBlacklistPolicy(BlacklistPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetWebBrowsingPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetWebBrowsingPolicyResponse")]
        WebBrowsingPolicyData GetWebBrowsingPolicy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateWebBrowsingPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateWebBrowsingPolicyResponse")]
        bool UpdateWebBrowsingPolicy(WebBrowsingPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetStreamingMediaPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetStreamingMediaPolicyResponse")]
        StreamingMediaPolicyData GetStreamingMediaPolicy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateStreamingMediaPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateStreamingMediaPolicyResponse")]
        bool UpdateStreamingMediaPolicy(StreamingMediaPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetIMControlPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetIMControlPolicyResponse")]
        IMControlPolicyData GetIMControlPolicy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateIMControlPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateIMControlPolicyResponse")]
        bool UpdateIMControlPolicy(IMControlPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetWebFilteringPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetWebFilteringPolicyResponse")]
        WebFilteringPolicyData GetWebFilteringPolicy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateWebFilteringPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateWebFilteringPolicyResponse")]
        bool UpdateWebFilteringPolicy(WebFilteringPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetWebsiteContentCategories", ReplyAction="http://tempuri.org/IPolicySettingsService/GetWebsiteContentCategoriesResponse")]
        System.Collections.Generic.List<CategoryType> GetWebsiteContentCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetScanningFileCategories", ReplyAction="http://tempuri.org/IPolicySettingsService/GetScanningFileCategoriesResponse")]
        System.Collections.Generic.List<FileTypeCategory> GetScanningFileCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetSecurityPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetSecurityPolicyResponse")]
        SecurityPolicyData GetSecurityPolicy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateSecurityPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateSecurityPolicyResponse")]
        bool UpdateSecurityPolicy(SecurityPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetDownloadPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/GetDownloadPolicyResponse")]
        DownloadPolicyData GetDownloadPolicy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/UpdateDownloadPolicy", ReplyAction="http://tempuri.org/IPolicySettingsService/UpdateDownloadPolicyResponse")]
        bool UpdateDownloadPolicy(DownloadPolicyData policy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetAntiphishingState", ReplyAction="http://tempuri.org/IPolicySettingsService/GetAntiphishingStateResponse")]
        bool GetAntiphishingState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetAntiphishingState", ReplyAction="http://tempuri.org/IPolicySettingsService/SetAntiphishingStateResponse")]
        bool SetAntiphishingState(bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetAntiphishingNotificationData", ReplyAction="http://tempuri.org/IPolicySettingsService/GetAntiphishingNotificationDataResponse")]
        PolicyViolationNotificationData GetAntiphishingNotificationData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetAntiphishingNotificationData", ReplyAction="http://tempuri.org/IPolicySettingsService/SetAntiphishingNotificationDataResponse")]
        bool SetAntiphishingNotificationData(PolicyViolationNotificationData notificationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetThreatTrackState", ReplyAction="http://tempuri.org/IPolicySettingsService/GetThreatTrackStateResponse")]
        bool GetThreatTrackState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetThreatTrackState", ReplyAction="http://tempuri.org/IPolicySettingsService/SetThreatTrackStateResponse")]
        bool SetThreatTrackState(bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetThreatTrackNotificationData", ReplyAction="http://tempuri.org/IPolicySettingsService/GetThreatTrackNotificationDataResponse")]
        PolicyViolationNotificationData GetThreatTrackNotificationData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetThreatTrackNotificationData", ReplyAction="http://tempuri.org/IPolicySettingsService/SetThreatTrackNotificationDataResponse")]
        bool SetThreatTrackNotificationData(PolicyViolationNotificationData notificationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetAntivirusEngineState", ReplyAction="http://tempuri.org/IPolicySettingsService/GetAntivirusEngineStateResponse")]
        bool GetAntivirusEngineState(AntivirusEngine engine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetAntivirusEngineState", ReplyAction="http://tempuri.org/IPolicySettingsService/SetAntivirusEngineStateResponse")]
        bool SetAntivirusEngineState(AntivirusEngine engine, bool newState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/GetAntivirusEngineOptions", ReplyAction="http://tempuri.org/IPolicySettingsService/GetAntivirusEngineOptionsResponse")]
        AntivirusScanningEngineOptions GetAntivirusEngineOptions(AntivirusEngine engine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicySettingsService/SetAntivirusEngineOptions", ReplyAction="http://tempuri.org/IPolicySettingsService/SetAntivirusEngineOptionsResponse")]
        bool SetAntivirusEngineOptions(AntivirusEngine engine, AntivirusScanningEngineOptions options);
    }
}
