/*
 * Looks up directory users and groups and SQL Server instances over WCF. Each method forwards its
 * arguments to the INetworkService channel and returns the service's reply, so lists and entities
 * are whatever the service builds.
 */
namespace LANDETRO.WebMonitor.UI.Services.Network {

    public partial class NetworkServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.Network.INetworkService>, LANDETRO.WebMonitor.UI.Services.Network.INetworkService {

        public System.Collections.Generic.List<NetworkEntityData> LoadUsers() {
            return base.Channel.LoadUsers();
        }

        public System.Collections.Generic.List<NetworkEntityData> LoadGroups() {
            return base.Channel.LoadGroups();
        }

        public NetworkEntityData ValidateUserOrGroup(string name) {
            return base.Channel.ValidateUserOrGroup(name);
        }

        public NetworkEntityData ValidateGroup(string name) {
            return base.Channel.ValidateGroup(name);
        }

        public NetworkEntityData ValidateUser(string name) {
            return base.Channel.ValidateUser(name);
        }

        public System.Collections.Generic.List<SqlServerData> GetSqlServerList() {
            return base.Channel.GetSqlServerList();
        }

        /// <summary>
        /// Username and password go as ordinary string arguments, and this method keeps no copy of
        /// them. Their protection in transit depends on the binding.
        /// </summary>
        public System.Collections.Generic.List<string> GetDatabaseList(string serverInstance, string username, string password) {
            return base.Channel.GetDatabaseList(serverInstance, username, password);
        }

        public System.Collections.Generic.List<string> GetTrustedDatabaseList(string serverInstance) {
            return base.Channel.GetTrustedDatabaseList(serverInstance);
        }
    }
}
