/*
 * Forwards GetProductStatus over the WCF channel and returns the service's ProductStatus
 * unchanged.
 */
namespace LANDETRO.WebMonitor.UI.Services.ProductStatus {

    public partial class ProductStatusServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.ProductStatus.IProductStatusService>, LANDETRO.WebMonitor.UI.Services.ProductStatus.IProductStatusService {

        public LANDETRO.WebMonitor.UI.Services.ProductStatus.ProductStatus GetProductStatus() {
            return base.Channel.GetProductStatus();
        }
    }
}
