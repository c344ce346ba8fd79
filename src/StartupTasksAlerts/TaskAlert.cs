/*
 * One startup task alert as sent by the service: id, name, integer priority, help message and
 * link. The lowercase property names are the wire element names.
 */
namespace LANDETRO.WebMonitor.UI.Services.StartupTasksAlerts {
    using System.Runtime.Serialization;

    [DataContract(Name="TaskAlert", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class TaskAlert {

        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string alertName { get; set; }

        [DataMember]
        public int priority { get; set; }

        [DataMember]
        public string helpMessage { get; set; }

        [DataMember]
        public string link { get; set; }
    }
}
