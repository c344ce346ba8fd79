// Stand-in for the product's back-end service: the console's general settings, kept in memory.
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.GeneralSettings;

namespace BackEnd
{
    public class GeneralSettingsBackEnd : IGeneralSettingsService
    {
        /// <summary>The installation: version type, build number, product version, licence key and install date, from data/application.csv.</summary>
        internal static readonly string[] Application = Data.Rows("application.csv").Single();

        private readonly object sync = new object();
        private List<UserEntity> accessControl = new List<UserEntity>();
        private bool safeSearch;
        private SupportedLanguages language = SupportedLanguages.English;
        private int dataRetention = 30;
        private int fileScanningCache = 7;
        private int temporaryWhiteListHours = 1;
        private string proxyArrayIpAddress = string.Empty;
        private bool webCategorization;
        private NotificationsSettingsData alerting = new NotificationsSettingsData { Port = 25, RecipientsEmails = new List<string>() };
        private AnonimizationSettings anonimization = new AnonimizationSettings();
        private DatabaseSettings database = new DatabaseSettings
            {
                DatabaseType = DatabaseType.Firebird,
                AuthentificationType = AuthentificationType.FirebirdAuthentification,
                EmbededDatabasePath = @"C:\WebMonitor\Data\WebMonitor.fdb"
            };
        private bool searchTermsMonitoring;
        private List<UserEntity> searchTermsExcludedUsers = new List<UserEntity>();

        public AccessControlData GetAccessControlData()
        {
            lock (sync)
            {
                return new AccessControlData { Users = accessControl.ToList() };
            }
        }

        public bool UpdateAccessControlData(AccessControlData data)
        {
            lock (sync)
            {
                accessControl = (data.Users ?? new List<UserEntity>()).ToList();
            }
            return true;
        }

        public bool GetSafeSearchState()
        {
            return safeSearch;
        }

        public bool SetSafeSearchState(bool newState)
        {
            safeSearch = newState;
            return true;
        }

        public string GetLicenseKey()
        {
            return Application[3];
        }

        /// <summary>Licence checks stay in force: no key is accepted and the stored key stays as it is.</summary>
        public bool SetLicenseKey(string newKey)
        {
            return false;
        }

        public ApplicationInfo GetApplicationInfo()
        {
            return new ApplicationInfo
                {
                    VersionType = (WebMonVersionType)System.Enum.Parse(typeof(WebMonVersionType), Application[0]),
                    BuildNumber = Application[1],
                    ProductVersion = Application[2],
                    LicenseKey = Application[3]
                };
        }

        public SupportedLanguages GetUserPagesLanguage()
        {
            return language;
        }

        public bool SetUserPagesLanguage(SupportedLanguages language)
        {
            this.language = language;
            return true;
        }

        public int GetDataRetention()
        {
            return dataRetention;
        }

        public bool SetDataRetention(int value)
        {
            dataRetention = value;
            return true;
        }

        public int GetFileScanningCache()
        {
            return fileScanningCache;
        }

        public bool SetFileScanningCache(int value)
        {
            fileScanningCache = value;
            return true;
        }

        public int GetTemporaryWhiteListHours()
        {
            return temporaryWhiteListHours;
        }

        public bool SetTemporaryWhiteListHours(int value)
        {
            temporaryWhiteListHours = value;
            return true;
        }

        public string GetProxyArrayIpAddress()
        {
            return proxyArrayIpAddress;
        }

        public bool SetProxyArrayIpAddress(string value)
        {
            proxyArrayIpAddress = value;
            return true;
        }

        public bool GetWebCategorizationState()
        {
            return webCategorization;
        }

        public bool SetWebCategorizationState(bool newState)
        {
            webCategorization = newState;
            return true;
        }

        public NotificationsSettingsData GetAlertingSettings()
        {
            return alerting;
        }

        public bool SetAlertingSettings(NotificationsSettingsData settings)
        {
            alerting = settings;
            return true;
        }

        /// <summary>The passwords are not given back, only whether anonymisation is on.</summary>
        public AnonimizationSettings GetAnonimizationSettings()
        {
            return new AnonimizationSettings { Enabled = anonimization.Enabled };
        }

        public bool SetAnonimizationSettings(AnonimizationSettings settings)
        {
            anonimization = settings;
            return true;
        }

        public bool ValidateAnonimizationPassword(bool firstPassword, string password)
        {
            var stored = firstPassword ? anonimization.FirstPassword : anonimization.SecondPassword;
            return stored != null && stored == password;
        }

        public DatabaseSettings GetDatabaseSettings()
        {
            return database;
        }

        public bool SetDatabaseSettings(DatabaseSettings settings)
        {
            database = settings;
            return true;
        }

        /// <summary>Its Enabled flag is the search-terms monitoring state.</summary>
        public SearchTermsMonitoringSettings GetSearchTermsMonitoringSettings()
        {
            lock (sync)
            {
                return new SearchTermsMonitoringSettings { Enabled = searchTermsMonitoring, ExcludedUsers = searchTermsExcludedUsers.ToList() };
            }
        }

        public bool SetSearchTermsMonitoringSettings(SearchTermsMonitoringSettings settings)
        {
            lock (sync)
            {
                searchTermsMonitoring = settings.Enabled;
                searchTermsExcludedUsers = (settings.ExcludedUsers ?? new List<UserEntity>()).ToList();
            }
            return true;
        }

        public bool GetSearchTermsMonitoringState()
        {
            return searchTermsMonitoring;
        }

        public bool SetSearchTermsMonitoringState(bool state)
        {
            searchTermsMonitoring = state;
            return true;
        }
    }
}
