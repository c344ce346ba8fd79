/*
 * A WCF client that lists, reads, adds, updates, removes and switches stored authorization rules
 * on or off. Every call except the list and the add addresses a rule by its Guid Id. A separate
 * get/set pair reads and writes a single authentication flag. Each client method only forwards to
 * the channel and returns its result.
 */
namespace LANDETRO.WebMonitor.UI.Services.AuthorizationSettings {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="WindowsAccount", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WindowsAccount {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Sid { get; set; }
    }

    [DataContract(Name="AuthorizationAccess", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AuthorizationAccess {

        [DataMember]
        public bool ViewDashboards { get; set; }

        [DataMember]
        public bool ViewReports { get; set; }

        [DataMember]
        public bool EditReports { get; set; }

        [DataMember]
        public bool ViewSettings { get; set; }

        [DataMember]
        public bool ViewQuarantine { get; set; }

        [DataMember]
        public bool ViewRealTimeTraffic { get; set; }
    }

    [DataContract(Name="AuthorizationRuleSettings", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AuthorizationRuleSettings {

        /// <summary>
        /// This is the key that GetAuthorizationRule, RemoveAuthorizationRule and
        /// SetAuthorizationRuleState take, while the add and update calls send the whole rule, Id
        /// included.
        /// </summary>
        [DataMember]
        public System.Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// Both account lists are sent as given. A null list travels as a nil element, which is not
        /// the same as an empty list.
        /// </summary>
        [DataMember]
        public List<WindowsAccount> ApplyTo { get; set; }

        [DataMember]
        public List<WindowsAccount> ViewDataFor { get; set; }

        [DataMember]
        public AuthorizationAccess AuthorizationAccess { get; set; }
    }

    public partial class AuthorizationSettingsServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.IAuthorizationSettingsService>, LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.IAuthorizationSettingsService {

        public System.Collections.Generic.List<LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings> GetAuthorizationRulesSettings() {
            return base.Channel.GetAuthorizationRulesSettings();
        }

        public LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings GetAuthorizationRule(System.Guid id) {
            return base.Channel.GetAuthorizationRule(id);
        }

        /// <summary>
        /// The add, update, remove and state calls return nothing, so a caller learns of a failure
        /// only through an exception from the channel.
        /// </summary>
        public void AddAuthorizationRule(LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings authorizationRule) {
            base.Channel.AddAuthorizationRule(authorizationRule);
        }

        public void UpdateAuthorizationRule(LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationRuleSettings authorizationRule) {
            base.Channel.UpdateAuthorizationRule(authorizationRule);
        }

        public void RemoveAuthorizationRule(System.Guid id) {
            base.Channel.RemoveAuthorizationRule(id);
        }

        public void SetAuthorizationRuleState(System.Guid id, bool flag) {
            base.Channel.SetAuthorizationRuleState(id, flag);
        }

        /// <summary>
        /// Reads the flag that SetAuthenticationState writes. This client keeps no copy of the
        /// flag, so each call goes to the service.
        /// </summary>
        public bool GetAuthenticationState() {
            return base.Channel.GetAuthenticationState();
        }

        public void SetAuthenticationState(bool flag) {
            base.Channel.SetAuthenticationState(flag);
        }
    }
}
