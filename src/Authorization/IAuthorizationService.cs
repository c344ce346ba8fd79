namespace LANDETRO.WebMonitor.UI.Services.Authorization {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="Authorization.IAuthorizationService")]
    public interface IAuthorizationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAuthorizationService/GetAuthorizationRule" +
            "", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAuthorizationService/GetAuthorizationRuleRes" +
            "ponse")]
        LANDETRO.WebMonitor.UI.Services.Authorization.AuthorizationRule GetAuthorizationRule(LANDETRO.WebMonitor.UI.Services.Authorization.LoginUserIdentity user);
    }
}
