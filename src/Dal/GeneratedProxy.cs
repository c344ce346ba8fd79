namespace LANDETRO.WebMonitor.UI.Services.Dal {
    
    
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
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum ActionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Allowed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Blocked = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Limited = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warned = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WarnedAndContinue = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllBlocked = 64,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthentificationType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum AuthentificationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WindowsAuthentification = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SQLServerAuthentification = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirebirdAuthentification = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BandwidthConstraints", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum BandwidthConstraints : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoConstraints = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadOnly = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadOnly = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BasicPolicyType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum BasicPolicyType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Antiphishing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadControl = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebFiltering = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScanEngines = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Blacklist = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebBrowsing = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InstantMessaging = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StreamingMedia = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreatTrack = 8,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum DatabaseType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Firebird = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MsSql = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum EntityType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Site = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Category = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Domain = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Policy = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IP = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileType = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Virus = 7,
    }
}
