namespace LANDETRO.WebMonitor.UI.Services.WebBrowsing
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Defines the operations provided by the web browsing service.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://www.landetro.com/WebMonitor/Services/", ConfigurationName = "WebBrowsing.IWebBrowsingService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IWebBrowsingService
    {
        /// <summary>
        /// Gets the web browsing data of a policy.
        /// </summary>
        /// <param name="policyName">The policy name.</param>
        /// <param name="username">The username.</param>
        /// <returns>Web browsing data for the specified policy.</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IWebBrowsingService/GetWebBrowsingData", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IWebBrowsingService/GetWebBrowsingDataResponse")]
        List<WebBrowsingTresholdData> GetWebBrowsingData(string policyName, string username);

        /// <summary>
        /// Reset the web browsing data of a policy.
        /// </summary>
        /// <param name="policyName">The policy name.</param>
        /// <param name="username">The username.</param>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IWebBrowsingService/ResetWebBrowsingData", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IWebBrowsingService/ResetWebBrowsingDataResponse")]
        void ResetWebBrowsingData(string policyName, string username);
    }
}
