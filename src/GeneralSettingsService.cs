/*
 * Puts the remote general settings, category, data layer and network services behind plain calls
 * for the UI, converting between UI models and service contract types. Each method creates its own
 * client, calls it and closes it before returning, so no connection or state is shared between
 * calls. On any exception the client is aborted instead of closed, and the exception is rethrown
 * unchanged. The private Convert methods translate database type and authentication enums between
 * the UI model, the general settings contract and the data layer contract, and they throw
 * ArgumentOutOfRangeException for values they do not map.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.CategoryService;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Dal;
using LANDETRO.WebMonitor.UI.Services.GeneralSettings;
using LANDETRO.WebMonitor.UI.Services.Models;
using System.Linq;
using DatabaseSettings = LANDETRO.WebMonitor.UI.Services.GeneralSettings.DatabaseSettings;
using LANDETRO.WebMonitor.UI.Services.Network;
using NotificationsSettings = LANDETRO.WebMonitor.UI.Services.Models.NotificationsSettings;
using AuthentificationType = LANDETRO.WebMonitor.UI.Services.GeneralSettings.AuthentificationType;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class GeneralSettingsService
    {
        /// <summary>
        /// Returns an empty sequence when the service reports no users. Otherwise it returns a lazy
        /// projection over the received users, so each enumeration builds new SettingsUser objects
        /// without needing an open client.
        /// </summary>
        public IEnumerable<SettingsUser> GetAccessControlUsers()
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                serviceClient.Open();
                var accessControlData = serviceClient.GetAccessControlData();
                serviceClient.Close();
                return accessControlData.Users.IsNullOrEmpty()
                                            ? Enumerable.Empty<SettingsUser>()
                                            : accessControlData.Users.Select(u => new SettingsUser
                                                {
                                                    Name = u.Value,
                                                    IsUser = u.EntityType == UserEntityType.User
                                                });
            }
            catch (Exception)
            {
                // Abort tears the channel down without the closing handshake, which a faulted
                // channel would refuse, and the bare throw keeps the original stack trace.
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Each SettingsUser becomes a UserEntity typed User or Group according to IsUser. The list
        /// is built before the client opens, so a null users argument fails before any remote call
        /// is made.
        /// </summary>
        public void SetAccessControlList(IEnumerable<SettingsUser> users)
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                var acd = new AccessControlData();
                acd.Users = users.Select(
                    u => new UserEntity
                        {
                            EntityType = u.IsUser ? UserEntityType.User : UserEntityType.Group,
                            Value = u.Name
                        }).ToList();

                serviceClient.Open();
                serviceClient.UpdateAccessControlData(acd);
                serviceClient.Close();
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Reads each option with its own call on one open client. ProxyArrayIpAddress is fetched
        /// only for non-standalone installations, and a null reply becomes an empty string. For
        /// standalone installations it keeps whatever SettingsOptions holds when constructed.
        /// </summary>
        public SettingsOptions GetSettingsOptions()
        {
            var serviceClient = new GeneralSettingsServiceClient();
            var result = new SettingsOptions();
            try
            {
                serviceClient.Open();
                // Each getter is a separate round trip on the same channel, so a failure in any of
                // them discards the partly filled result.
                result.RetentionDays = serviceClient.GetDataRetention();
                result.DownloadedFilesRetention = serviceClient.GetFileScanningCache();
                result.Language = GeneralSettingsServiceConverter.ToLanguage(serviceClient.GetUserPagesLanguage());
                result.AnonymizationEnabled = serviceClient.GetAnonimizationSettings().Enabled;
                result.TemporaryWhitelistHours = serviceClient.GetTemporaryWhiteListHours();
                //for standalone versions of WebMon, retrieving proxyArrayIpAddress wont't be possible
                var versionType = serviceClient.GetApplicationInfo().VersionType;
                if (versionType != WebMonVersionType.Standalone)
                {
                    result.ProxyArrayIpAddress = serviceClient.GetProxyArrayIpAddress() ?? string.Empty;
                }
                serviceClient.Close();
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
            return result;
        }

        /// <summary>
        /// Writes the options in the same order that GetSettingsOptions reads them. Both
        /// anonymization passwords travel together with the enabled flag in one settings object.
        /// The proxy array address is written only when the installation is not standalone, with
        /// null sent as an empty string.
        /// </summary>
        public void SetSettingsOptions(SettingsOptions options)
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                serviceClient.Open();
                serviceClient.SetDataRetention(options.RetentionDays);
                serviceClient.SetFileScanningCache(options.DownloadedFilesRetention);
                serviceClient.SetUserPagesLanguage(GeneralSettingsServiceConverter.ToSupportedLanguage(options.Language));
                var anonimizationSettings = new GeneralSettings.AnonimizationSettings
                    {
                        Enabled = options.AnonymizationEnabled,
                        FirstPassword = options.Password1,
                        SecondPassword = options.Password2
                    };
                // The passwords are sent whether or not anonymization is enabled.
                serviceClient.SetAnonimizationSettings(anonimizationSettings);
                serviceClient.SetTemporaryWhiteListHours(options.TemporaryWhitelistHours);
                //for standalone versions of WebMon, setting proxyArrayIpAddress wont't be possible
                var versionType = serviceClient.GetApplicationInfo().VersionType;
                // By this point the earlier settings are already written, so a failure reading the
                // version type leaves them applied even though the method throws.
                if (versionType != WebMonVersionType.Standalone)
                {
                    serviceClient.SetProxyArrayIpAddress(options.ProxyArrayIpAddress ?? string.Empty);
                }
                serviceClient.Close();
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Asks the service whether password matches the first or the second anonymization
        /// password, as chosen by first, and returns its answer.
        /// </summary>
        public bool ValidateAnonimizationPassword(bool first, string password)
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {                
                var result = serviceClient.ValidateAnonimizationPassword(first, password);
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Returns the category names joined with ", " and the reputation index. For example, names
        /// News and Sports with index 70 give ("News, Sports", 70).
        /// </summary>
        public Tuple<string, int> GetWebsiteCategoryAndReputationIndex(string url)
        {
            var serviceClient = new CategoryServiceClient();
            var result = new Tuple<string, int>(String.Empty, 0);
            try
            {
                serviceClient.Open();
                var cat = serviceClient.GetCategory(url);
                result = new Tuple<string, int>(String.Join(", ", cat.Names), cat.ReputationIndex);
                serviceClient.Close();
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
            return result;
        }

        /// <summary>
        /// Switches the service's web categorization state to the given value.
        /// </summary>
        public void SetWebCategorization(bool useOnlineLookup)
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                serviceClient.Open();
                serviceClient.SetWebCategorizationState(useOnlineLookup);
                serviceClient.Close();
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Reads the web categorization state from the service on a fresh client.
        /// </summary>
        public bool GetWebCategorization()
        {
            var serviceClient = new GeneralSettingsServiceClient();
            bool result = false;
            try
            {
                serviceClient.Open();
                result = serviceClient.GetWebCategorizationState();
                serviceClient.Close();
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
            return result;
        }

        /// <summary>
        /// Maps the stored settings to the UI model. The database name is kept only for MsSql, and
        /// the user name and password are blanked when the stored authentication is Firebird.
        /// </summary>
        public Models.DatabaseSettings GetDatabaseSettings()
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                serviceClient.Open();
                var gsDatabaseSettings = serviceClient.GetDatabaseSettings();
                // The client is closed before the reply is mapped, so a conversion error below
                // reaches the catch after Close has already run.
                serviceClient.Close();
                // Through ConvertAuthentificationType, Firebird authentication is reported to the
                // UI as Windows authentication.
                var result = new Models.DatabaseSettings
                    {
                        AuthentificationType = ConvertAuthentificationType(gsDatabaseSettings.AuthentificationType),
                        DatabaseName = gsDatabaseSettings.DatabaseType == GeneralSettings.DatabaseType.MsSql
                                           ? gsDatabaseSettings.DatabaseName : string.Empty,
                        DatabaseType = ConvertDatabaseType(gsDatabaseSettings.DatabaseType),
                        EmbededDatabasePath = gsDatabaseSettings.EmbededDatabasePath,
                        Password = gsDatabaseSettings.AuthentificationType == AuthentificationType.FirebirdAuthentification
                                       ? string.Empty
                                       : gsDatabaseSettings.Password,
                        SQLServerAddress = gsDatabaseSettings.SQLServerAddress,
                        UserName = gsDatabaseSettings.AuthentificationType == AuthentificationType.FirebirdAuthentification
                                       ? string.Empty
                                       : gsDatabaseSettings.UserName,
                    };                
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// For an embedded database the authentication is forced to Firebird, whatever the UI
        /// chose. The other fields, credentials included, are sent as given, and the service's bool
        /// reply is returned.
        /// </summary>
        public bool SetDatabaseSettings(Models.DatabaseSettings settings)
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                // For other database types the UI value goes through ConvertAuthentificationType,
                // which throws for values it does not map.
                var gsSettings = new DatabaseSettings
                    {
                        AuthentificationType = (settings.DatabaseType == Models.DatabaseType.Embeded)
                                                   ? AuthentificationType.FirebirdAuthentification
                                                   : ConvertAuthentificationType(settings.AuthentificationType),
                        DatabaseName = settings.DatabaseName,
                        DatabaseType = ConvertDatabaseType(settings.DatabaseType),
                        EmbededDatabasePath = settings.EmbededDatabasePath,
                        Password = settings.Password,
                        SQLServerAddress = settings.SQLServerAddress,
                        UserName = settings.UserName,
                    };
                serviceClient.Open();
                var result = serviceClient.SetDatabaseSettings(gsSettings);
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Builds data layer settings like SetDatabaseSettings does, but also blanks the user name
        /// and password for an embedded database. It then maps the schema check reply to the UI
        /// status.
        /// </summary>
        public DatabaseVerificationStatus CheckDatabaseVersion(Models.DatabaseSettings settings)
        {
            var serviceClient = new DataLayerServiceClient();
            try
            {
                var dlSettings = new Dal.DatabaseSettings
                    {
                        AuthentificationType = (settings.DatabaseType == Models.DatabaseType.Embeded)
                                                   ? Dal.AuthentificationType.FirebirdAuthentification
                                                   : ConvertDalAuthentificationType(settings.AuthentificationType),
                        DatabaseName = settings.DatabaseName,
                        DatabaseType = ConvertDalDatabaseType(settings.DatabaseType),
                        EmbededDatabasePath = settings.EmbededDatabasePath,
                        Password = (settings.DatabaseType == Models.DatabaseType.Embeded)
                                                   ? string.Empty
                                                   : settings.Password,
                        SQLServerAddress = settings.SQLServerAddress,
                        UserName = (settings.DatabaseType == Models.DatabaseType.Embeded)
                                                   ? string.Empty
                                                   : settings.UserName,
                    };
                serviceClient.Open();
                var result = serviceClient.CheckDatabaseVersion(dlSettings);
                serviceClient.Close();

                // Different maps to OutOfDate and ConnectFailed maps to ServerUnreachable. An
                // unmapped reply throws ArgumentOutOfRangeException inside the try, so the catch
                // aborts the already closed client before the exception propagates.
                switch (result)
                {
                    case SchemaCheckResult.Valid:
                        return DatabaseVerificationStatus.Valid;
                    case SchemaCheckResult.NotPresent:
                        return DatabaseVerificationStatus.NotPresent;
                    case SchemaCheckResult.Different:
                        return DatabaseVerificationStatus.OutOfDate;
                    case SchemaCheckResult.ConnectFailed:
                        return DatabaseVerificationStatus.ServerUnreachable;
                    case SchemaCheckResult.InvalidDatabase:
                        return DatabaseVerificationStatus.InvalidDatabase;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Unlike CheckDatabaseVersion, this passes the authentication type and credentials through
        /// without the embedded-database overrides. An embedded setting therefore still needs an
        /// authentication type that ConvertDalAuthentificationType accepts.
        /// </summary>
        public bool CreateDatabaseSchema(Models.DatabaseSettings settings)
        {
            var serviceClient = new DataLayerServiceClient();
            try
            {
                var dlSettings = new Dal.DatabaseSettings
                    {
                        AuthentificationType = ConvertDalAuthentificationType(settings.AuthentificationType),
                        DatabaseName = settings.DatabaseName,
                        DatabaseType = ConvertDalDatabaseType(settings.DatabaseType),
                        EmbededDatabasePath = settings.EmbededDatabasePath,
                        Password = settings.Password,
                        SQLServerAddress = settings.SQLServerAddress,
                        UserName = settings.UserName,
                    };
                serviceClient.Open();
                var result = serviceClient.CreateDatabaseSchema(dlSettings);
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Each server found becomes "ServerName\InstanceName", so DB1 with SQLEXPRESS gives
        /// "DB1\SQLEXPRESS". A null reply yields an empty sequence.
        /// </summary>
        public IEnumerable<string> GetSqlServerList()
        {
            var serviceClient = new NetworkServiceClient();
            try
            {
                serviceClient.Open();
                var result = serviceClient.GetSqlServerList() ?? new List<SqlServerData>();
                serviceClient.Close();
                return result.Select(s => String.Format("{0}\\{1}", s.ServerName, s.InstanceName));
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Returns the service's database list for server, or an empty list when the service
        /// replies null.
        /// </summary>
        public IEnumerable<string> GetTrustedDatabaseList(string server)
        {
            var serviceClient = new NetworkServiceClient();
            try
            {
                serviceClient.Open();
                var result = serviceClient.GetTrustedDatabaseList(server) ?? new List<string>();
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Like GetTrustedDatabaseList, but it passes the given credentials to the service. A null
        /// reply still becomes an empty list.
        /// </summary>
        public IEnumerable<string> GetDatabaseList(string server, string userName, string password)
        {
            var serviceClient = new NetworkServiceClient();
            try
            {
                serviceClient.Open();
                var result = serviceClient.GetDatabaseList(server, userName, password) ?? new List<string>();
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// The contract's Name and Port carry the SMTP server and port. Null recipients become an
        /// empty sequence so callers can enumerate without a null check.
        /// </summary>
        public NotificationsSettings GetNotificationsSettings()
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                serviceClient.Open();
                var nsData = serviceClient.GetAlertingSettings();
                serviceClient.Close();
                var result = new NotificationsSettings
                    {
                        FromEmailAddress = nsData.FromEmailAddress,
                        SMTPServer = nsData.Name,
                        SMTPPort = nsData.Port,
                        AdministrativeEmails = nsData.RecipientsEmails ?? Enumerable.Empty<string>()
                    };
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Null or empty administrative emails are sent as an empty list, and any others as a
        /// copied list. The service's bool reply is returned.
        /// </summary>
        public bool UpdateNotificationsSettings(NotificationsSettings notificationsSettings)
        {            
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                var gsNsData = new NotificationsSettingsData
                {
                    FromEmailAddress = notificationsSettings.FromEmailAddress,
                    Name = notificationsSettings.SMTPServer,
                    Port = notificationsSettings.SMTPPort,
                    RecipientsEmails = notificationsSettings.AdministrativeEmails.IsNullOrEmpty()
                                        ? new List<string>()
                                        : notificationsSettings.AdministrativeEmails.ToList()
                };
                serviceClient.Open();
                var result = serviceClient.SetAlertingSettings(gsNsData);
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Reads only the temporary whitelist hours, without the other round trips that
        /// GetSettingsOptions makes.
        /// </summary>
        public int GetTemporaryWhitelistHours()
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                serviceClient.Open();
                var result = serviceClient.GetTemporaryWhiteListHours();
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Maps the general settings database type to the UI type: Firebird is shown as embedded
        /// and MsSql as SQL Server.
        /// </summary>
        private Models.DatabaseType ConvertDatabaseType(GeneralSettings.DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case GeneralSettings.DatabaseType.Firebird: return Models.DatabaseType.Embeded;
                case GeneralSettings.DatabaseType.MsSql: return Models.DatabaseType.SQLServer;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the method above, used when sending settings; any other value throws.
        /// </summary>
        private GeneralSettings.DatabaseType ConvertDatabaseType(Models.DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case Models.DatabaseType.Embeded: return GeneralSettings.DatabaseType.Firebird;
                case Models.DatabaseType.SQLServer: return GeneralSettings.DatabaseType.MsSql;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Same mapping as above but onto the data layer contract, used by CheckDatabaseVersion and
        /// CreateDatabaseSchema.
        /// </summary>
        private Dal.DatabaseType ConvertDalDatabaseType(Models.DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case Models.DatabaseType.Embeded: return Dal.DatabaseType.Firebird;
                case Models.DatabaseType.SQLServer: return Dal.DatabaseType.MsSql;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Three contract values collapse to two UI values, with Firebird becoming Windows
        /// authentication. Reading an embedded setting and saving it again therefore relies on
        /// SetDatabaseSettings restoring Firebird.
        /// </summary>
        private SQLServerAuthentificationType ConvertAuthentificationType(AuthentificationType authentificationType)
        {
            switch (authentificationType)
            {
                case AuthentificationType.WindowsAuthentification: return SQLServerAuthentificationType.WindowsAuthentification;
                case AuthentificationType.SQLServerAuthentification: return SQLServerAuthentificationType.SQLServerAuthentification;
                case AuthentificationType.FirebirdAuthentification: return SQLServerAuthentificationType.WindowsAuthentification;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps UI authentication back to the contract. Only SQL Server and Windows authentication
        /// are mapped, and any other value throws.
        /// </summary>
        private AuthentificationType ConvertAuthentificationType(SQLServerAuthentificationType authentificationType)
        {
            switch (authentificationType)
            {
                case SQLServerAuthentificationType.SQLServerAuthentification: return AuthentificationType.SQLServerAuthentification;
                case SQLServerAuthentificationType.WindowsAuthentification: return AuthentificationType.WindowsAuthentification;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Data layer counterpart of the method above. It never produces Firebird authentication,
        /// which CheckDatabaseVersion sets directly for embedded databases.
        /// </summary>
        private Dal.AuthentificationType ConvertDalAuthentificationType(SQLServerAuthentificationType authentificationType)
        {
            switch (authentificationType)
            {
                case SQLServerAuthentificationType.SQLServerAuthentification: return Dal.AuthentificationType.SQLServerAuthentification;
                case SQLServerAuthentificationType.WindowsAuthentification: return Dal.AuthentificationType.WindowsAuthentification;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
