// Stand-in for the product's back-end service: the SQL servers it can reach and their WebMonitor databases, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BackEnd
{
    /// <summary>Read by the network stand-in (server and database lists) and by the data layer (schema check and creation).</summary>
    internal static class DatabaseStore
    {
        /// <summary>The SQL servers from data/sqlservers.csv: server, instance, login, password, databases (separated by ';').</summary>
        internal static readonly List<SqlServer> Servers = Data.Rows("sqlservers.csv").Select(r => new SqlServer
            {
                ServerName = r[0],
                InstanceName = r[1],
                Login = r[2],
                Password = r[3],
                Databases = r[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList()
            }).ToList();

        /// <summary>The paths of the embedded databases that hold the schema.</summary>
        internal static readonly List<string> EmbeddedDatabases = new List<string>();

        /// <summary>The server that answers to an address "server\instance", or null.</summary>
        internal static SqlServer Find(string address)
        {
            return Servers.FirstOrDefault(s => string.Equals(s.ServerName + "\\" + s.InstanceName, address, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal class SqlServer
    {
        public string ServerName { get; set; }
        public string InstanceName { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public List<string> Databases { get; set; }

        /// <summary>Whether a SQL Server login gets in.</summary>
        public bool Accepts(string login, string password)
        {
            return string.Equals(Login, login, StringComparison.OrdinalIgnoreCase) && Password == password;
        }
    }
}
