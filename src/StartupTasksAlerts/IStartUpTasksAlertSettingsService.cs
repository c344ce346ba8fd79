namespace LANDETRO.WebMonitor.UI.Services.StartupTasksAlerts
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Defines the operations to be provided by the startup tasks alert settings service.
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://www.landetro.com/WebMonitor/Services/", ConfigurationName = "StartupTasksAlerts.IStartUpTasksAlertSettingsService")]
    public interface IStartUpTasksAlertSettingsService
    {
        /// <summary>
        /// Gets the startups task alert list.
        /// </summary>
        /// <returns>List of alerts</returns>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IStartUpTasksAlertSettingsService/GetStartUpTaskAlertList", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IStartUpTasksAlertSettingsService/GetStartUpTaskAlertListResponse")]
        List<TaskAlert> GetStartUpTaskAlertList();

        /// <summary>
        /// Dismisses the start up task alert id.
        /// </summary>
        /// <param name="id">The id.</param>
        [OperationContractAttribute(Action = "http://www.landetro.com/WebMonitor/Services/IStartUpTasksAlertSettingsService/DismissStartUpTaskAlertId", ReplyAction = "http://www.landetro.com/WebMonitor/Services/IStartUpTasksAlertSettingsService/DismissStartUpTaskAlertIdResponse")]
        void DismissStartUpTaskAlertId(string id);
    }


}
