namespace LANDETRO.WebMonitor.UI.Services.AlertingSettings {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertMonitoringType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum AlertMonitoringType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllUsers = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PerUser = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionAlertType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum ActionAlertType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlockedCategoriesAlertSettings = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessedCategoriesAlertSettings = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WarnedAndProceededAnywayAlertSettings = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BandwithAlertSettings = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BandwithCategoriesAlertSettings = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BandwithContentTypesAlertSettings = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityAlertSettings = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PriorityType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum PriorityType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hight = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityAlertType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum SecurityAlertType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreatTrack = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Antiphishing = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Antivirus = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeIntervalType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum TimeIntervalType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hourly = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 2,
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="AlertingSettings.IAlertingSettingsService")]
    public interface IAlertingSettingsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/GetActionAlertsSetting" +
            "s", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/GetActionAlertsSetti" +
            "ngsResponse")]
        System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.AlertingSettings.ActionAlertSettings> GetActionAlertsSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/GetActionAlert", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/GetActionAlertRespo" +
            "nse")]
        LANDETRO.WebMonitor.UI.Services.AlertingSettings.ActionAlertSettings GetActionAlert(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/UpdateActionAlert", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/UpdateActionAlertRe" +
            "sponse")]
        bool UpdateActionAlert(LANDETRO.WebMonitor.UI.Services.AlertingSettings.ActionAlertSettings actionAlert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/SetActionAlertState", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/SetActionAlertSta" +
            "teResponse")]
        bool SetActionAlertState(int id, bool flag);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/RemoveActionAlert", ReplyAction="http://www.landetro.com/WebMonitor/Services/IAlertingSettingsService/RemoveActionAle" +
            "rtResponse")]
        bool RemoveActionAlert(int id);
    }
}
