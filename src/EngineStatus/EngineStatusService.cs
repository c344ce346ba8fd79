using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.EngineStatus {

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="EngineStatus")]
    public enum EngineStatus {
        
        [EnumMember()]
        Off,
        
        [EnumMember()]
        On,
        
        [EnumMember()]
        Updating,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="EngineType")]
    public enum EngineType {
        
        [EnumMember()]
        BitDefender = 1,
        
        [EnumMember()]
        Kaspersky = 2,
        
        [EnumMember()]
        Vipre = 3,
        
        [EnumMember()]
        BrightCloud = 4,
        
        [EnumMember()]
        AntiPhishing = 5,
        
        [EnumMember()]
        ThreatTrack = 6,
        
        [EnumMember()]
        InstantMessaging = 7,
        
        [EnumMember()]
        StreamingMedia = 8,
    }


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]	
    [DataContract(Namespace="http://www.landetro.com/WebMonitor/Services/", Name="EngineStatusType")]
    public enum EngineStatusType {
        
        [EnumMember()]
        BitDefenderGeneralStatus = 1,
        
        [EnumMember()]
        KasperskyGeneralStatus = 2,
        
        [EnumMember()]
        VipreGeneralStatus = 3,
        
        [EnumMember()]
        BrightCloudStatus = 4,
        
        [EnumMember()]
        BitDefenderLicenceStatus = 5,
        
        [EnumMember()]
        KasperskyLicenceStatus = 6,
        
        [EnumMember()]
        VipreLicenceStatus = 7,
        
        [EnumMember()]
        BrightCloudLicenceStatus = 8,
        
        [EnumMember()]
        AntiPhishingGeneralStatus = 9,

        [EnumMember()]
        AntiPhishingLicenseStatus = 10,

        [EnumMember()]
        ThreatTrackGeneralStatus = 11,
        
        [EnumMember()]
        ThreatTrackLicenseStatus = 12,

        [EnumMember()]
        InstantMessagingGeneralStatus = 13,
        
        [EnumMember()]
        InstantMessagingLicenseStatus = 14,

        [EnumMember()]
        StreamingMediaGeneralStatus = 15,
        
        [EnumMember()]
        StreamingMediaLicenseStatus = 16,
    }


    [ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="EngineStatus.IEngineStatusService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IEngineStatusService {
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/GetEngineStatusString", ReplyAction="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/GetEngineStatusStringResponse")]
        string GetEngineStatusString(EngineStatusType type);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/GetEngineStatus", ReplyAction="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/GetEngineStatusResponse")]
        EngineStatus GetEngineStatus(EngineType type);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/GetEngineUpdateStatus", ReplyAction="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/GetEngineUpdateStatusResponse")]
        string GetEngineUpdateStatus(EngineType type);
        
        [OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/StartUpdateForEngine", ReplyAction="http://www.landetro.com/WebMonitor/Services/IEngineStatusService/StartUpdateForEngineResponse")]
        void StartUpdateForEngine(EngineType type);
    }
}
