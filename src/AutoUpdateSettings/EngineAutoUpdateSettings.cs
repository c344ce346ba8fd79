/*
 * Holds the settings that GetAutoUpdateSettings returns and SetAutoUpdateSettings sends for one
 * EngineType: an on/off flag, an integer check interval and a flag for notifying on successful
 * updates.
 */
namespace LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings {
    using System.Runtime.Serialization;

    [DataContract(Name="EngineAutoUpdateSettings", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class EngineAutoUpdateSettings {

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public int CheckInterval { get; set; }

        [DataMember]
        public bool NotifySuccessfullUpdates { get; set; }
    }
}
