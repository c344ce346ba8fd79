// Stand-in for the product's back-end service: the action alerts, kept in memory by id.
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.AlertingSettings;

namespace BackEnd
{
    public class AlertingSettingsBackEnd : IAlertingSettingsService
    {
        private readonly Dictionary<int, ActionAlertSettings> alerts = new Dictionary<int, ActionAlertSettings>();

        private int lastId;

        public List<ActionAlertSettings> GetActionAlertsSettings()
        {
            lock (alerts)
            {
                return alerts.Values.ToList();
            }
        }

        public ActionAlertSettings GetActionAlert(int id)
        {
            lock (alerts)
            {
                ActionAlertSettings alert;
                return alerts.TryGetValue(id, out alert) ? alert : null;
            }
        }

        /// <summary>Stores the alert as sent; an unknown id (or none) creates it with a new id.</summary>
        public bool UpdateActionAlert(ActionAlertSettings actionAlert)
        {
            lock (alerts)
            {
                if (!alerts.ContainsKey(actionAlert.Id))
                {
                    actionAlert.Id = ++lastId;
                }
                alerts[actionAlert.Id] = actionAlert;
                return true;
            }
        }

        public bool SetActionAlertState(int id, bool flag)
        {
            lock (alerts)
            {
                ActionAlertSettings alert;
                if (!alerts.TryGetValue(id, out alert))
                {
                    return false;
                }
                alert.Enabled = flag;
                return true;
            }
        }

        public bool RemoveActionAlert(int id)
        {
            lock (alerts)
            {
                return alerts.Remove(id);
            }
        }
    }
}
