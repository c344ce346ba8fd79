// Stand-in for the product's back-end service: the directory's users and groups and the SQL servers it can see.
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Network;

namespace BackEnd
{
    public class NetworkBackEnd : INetworkService
    {
        public List<NetworkEntityData> LoadUsers()
        {
            return Data.Users.OrderBy(u => u.Name, StringComparer.OrdinalIgnoreCase)
                       .Select(u => new NetworkEntityData { Name = u.Name, Email = u.Email })
                       .ToList();
        }

        public List<NetworkEntityData> LoadGroups()
        {
            return Groups().Select(g => new NetworkEntityData { Name = g }).ToList();
        }

        public NetworkEntityData ValidateUserOrGroup(string name)
        {
            return ValidateUser(name) ?? ValidateGroup(name);
        }

        public NetworkEntityData ValidateGroup(string name)
        {
            var group = Groups().FirstOrDefault(g => string.Equals(g, name, StringComparison.OrdinalIgnoreCase));
            return group == null ? null : new NetworkEntityData { Name = group };
        }

        public NetworkEntityData ValidateUser(string name)
        {
            var user = Data.FindUser(name);
            return user == null ? null : new NetworkEntityData { Name = user.Name, Email = user.Email };
        }

        public List<SqlServerData> GetSqlServerList()
        {
            return DatabaseStore.Servers.Select(s => new SqlServerData { ServerName = s.ServerName, InstanceName = s.InstanceName }).ToList();
        }

        /// <summary>The databases, when the SQL Server login gets in; none otherwise.</summary>
        public List<string> GetDatabaseList(string serverInstance, string username, string password)
        {
            var server = DatabaseStore.Find(serverInstance);
            return server != null && server.Accepts(username, password) ? Databases(server) : new List<string>();
        }

        public List<string> GetTrustedDatabaseList(string serverInstance)
        {
            var server = DatabaseStore.Find(serverInstance);
            return server != null ? Databases(server) : new List<string>();
        }

        private static List<string> Databases(SqlServer server)
        {
            lock (server)
            {
                return server.Databases.OrderBy(d => d, StringComparer.OrdinalIgnoreCase).ToList();
            }
        }

        private static IEnumerable<string> Groups()
        {
            return Data.Users.SelectMany(u => u.Groups)
                       .Distinct(StringComparer.OrdinalIgnoreCase)
                       .OrderBy(g => g, StringComparer.OrdinalIgnoreCase);
        }
    }
}
