namespace LANDETRO.WebMonitor.UI.Services.ConnectionService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterStatisticsType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum FilterStatisticsType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HttpRequestsCount = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AVScansCount = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockedWFPRequests = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuarantinedWFPRequests = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockedAVPRequests = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuarantinedAVPRequests = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockedDCPRequests = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuarantinedDCPRequests = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockedAPERequests = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllBlockedRequests = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllQuarantinedRequests = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockedTTRequests = 17,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="ConnectionService.IConnectionService")]
    public interface IConnectionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IConnectionService/GetConnections", ReplyAction="http://www.landetro.com/WebMonitor/Services/IConnectionService/GetConnectionsResponse")]
        System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.ConnectionService.ConnectionData> GetConnections(System.TimeSpan interval);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IConnectionService/KillActiveConnection", ReplyAction="http://www.landetro.com/WebMonitor/Services/IConnectionService/KillActiveConnectionRespo" +
            "nse")]
        bool KillActiveConnection(uint killPass, uint killID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IConnectionService/GetFilterStatistics", ReplyAction="http://www.landetro.com/WebMonitor/Services/IConnectionService/GetFilterStatisticsRespo" +
            "nse")]
        uint GetFilterStatistics(LANDETRO.WebMonitor.UI.Services.ConnectionService.FilterStatisticsType type);
    }
}
