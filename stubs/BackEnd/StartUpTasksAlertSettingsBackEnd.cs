// Stand-in for the product's back-end service: the start-up task alerts, from data/startup-alerts.csv.
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.StartupTasksAlerts;

namespace BackEnd
{
    public class StartUpTasksAlertSettingsBackEnd : IStartUpTasksAlertSettingsService
    {
        private static readonly HashSet<string> Dismissed = new HashSet<string>();

        public List<TaskAlert> GetStartUpTaskAlertList()
        {
            lock (Dismissed)
            {
                return Data.Rows("startup-alerts.csv")
                           .Where(r => !Dismissed.Contains(r[0]))
                           .Select(r => new TaskAlert { id = r[0], alertName = r[1], priority = int.Parse(r[2]), helpMessage = r[3], link = r[4] })
                           .ToList();
            }
        }

        public void DismissStartUpTaskAlertId(string id)
        {
            lock (Dismissed)
            {
                Dismissed.Add(id);
            }
        }
    }
}
