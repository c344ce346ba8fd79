/*
 * Holds database connection choices: a DatabaseType selector, a path for the embedded database,
 * and SQL Server details.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class DatabaseSettings
    {
        /// <summary>
        /// Nothing here requires the SQL Server fields to be filled for any DatabaseType; every
        /// property is a plain settable value.
        /// </summary>
        public DatabaseType DatabaseType { get; set; }
        public string EmbededDatabasePath { get; set; }
        public string SQLServerAddress { get; set; } //SQLServer settings
        public string DatabaseName { get; set; } //SQLServer settings
        public SQLServerAuthentificationType AuthentificationType { get; set; } //SQLServer settings
        public string UserName { get; set; } //SQLServer settings
        public string Password { get; set; } //SQLServer settings 
    }
}
