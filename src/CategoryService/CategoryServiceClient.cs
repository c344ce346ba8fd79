/*
 * Looks up a URL's CategoryData by passing the url string to the channel unchanged and returning
 * the reply.
 */
namespace LANDETRO.WebMonitor.UI.Services.CategoryService {

    public partial class CategoryServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.CategoryService.ICategoryService>, LANDETRO.WebMonitor.UI.Services.CategoryService.ICategoryService {

        public LANDETRO.WebMonitor.UI.Services.CategoryService.CategoryData GetCategory(string url) {
            return base.Channel.GetCategory(url);
        }
    }
}
