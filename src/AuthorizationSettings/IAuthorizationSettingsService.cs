namespace LANDETRO.WebMonitor.UI.Services.AuthorizationSettings {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="AuthorizationSettings.IAuthorizationSettingsService")]
    public interface IAuthorizationSettingsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/GetAuthorizati" +
            "onRulesSettings", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/GetAuth" +
            "orizationRulesSettingsResponse")]
        System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings> GetAuthorizationRulesSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/GetAuthorizati" +
            "onRule", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/GetAuthori" +
            "zationRuleResponse")]
        LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings GetAuthorizationRule(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/AddAuthorizati" +
            "onRule", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/AddAuthoriz" +
            "ationRuleResponse")]
        void AddAuthorizationRule(LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings authorizationRule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/UpdateAuthori" +
            "zationRule", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/Update" +
            "AuthorizationRuleResponse")]
        void UpdateAuthorizationRule(LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings authorizationRule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/RemoveAuthori" +
            "zationRule", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/Remove" +
            "AuthorizationRuleResponse")]
        void RemoveAuthorizationRule(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/SetAuthoriza" +
            "tionRuleState", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/SetAut" +
            "horizationRuleStateResponse")]
        void SetAuthorizationRuleState(System.Guid id, bool flag);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/GetAuthentica" +
            "tionState", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/GetAuthe" +
            "nticationStateResponse")]
        bool GetAuthenticationState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/SetAuthentic" +
            "ationState", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationSettingsService/SetAuth" +
            "enticationStateResponse")]
        void SetAuthenticationState(bool flag);
    }
}
