namespace LANDETRO.WebMonitor.UI.Services.ConnectionService {
    using System.Runtime.Serialization;

    [DataContract(Name="ConnectionData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ConnectionData {
    }
}
