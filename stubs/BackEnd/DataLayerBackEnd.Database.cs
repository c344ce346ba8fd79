// Stand-in for the product's back-end service: the data layer's database schema check and creation, over the database store.
using System;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Dal;

namespace BackEnd
{
    public partial class DataLayerBackEnd
    {
        public bool CreateDatabaseSchema(DatabaseSettings configuration)
        {
            if (configuration.DatabaseType == DatabaseType.Firebird)
            {
                if (string.IsNullOrEmpty(configuration.EmbededDatabasePath))
                {
                    return false;
                }
                lock (DatabaseStore.EmbeddedDatabases)
                {
                    if (!DatabaseStore.EmbeddedDatabases.Contains(configuration.EmbededDatabasePath, StringComparer.OrdinalIgnoreCase))
                    {
                        DatabaseStore.EmbeddedDatabases.Add(configuration.EmbededDatabasePath);
                    }
                }
                return true;
            }
            var server = Connect(configuration);
            if (server == null || string.IsNullOrEmpty(configuration.DatabaseName))
            {
                return false;
            }
            lock (server)
            {
                if (!server.Databases.Contains(configuration.DatabaseName, StringComparer.OrdinalIgnoreCase))
                {
                    server.Databases.Add(configuration.DatabaseName);
                }
            }
            return true;
        }

        public SchemaCheckResult CheckDatabaseVersion(DatabaseSettings configuration)
        {
            if (configuration.DatabaseType == DatabaseType.Firebird)
            {
                lock (DatabaseStore.EmbeddedDatabases)
                {
                    return DatabaseStore.EmbeddedDatabases.Contains(configuration.EmbededDatabasePath, StringComparer.OrdinalIgnoreCase)
                               ? SchemaCheckResult.Valid
                               : SchemaCheckResult.NotPresent;
                }
            }
            var server = Connect(configuration);
            if (server == null)
            {
                return SchemaCheckResult.ConnectFailed;
            }
            lock (server)
            {
                return server.Databases.Contains(configuration.DatabaseName, StringComparer.OrdinalIgnoreCase)
                           ? SchemaCheckResult.Valid
                           : SchemaCheckResult.NotPresent;
            }
        }

        /// <summary>The SQL server, if it is known and lets the login in (Windows authentication is trusted); null otherwise.</summary>
        private static SqlServer Connect(DatabaseSettings configuration)
        {
            var server = DatabaseStore.Find(configuration.SQLServerAddress);
            return server != null
                   && (configuration.AuthentificationType != AuthentificationType.SQLServerAuthentification
                       || server.Accepts(configuration.UserName, configuration.Password))
                       ? server
                       : null;
        }
    }
}
