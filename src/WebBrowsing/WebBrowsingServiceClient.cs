/*
 * WCF client proxy that fetches WebBrowsingTresholdData entries for a policy name and username and
 * resets them, passing each call unchanged to the channel; the reset call returns nothing.
 */
namespace LANDETRO.WebMonitor.UI.Services.WebBrowsing {

    public partial class WebBrowsingServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.WebBrowsing.IWebBrowsingService>, LANDETRO.WebMonitor.UI.Services.WebBrowsing.IWebBrowsingService {

        public System.Collections.Generic.List<WebBrowsingTresholdData> GetWebBrowsingData(string policyName, string username) {
            return base.Channel.GetWebBrowsingData(policyName, username);
        }

        public void ResetWebBrowsingData(string policyName, string username) {
            base.Channel.ResetWebBrowsingData(policyName, username);
        }
    }
}
