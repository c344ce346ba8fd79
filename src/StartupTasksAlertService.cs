/*
 * Reads and dismisses startup task alerts. Each method creates its own proxy client, then opens
 * it, calls it and closes it, so no connection state is shared between calls. Any exception aborts
 * that proxy and is rethrown to the caller. The list method converts the service's alert records
 * into model TaskAlert objects sorted by Priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class StartupTasksAlertService
    {
        public IEnumerable<TaskAlert> GetStartUpTasksAlertList()
        {
            StartupTasksAlerts.StartUpTasksAlertSettingsServiceClient serviceProxy = new StartupTasksAlerts.StartUpTasksAlertSettingsServiceClient();
            try
            {
                serviceProxy.Open();
                IEnumerable<StartupTasksAlerts.TaskAlert> taskAlertList = serviceProxy.GetStartUpTaskAlertList();
                serviceProxy.Close();
                // The projection and ascending Priority sort are deferred, so they run when the
                // caller enumerates the result, after the proxy is closed and outside this try
                // block. A list that IsNullOrEmpty flags yields an empty sequence instead.
                return taskAlertList.IsNullOrEmpty()
                           ? Enumerable.Empty<TaskAlert>()
                           : taskAlertList.Select(taskAlert => new TaskAlert
                                                                   {
                                                                       Id = taskAlert.id,
                                                                       Name = taskAlert.alertName,
                                                                       Priority = taskAlert.priority,
                                                                       Message = taskAlert.helpMessage,
                                                                       Url = taskAlert.link
                                                                   })
                                          .OrderBy(taskAlert => taskAlert.Priority);
            }
            catch (Exception)
            {
                // Abort rather than Close, because a faulted channel cannot close cleanly; this
                // also covers a Close call that throws.
                serviceProxy.Abort();
                throw;
            }
        }

        public void DismissStartUpTaskAlert(string taskAlertId)
        {
            StartupTasksAlerts.StartUpTasksAlertSettingsServiceClient serviceProxy = new StartupTasksAlerts.StartUpTasksAlertSettingsServiceClient();
            try
            {
                serviceProxy.Open();
                serviceProxy.DismissStartUpTaskAlertId(taskAlertId);
                serviceProxy.Close();
            }
            catch (Exception)
            {
                serviceProxy.Abort();
                throw;
            }
        }
    }
}
