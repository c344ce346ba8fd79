/*
 * Defines what one authorization lookup sends and receives. GetAuthorizationRule passes a
 * LoginUserIdentity through the channel and returns an AuthorizationRule that pairs an account
 * with six access flags and a list of user ids. WindowsAccount and AuthorizationAccess repeat
 * contracts with the same Name and Namespace as those in the settings namespace, so both sets of
 * CLR types read and write the same XML.
 */
namespace LANDETRO.WebMonitor.UI.Services.Authorization {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="LoginUserIdentity", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class LoginUserIdentity {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string Sid { get; set; }
    }

    [DataContract(Name="WindowsAccount", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class WindowsAccount {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Sid { get; set; }
    }

    [DataContract(Name="AuthorizationAccess", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AuthorizationAccess {

        /// <summary>
        /// Every flag is false until it is set. A flag also stays false when the reply omits it,
        /// because deserialization leaves missing members at their default.
        /// </summary>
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

    [DataContract(Name="AuthorizationRule", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class AuthorizationRule {

        [DataMember]
        public WindowsAccount User { get; set; }

        [DataMember]
        public AuthorizationAccess AuthorizationAccess { get; set; }

        /// <summary>
        /// Users are given here as long ids, whereas the settings contracts name them by
        /// WindowsAccount.
        /// </summary>
        [DataMember]
        public List<long> ViewDataForUsers { get; set; }
    }

    public partial class AuthorizationServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.Authorization.IAuthorizationService>, LANDETRO.WebMonitor.UI.Services.Authorization.IAuthorizationService {

        public LANDETRO.WebMonitor.UI.Services.Authorization.AuthorizationRule GetAuthorizationRule(LANDETRO.WebMonitor.UI.Services.Authorization.LoginUserIdentity user) {
            return base.Channel.GetAuthorizationRule(user);
        }
    }
}
