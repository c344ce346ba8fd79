namespace LANDETRO.WebMonitor.UI.Services.CategoryService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="CategoryService.ICategoryService")]
    public interface ICategoryService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/ICategoryService/GetCategory", ReplyAction="http://www.landetro.com/WebMonitor/Services/ICategoryService/GetCategoryResponse")]
        LANDETRO.WebMonitor.UI.Services.CategoryService.CategoryData GetCategory(string url);
    }
}
