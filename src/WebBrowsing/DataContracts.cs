namespace LANDETRO.WebMonitor.UI.Services.WebBrowsing {
    using System.Runtime.Serialization;

    [DataContract(Name="WebBrowsingTresholdData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WebBrowsingTresholdData {
    }
}
