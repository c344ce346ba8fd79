/*
 * Declares two data contracts and a WCF client. Each client method hands its arguments to the
 * channel's operation of the same name and returns that result unchanged, so any failure reaches
 * the caller as an exception from the channel.
 */
namespace LANDETRO.WebMonitor.UI.Services.AlertingSettings {
    using System.Runtime.Serialization;

    [DataContract(Name="ContentType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ContentType {

        /// <summary>
        /// This is the only member ContentType sends, because under DataContract a property without
        /// DataMember stays off the wire. For the same reason UserEntity below travels as an empty
        /// element.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Name="UserEntity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class UserEntity {
    }

    public partial class AlertingSettingsServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.AlertingSettings.IAlertingSettingsService>, LANDETRO.WebMonitor.UI.Services.AlertingSettings.IAlertingSettingsService {

        public System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.AlertingSettings.ActionAlertSettings> GetActionAlertsSettings() {
            return base.Channel.GetActionAlertsSettings();
        }

        public LANDETRO.WebMonitor.UI.Services.AlertingSettings.ActionAlertSettings GetActionAlert(int id) {
            return base.Channel.GetActionAlert(id);
        }

        public bool UpdateActionAlert(LANDETRO.WebMonitor.UI.Services.AlertingSettings.ActionAlertSettings actionAlert) {
            return base.Channel.UpdateActionAlert(actionAlert);
        }

        public bool SetActionAlertState(int id, bool flag) {
            return base.Channel.SetActionAlertState(id, flag);
        }

        public bool RemoveActionAlert(int id) {
            return base.Channel.RemoveActionAlert(id);
        }
    }
}
