namespace LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EngineType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum EngineType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BitDefender = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kaspersky = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vipre = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrightCloud = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AntiPhishing = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreatTrack = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InstantMessaging = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StreamingMedia = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="AutoUpdateSettings.IAutoUpdateSettingsService")]
    public interface IAutoUpdateSettingsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAutoUpdateSettingsService/GetAutoUpdateSet" +
            "tings", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAutoUpdateSettingsService/GetAutoUpdateS" +
            "ettingsResponse")]
        LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineAutoUpdateSettings GetAutoUpdateSettings(LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineType engineType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAutoUpdateSettingsService/SetAutoUpdateSet" +
            "tings", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAutoUpdateSettingsService/SetAutoUpdate" +
            "SettingsResponse")]
        bool SetAutoUpdateSettings(LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineType engineType, LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineAutoUpdateSettings settings);
    }
}
