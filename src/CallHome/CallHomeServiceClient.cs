/*
 * A WCF client with one operation: BuyNow forwards to the channel and returns the service's int
 * unchanged.
 */
namespace LANDETRO.WebMonitor.UI.Services.CallHome {

    public partial class CallHomeServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.CallHome.ICallHomeService>, LANDETRO.WebMonitor.UI.Services.CallHome.ICallHomeService {

        public int BuyNow() {
            return base.Channel.BuyNow();
        }
    }
}
