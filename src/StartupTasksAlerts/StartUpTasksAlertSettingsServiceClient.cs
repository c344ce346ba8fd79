/*
 * WCF client proxy that lists the startup task alerts and dismisses one by id, forwarding each
 * call to the channel. Dismissing returns nothing, so a failure shows only as an exception.
 */
namespace LANDETRO.WebMonitor.UI.Services.StartupTasksAlerts {
    using System.Collections.Generic;

    public partial class StartUpTasksAlertSettingsServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.StartupTasksAlerts.IStartUpTasksAlertSettingsService>, LANDETRO.WebMonitor.UI.Services.StartupTasksAlerts.IStartUpTasksAlertSettingsService {

        public List<TaskAlert> GetStartUpTaskAlertList() {
            return base.Channel.GetStartUpTaskAlertList();
        }

        public void DismissStartUpTaskAlertId(string id) {
            base.Channel.DismissStartUpTaskAlertId(id);
        }
    }
}
