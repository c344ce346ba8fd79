/*
 * Exercises the general settings service and the network directory service against the shared back
 * end: options, the access control list, web categorisation, database settings and schema
 * creation, notification settings, licensing, product build status and directory lookups. Most
 * tests save through a setter and read back through the matching getter, checking both the stored
 * values and the fields the service derives, resets or clears along the way. The directory tests
 * check that names match regardless of case and how an entered user, group, address, range or
 * subnet is classified for policies and for reports.
 */
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// Running in the BackEnd collection keeps these tests from overlapping with other classes that
    /// change the same stored settings.
    /// </summary>
    [Collection("BackEnd")]
    public class GeneralSettingsTests
    {
        /// <summary>
        /// Both services are new for each test, but the settings and directory data they act on
        /// persist in the back end between tests.
        /// </summary>
        private readonly GeneralSettingsService settings = new GeneralSettingsService();
        private readonly NetworkService network = new NetworkService();

        [Fact]
        public void OptionsAreSavedAndReadWithTheAnonymisationPasswords()
        {
            // The two anonymisation passwords are written with the other options but are not part
            // of the read-back check; they are only tested through the validation call below.
            settings.SetSettingsOptions(new SettingsOptions
                {
                    RetentionDays = 90,
                    DownloadedFilesRetention = 3,
                    Language = Language.German,
                    AnonymizationEnabled = true,
                    Password1 = "first-secret",
                    Password2 = "second-secret",
                    TemporaryWhitelistHours = 6,
                    ProxyArrayIpAddress = "proxy01.corp.example"
                });

            var options = settings.GetSettingsOptions();
            Assert.Equal(new object[] { 90, 3, Language.German, true, 6, "proxy01.corp.example" },
                         new object[] { options.RetentionDays, options.DownloadedFilesRetention, options.Language,
                                        options.AnonymizationEnabled, options.TemporaryWhitelistHours, options.ProxyArrayIpAddress });
            // The temporary whitelist hours have their own getter, which returns the value saved
            // with the options.
            Assert.Equal(6, settings.GetTemporaryWhitelistHours());
            // The boolean picks which password is checked: true tests the first, false the second,
            // so the first password checked with false fails.
            Assert.True(settings.ValidateAnonimizationPassword(true, "first-secret"));
            Assert.True(settings.ValidateAnonimizationPassword(false, "second-secret"));
            Assert.False(settings.ValidateAnonimizationPassword(false, "first-secret"));
        }

        [Fact]
        public void AccessControlListKeepsUsersAndGroupsApart()
        {
            // After saving, the list read back holds exactly these two entries in this order, and
            // the IsUser flag is what tells a user apart from a group.
            settings.SetAccessControlList(new[]
                {
                    new SettingsUser { Name = @"CORP\alice", IsUser = true },
                    new SettingsUser { Name = @"CORP\Managers", IsUser = false }
                });

            var users = settings.GetAccessControlUsers().ToList();
            Assert.Equal(new[] { @"CORP\alice", @"CORP\Managers" }, users.Select(u => u.Name));
            Assert.Equal(new[] { true, false }, users.Select(u => u.IsUser));
        }

        [Fact]
        public void WebCategorisationIsSwitchedAndSitesAreLookedUp()
        {
            // The switch is set both ways so the getter is shown to follow the last value set, not
            // a fixed one.
            settings.SetWebCategorization(true);
            Assert.True(settings.GetWebCategorization());
            settings.SetWebCategorization(false);
            Assert.False(settings.GetWebCategorization());

            // The lookup returns a pair of category text and reputation index; a full URL with
            // scheme and path is accepted as input.
            var site = settings.GetWebsiteCategoryAndReputationIndex("http://www.files.example/upload");
            Assert.Equal("File Sharing, Personal Storage", site.Item1);
            Assert.Equal(52, site.Item2);
            // A site the back end does not know gives an empty category and index 0 instead of an
            // error.
            var unknown = settings.GetWebsiteCategoryAndReputationIndex("unknown.example");
            Assert.Equal(string.Empty, unknown.Item1);
            Assert.Equal(0, unknown.Item2);
        }

        [Fact]
        public void EmbeddedDatabaseSettingsDropTheSqlServerLogin()
        {
            // Saving an embedded database succeeds, but the service then keeps only the file path:
            // the database name, user and password come back empty and the authentication type
            // reverts to Windows authentication even though SQL Server authentication was sent.
            Assert.True(settings.SetDatabaseSettings(new DatabaseSettings
                {
                    DatabaseType = DatabaseType.Embeded,
                    EmbededDatabasePath = @"D:\Data\wm.fdb",
                    DatabaseName = "WebMonitor",
                    AuthentificationType = SQLServerAuthentificationType.SQLServerAuthentification,
                    UserName = "webmon",
                    Password = "Passw0rd"
                }));
            var embedded = settings.GetDatabaseSettings();
            Assert.Equal(DatabaseType.Embeded, embedded.DatabaseType);
            Assert.Equal(@"D:\Data\wm.fdb", embedded.EmbededDatabasePath);
            Assert.Equal(SQLServerAuthentificationType.WindowsAuthentification, embedded.AuthentificationType);
            Assert.Equal(new[] { "", "", "" }, new[] { embedded.DatabaseName, embedded.UserName, embedded.Password });

            // Switching back to SQL Server keeps every login field as given, including the
            // authentication type.
            settings.SetDatabaseSettings(new DatabaseSettings
                {
                    DatabaseType = DatabaseType.SQLServer,
                    SQLServerAddress = @"DBHOST01\SQLEXPRESS",
                    DatabaseName = "WebMonitor",
                    AuthentificationType = SQLServerAuthentificationType.SQLServerAuthentification,
                    UserName = "webmon",
                    Password = "Passw0rd"
                });
            var sql = settings.GetDatabaseSettings();
            Assert.Equal(new[] { @"DBHOST01\SQLEXPRESS", "WebMonitor", "webmon", "Passw0rd" },
                         new[] { sql.SQLServerAddress, sql.DatabaseName, sql.UserName, sql.Password });
            Assert.Equal(SQLServerAuthentificationType.SQLServerAuthentification, sql.AuthentificationType);
        }

        [Fact]
        public void SqlServersAndTheirDatabasesAreListed()
        {
            // Server names match without regard to case, as the lower-case lookup of the second
            // server shows; the trusted list needs no credentials, the credentialed list is empty
            // for a wrong password, and an unknown server gives an empty list rather than an
            // error.
            Assert.Equal(new[] { @"DBHOST01\SQLEXPRESS", @"DBHOST02\REPORTING" }, settings.GetSqlServerList());
            Assert.Equal(new[] { "Reports" }, settings.GetTrustedDatabaseList(@"dbhost02\reporting"));
            Assert.Equal(new[] { "Reports" }, settings.GetDatabaseList(@"DBHOST02\REPORTING", "reporter", "Rep0rts"));
            Assert.Empty(settings.GetDatabaseList(@"DBHOST02\REPORTING", "reporter", "wrong"));
            Assert.Empty(settings.GetTrustedDatabaseList(@"NOHOST\SQLEXPRESS"));
        }

        [Fact]
        public void DatabaseSchemaIsCheckedAndCreated()
        {
            // A database name not yet created on the server is used, so the check can pass through
            // the not-present, create, valid sequence.
            var sql = new DatabaseSettings
                {
                    DatabaseType = DatabaseType.SQLServer,
                    SQLServerAddress = @"DBHOST01\SQLEXPRESS",
                    DatabaseName = "WebMonitorNew",
                    AuthentificationType = SQLServerAuthentificationType.SQLServerAuthentification,
                    UserName = "webmon",
                    Password = "Passw0rd"
                };
            Assert.Equal(DatabaseVerificationStatus.NotPresent, settings.CheckDatabaseVersion(sql));
            Assert.True(settings.CreateDatabaseSchema(sql));
            Assert.Equal(DatabaseVerificationStatus.Valid, settings.CheckDatabaseVersion(sql));
            // Once its schema is created, the new database shows up in both the trusted and the
            // credentialed lists of that server.
            Assert.Contains("WebMonitorNew", settings.GetTrustedDatabaseList(sql.SQLServerAddress));
            Assert.Contains("WebMonitorNew", settings.GetDatabaseList(sql.SQLServerAddress, "webmon", "Passw0rd"));

            // A wrong password is reported as ServerUnreachable rather than as a login failure,
            // and schema creation then returns false instead of throwing.
            sql.Password = "wrong";
            Assert.Equal(DatabaseVerificationStatus.ServerUnreachable, settings.CheckDatabaseVersion(sql));
            Assert.False(settings.CreateDatabaseSchema(sql));

            // An embedded database goes through the same not-present, create, valid sequence,
            // identified only by its file path.
            var embedded = new DatabaseSettings
                {
                    DatabaseType = DatabaseType.Embeded,
                    EmbededDatabasePath = @"E:\WebMonitor\new.fdb",
                    AuthentificationType = SQLServerAuthentificationType.SQLServerAuthentification,
                    UserName = "webmon",
                    Password = "Passw0rd"
                };
            Assert.Equal(DatabaseVerificationStatus.NotPresent, settings.CheckDatabaseVersion(embedded));
            Assert.True(settings.CreateDatabaseSchema(embedded));
            Assert.Equal(DatabaseVerificationStatus.Valid, settings.CheckDatabaseVersion(embedded));
        }

        [Fact]
        public void NotificationSettingsAreUpdatedAndRead()
        {
            // Updating returns true, and the administrative addresses come back in the order they
            // were given.
            Assert.True(settings.UpdateNotificationsSettings(new NotificationsSettings
                {
                    FromEmailAddress = "webmonitor@corp.example",
                    SMTPServer = "smtp.corp.example",
                    SMTPPort = 587,
                    AdministrativeEmails = new[] { "alice@corp.example", "dave@corp.example" }
                }));

            var notifications = settings.GetNotificationsSettings();
            Assert.Equal(new object[] { "webmonitor@corp.example", "smtp.corp.example", 587 },
                         new object[] { notifications.FromEmailAddress, notifications.SMTPServer, notifications.SMTPPort });
            Assert.Equal(new[] { "alice@corp.example", "dave@corp.example" }, notifications.AdministrativeEmails);
        }

        [Fact]
        public void LicenceStaysInvalidWhateverKeyOrPurchase()
        {
            // Licensing stays in an expired evaluation whatever is done: setting a key returns
            // false and the buy-now call returns -1.
            var licensing = new LicensingService();
            Assert.False(licensing.SetLicenseKey("WM42-AAAA-BBBB-CCCC"));
            Assert.Equal(-1, new CallHomeService().BuyNow());
            Assert.False(licensing.GetIsOemLicense());

            // The licence read afterwards reports invalid, status ExpiredEvaluation, zero days
            // left and an empty key.
            var licence = licensing.GetLicenseInformation();
            Assert.False(licence.IsValid);
            Assert.Equal(LicensingStatus.ExpiredEvaluation, licence.Status);
            Assert.Equal(0, licence.EvaluationDaysRemaining);
            Assert.Equal(string.Empty, licence.LicenseKey);
            // The subscription text and both user counts come back as strings, not numbers.
            Assert.Equal(new[] { "Evaluation expired.", "Expired", "0", "6" },
                         new[] { licence.LicenseStatus, licence.Subscription, licence.TotalUserLicenses, licence.UsedUserLicenses });
            Assert.Equal(new[] { "4.2.1180", "LANDETRO WebMonitor 4.2" }, new[] { licence.BuildVersion, licence.ProductVersion });
            Assert.False(licence.IsStandaloneVersion);
        }

        [Fact]
        public void NewerBuildIsReported()
        {
            // The product status reports a newer build that counts as major;
            // NewBuildProductVersion holds only the leading two parts of NewBuildVersion.
            var status = new ProductStatusService().GetProductStatus();
            Assert.True(status.NewBuildAvailable);
            Assert.True(status.NewBuildIsMajor);
            Assert.Equal(new[] { "4.3.1262", "4.3", "https://downloads.example/webmonitor/4.3.1262" },
                         new[] { status.NewBuildVersion, status.NewBuildProductVersion, status.NewBuildUrl });
        }

        [Fact]
        public void DirectoryGroupsUsersAndEmailsAreListedAndValidated()
        {
            // Groups come back in exactly this order; users and emails are only checked for a
            // count and for one member each.
            Assert.Equal(new[] { @"CORP\Engineering", @"CORP\Managers", @"CORP\Sales", @"CORP\Support" }, network.GetNetworkGroups());
            Assert.Equal(6, network.GetNetworkUsers().Count());
            Assert.Contains(@"CORP\erin", network.GetNetworkUsers());
            Assert.Contains("erin@corp.example", network.GetNetworkEmails());

            // Validation ignores case and checks the kind: a user name fails group validation and
            // a group name fails user validation.
            Assert.True(network.ValidateGroup(@"corp\sales"));
            Assert.False(network.ValidateGroup(@"CORP\alice"));
            Assert.True(network.ValidateUser(@"corp\ALICE"));
            Assert.False(network.ValidateUser(@"CORP\Sales"));
            // The combined check accepts either kind and rejects a name found in neither list.
            Assert.True(network.ValidateUserOrGroup(@"CORP\Sales"));
            Assert.True(network.ValidateUserOrGroup(@"CORP\bob"));
            Assert.False(network.ValidateUserOrGroup(@"CORP\nobody"));
        }

        /// <summary>
        /// Each row is one case: a dash between two addresses makes a range, spaces around a single
        /// address are tolerated, the all-users entry counts as a group, and directory names are
        /// typed by lookup; with onlyCheckForIps set even a known user gives None, and an unknown
        /// name or an empty string also gives None.
        /// </summary>
        [Theory]
        [InlineData("10.0.0.1-10.0.0.50", false, PolicyUserType.IpRange)]
        [InlineData(" 10.0.0.7 ", false, PolicyUserType.Ip)]
        [InlineData("all users", false, PolicyUserType.Group)]
        [InlineData(@"CORP\Support", false, PolicyUserType.Group)]
        [InlineData(@"CORP\frank", false, PolicyUserType.User)]
        [InlineData(@"CORP\frank", true, PolicyUserType.None)]
        [InlineData(@"CORP\nobody", false, PolicyUserType.None)]
        [InlineData("", false, PolicyUserType.None)]
        public void PolicyUserTypeIsFound(string name, bool onlyCheckForIps, PolicyUserType expected)
        {
            Assert.Equal(expected, network.GetPolicyUserType(name, onlyCheckForIps));
        }

        /// <summary>
        /// Reports accept a single address or a CIDR subnet; a prefix of 33 exceeds the 32 bits of
        /// an IPv4 address and gives None, as does an unknown name.
        /// </summary>
        [Theory]
        [InlineData("192.168.1.20", ReportUserType.Ip)]
        [InlineData("192.168.1.0/24", ReportUserType.Ip)]
        [InlineData("192.168.1.0/33", ReportUserType.None)]
        [InlineData(@"CORP\Engineering", ReportUserType.Group)]
        [InlineData(@"CORP\carol", ReportUserType.User)]
        [InlineData(@"CORP\nobody", ReportUserType.None)]
        public void ReportUserTypeIsFound(string name, ReportUserType expected)
        {
            Assert.Equal(expected, network.GetReportUserType(name));
        }
    }
}
