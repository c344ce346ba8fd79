/*
 * Drives the policy settings service through each kind of policy against the shared back end:
 * search settings, the ordered policy list, engine switches and their notifications, virus
 * scanning, download control, web filtering, streaming media, instant messaging, web browsing
 * limits, whitelist and blacklist, the category catalogues, and the browsing counters. Most tests
 * save a policy under a new Guid, read it back by id, check which values the service keeps,
 * changes or derives, and remove the policy at the end so the shared lists stay as they were for
 * the next test. GetPolicies gives a summary list per policy type in which a default entry cannot
 * be removed and each entry's description tells whom it applies to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;
using AntivirusEngine = LANDETRO.WebMonitor.UI.Services.PolicySettings.AntivirusEngine;
using PolicySettingType = LANDETRO.WebMonitor.UI.Services.PolicySettings.PolicySettingType;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// The BackEnd collection runs these tests one after another with the other classes, since they
    /// change the same stored policies.
    /// </summary>
    [Collection("BackEnd")]
    public class PolicySettingsTests
    {
        /// <summary>
        /// A new service object is made for each test, but the policies it saves stay in the back
        /// end until a test removes them.
        /// </summary>
        private readonly PolicySettingsService service = new PolicySettingsService();

        /// <summary>
        /// Id of the existing default web browsing policy, read and saved again in the web browsing
        /// test.
        /// </summary>
        private static readonly Guid DefaultWebBrowsing = new Guid("6f1c2a30-0001-4c5e-9d2b-7a1e00000001");

        /// <summary>
        /// Builds notification data with admin notification on, one admin address and a fixed user
        /// message; the admin message varies so each read-back can be matched to the call that
        /// stored it.
        /// </summary>
        private static PolicyViolationNotificationData Notification(string message)
        {
            return new PolicyViolationNotificationData
                {
                    NotifyAdministrators = true, AdminMessage = message, AdminNotificationEmails = new[] { "admin@corp.example" }, UserMessage = "stop"
                };
        }

        /// <summary>
        /// Single throws unless the id appears exactly once in the summary list, so this lookup
        /// also checks that the policy is listed once.
        /// </summary>
        private Policy Listed(PolicySettingType type, Guid id)
        {
            return service.GetPolicies(type).Single(p => p.ID == id);
        }

        [Fact]
        public void SafeSearchAndSearchTermsMonitoringAreKept()
        {
            // Setting safe search returns true; it is switched off again before the test moves on
            // to search-term monitoring.
            Assert.True(service.SetSafeSearchState(true));
            Assert.True(service.GetSafeSearchState());
            service.SetSafeSearchState(false);
            Assert.False(service.GetSafeSearchState());

            service.SetSearchTermsMonitoringState(true);
            service.SetSearchTermsMonitoringExcludedUsers(new[]
                {
                    new SettingsUser { Name = @"CORP\bob", IsUser = true }, new SettingsUser { Name = @"CORP\Sales", IsUser = false }
                });
            // Saving the excluded users keeps monitoring on.
            Assert.True(service.GetSearchTermsMonitoringState());
            // Excluded users come back in saving order, each keeping its user or group flag.
            var excluded = service.GetSearchTermsMonitoringExcludedUsers().ToList();
            Assert.Equal(new[] { @"CORP\bob", @"CORP\Sales" }, excluded.Select(u => u.Name));
            Assert.Equal(new[] { true, false }, excluded.Select(u => u.IsUser));
            service.SetSearchTermsMonitoringState(false);
            Assert.False(service.GetSearchTermsMonitoringState());
        }

        [Fact]
        public void PolicyListIsReorderedToggledRemovedAndNamed()
        {
            // Two web filtering policies are added under new ids with one directory user each; the
            // type's default policy already exists beside them.
            var type = PolicySettingType.WebFiltering;
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            foreach (var id in ids)
            {
                service.UpdateWebFilteringPolicy(new WebFilteringPolicy { ID = id, Name = "filter " + id, Enabled = true, ApplyPolicyTo = new[] { @"CORP\carol" } });
            }
            // The default entry is found by its flag and carries a fixed description, while a user
            // policy's description lists the names it applies to.
            var defaultPolicy = service.GetPolicies(type).Single(p => p.Default);
            Assert.Equal("Applies to everyone (cannot be removed)", defaultPolicy.Description);
            Assert.Equal(@"CORP\carol", Listed(type, ids[0]).Description);

            // The first id gets the highest order, and the list comes highest first.
            Assert.True(service.ReorderPolicies(type, new[] { ids[1], ids[0], defaultPolicy.ID }, new[] { 5, 7, 6 }));
            // The expected list follows the order of the id array, not the numbers passed
            // alongside it.
            Assert.Equal(new[] { ids[1], ids[0], defaultPolicy.ID }, service.GetPolicies(type).Select(p => p.ID));
            // Arrays of different lengths and an id that is not listed are both refused with
            // false.
            Assert.False(service.ReorderPolicies(type, new[] { ids[0] }, new[] { 1, 2 }));
            Assert.False(service.ReorderPolicies(type, new[] { Guid.NewGuid() }, new[] { 1 }));

            // Disabling shows both in the summary list and in the full policy read by id.
            Assert.True(service.ChangePolicyState(type, ids[0], false));
            Assert.False(Listed(type, ids[0]).Enabled);
            Assert.False(service.GetWebFilteringPolicy(ids[0]).Enabled);

            // GetOtherPolicyNames lists the names of the other policies, the default one included,
            // but leaves out the policy whose id is passed.
            Assert.Contains("filter " + ids[1], service.GetOtherPolicyNames(ids[0]));
            Assert.Contains("Default Web Browsing Policy", service.GetOtherPolicyNames(ids[0]));
            Assert.DoesNotContain("filter " + ids[0], service.GetOtherPolicyNames(ids[0]));

            // The default cannot be removed; a user policy is removed once, and a second removal
            // of the same id returns false.
            Assert.False(service.RemovePolicy(type, defaultPolicy.ID));
            Assert.True(service.RemovePolicy(type, ids[0]));
            Assert.False(service.RemovePolicy(type, ids[0]));
            Assert.DoesNotContain(ids[0], service.GetPolicies(type).Select(p => p.ID));
            // The second added policy is removed too, leaving the list as it was before the test.
            service.RemovePolicy(type, ids[1]);
        }

        [Fact]
        public void EnginesAndTheirNotificationsAreKept()
        {
            // Antiphishing and the threat engine are switched independently, and each keeps its
            // own notification data.
            service.SetAntiphishingState(true);
            service.SetThreatTrackState(false);
            Assert.True(service.GetAntiphishingState());
            Assert.False(service.GetThreatTrackState());

            service.SetAntiphishingNotifications(Notification("phish"));
            // Data saved with only the user side set comes back with admin notification off and an
            // empty, not null, address list, since Assert.Empty fails on null.
            service.SetThreatTrackNotifications(new PolicyViolationNotificationData { NotifyUsers = true, UserMessage = "threat" });
            var phishing = service.GetAntiphishingNotifications();
            Assert.Equal("phish", phishing.AdminMessage);
            Assert.Equal(new[] { "admin@corp.example" }, phishing.AdminNotificationEmails);
            var threat = service.GetThreatTrackNotifications();
            Assert.True(threat.NotifyUsers && !threat.NotifyAdministrators);
            Assert.Empty(threat.AdminNotificationEmails);

            // Each antivirus engine keeps its own on or off state.
            service.SetAVState(AntivirusEngine.Kaspersky, true);
            service.SetAVState(AntivirusEngine.Vipre, false);
            Assert.True(service.GetAVState(AntivirusEngine.Kaspersky));
            Assert.False(service.GetAVState(AntivirusEngine.Vipre));

            // Only the flag set to true comes back true; the other two options read false.
            service.SetKasperskySecurityDetails(new AntivirusScanningEngineOptions { IsTriggerActionForHiddenFilesEnabled = true });
            var options = service.GetKasperskySecurityDetails();
            Assert.True(options.IsTriggerActionForHiddenFilesEnabled);
            Assert.False(options.IsTriggerActionForCorruptedFilesEnabled || options.IsTriggerActionForSuspiciousFilesEnabled);
        }

        [Fact]
        public void VirusScanningPolicyIsSavedWithNoneAsDropAndUsersTypedByTheDirectory()
        {
            var id = Guid.NewGuid();
            // Targets mix two users, a group, a single address and a range so that the summary
            // description can be checked per kind.
            Assert.True(service.UpdateVirusScanningPolicy(new VirusScanningPolicy
                {
                    ID = id,
                    Name = "scan",
                    Enabled = true,
                    UseKaspersky = true,
                    NotifyAdministrators = true,
                    NotifyAdministratorsMessage = "virus",
                    ApplyPolicyTo = new[] { @"CORP\bob", @"CORP\alice", @"CORP\Sales", "10.0.0.1", "10.0.1.1-10.0.1.9" },
                    EntityPolicyList = new[]
                        {
                            new FileType { ID = 11, Name = "exe", IsScanned = true, PolicyAction = PolicyActionType.None },
                            new FileType { ID = 31, Name = "pdf", PolicyAction = PolicyActionType.BlockAndQuarantine }
                        },
                    CustomEntityPolicyList = new[] { new CustomSecurityPolicyEntity { ContentType = "text/x-script", PolicyAction = PolicyActionType.None } }
                }));

            // The policy read back uses only the engine that was enabled and is not marked
            // default.
            var policy = service.GetVirusScannigPolicy(id);
            Assert.True(policy.UseKaspersky && !policy.UseVipre && !policy.Default);
            Assert.Equal("virus", policy.NotifyAdministratorsMessage);
            var files = policy.EntityPolicyList.ToList();
            // None is not kept as an action: the file type saved with None comes back as Drop with
            // its scanned flag kept, while BlockAndQuarantine stays as given.
            Assert.Equal(new object[] { PolicyActionType.Drop, true, PolicyActionType.BlockAndQuarantine }, new object[] { files[0].PolicyAction, files[0].IsScanned, files[1].PolicyAction });
            // The custom entry is changed from None to Drop in the same way; the summary checked
            // next counts the five targets as two users, one group, and the single address plus
            // the range as two IPs.
            Assert.Equal(PolicyActionType.Drop, policy.CustomEntityPolicyList.Single().PolicyAction);
            // Five entries or more are summed up by the kind the directory gave each.
            Assert.Equal(" 2 users , 1 user group , 2 IPs ", Listed(PolicySettingType.VSPolicies, id).Description);

            // A target the directory cannot classify makes the save throw
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => service.UpdateVirusScanningPolicy(new VirusScanningPolicy { ID = id, ApplyPolicyTo = new[] { @"CORP\nobody" } }));
            // Reading an id that was never saved throws a WCF FaultException; ThrowsAny also
            // accepts any type derived from it.
            Assert.ThrowsAny<FaultException>(() => service.GetVirusScannigPolicy(Guid.NewGuid()));
            service.RemovePolicy(PolicySettingType.VSPolicies, id);
        }

        [Fact]
        public void DownloadControlPolicyIsSaved()
        {
            var id = Guid.NewGuid();
            // The download policy applies to one directory group and holds one file type and one
            // custom content type.
            service.UpdateDowloadControlPolicy(new DownloadPolicy
                {
                    ID = id,
                    Name = "downloads",
                    ApplyPolicyTo = new[] { @"CORP\Engineering" },
                    EntityPolicyList = new[] { new FileType { ID = 21, Name = "zip", ContentType = "application/zip", PolicyAction = PolicyActionType.Block } },
                    CustomEntityPolicyList = new[] { new CustomDownloadPolicyEntity { ContentType = "video/mp4", PolicyAction = PolicyActionType.Warn } }
                });

            // The file type keeps its id, content type and action, and the custom entry keeps
            // Warn.
            var policy = service.GetDownloadControlPolicy(id);
            Assert.Equal(@"CORP\Engineering", policy.ApplyPolicyTo.Single());
            var fileType = policy.EntityPolicyList.Single();
            Assert.Equal(new object[] { 21, "application/zip", PolicyActionType.Block }, new object[] { fileType.ID, fileType.ContentType, fileType.PolicyAction });
            Assert.Equal(PolicyActionType.Warn, policy.CustomEntityPolicyList.Single().PolicyAction);
            service.RemovePolicy(PolicySettingType.DCPolicies, id);
        }

        [Fact]
        public void WebFilteringPolicyIsSaved()
        {
            var id = Guid.NewGuid();
            // Every field set here is read back as stored: the schedule text, the reputation
            // filter and its threshold, included sites, category subtypes with their action, and
            // override rules with their category names.
            service.UpdateWebFilteringPolicy(new WebFilteringPolicy
                {
                    ID = id,
                    Name = "filtering",
                    Schedule = "weekdays",
                    FilterOnReputation = true,
                    FilterOnReputationIndex = 40,
                    IncludedSites = new[] { "news.example" },
                    CategorySubTypes = new List<CategorySubType> { new CategorySubType { ID = 101, Name = "Games", CategoryTypeAction = CategoryTypeAction.Block } },
                    OverrideRules = new List<WebFilteringPolicyRule> { new WebFilteringPolicyRule { Rule = new[] { "Games", "Shopping" }, CategoryTypeAction = CategoryTypeAction.Warn } }
                });

            var policy = service.GetWebFilteringPolicy(id);
            Assert.Equal("weekdays", policy.Schedule);
            Assert.True(policy.FilterOnReputation);
            Assert.Equal(40, policy.FilterOnReputationIndex);
            Assert.Equal("news.example", policy.IncludedSites.Single());
            var category = policy.CategorySubTypes.Single();
            Assert.Equal(new object[] { 101, "Games", CategoryTypeAction.Block }, new object[] { category.ID, category.Name, category.CategoryTypeAction });
            var rule = policy.OverrideRules.Single();
            Assert.Equal(new[] { "Games", "Shopping" }, rule.Rule);
            Assert.Equal(CategoryTypeAction.Warn, rule.CategoryTypeAction);
            service.RemovePolicy(PolicySettingType.WebFiltering, id);
        }

        [Fact]
        public void StreamingMediaAndInstantMessagingTogglesAreSaved()
        {
            var id = Guid.NewGuid();
            // Only the two toggles set true come back true; every other media toggle reads false.
            service.UpdateStreamingMediaPolicy(new StreamingMediaPolicy { ID = id, Name = "media", ITunes = true, Winamp = true, ApplyPolicyTo = new[] { "10.0.0.2" } });
            var media = service.GetStreamingMediaPolicy(id);
            Assert.True(media.ITunes && media.Winamp);
            Assert.False(media.StreamingMedia || media.QuickTime || media.ImageAndVideoSearch || media.WindowsMediaPlayer || media.GenericSiteStreams);

            var imId = Guid.NewGuid();
            // The instant messaging policy keeps the type given with each user, along with its
            // notification data.
            service.AddOrUpdateInstantMessagingPolicy(new InstantMessagingPolicy
                {
                    Id = imId,
                    Name = "chat",
                    Enabled = true,
                    AllowGoogleTalk = true,
                    AllowTwitterApps = true,
                    PolicyViolationNotification = Notification("chat"),
                    Users = new[] { new PolicyUser { Value = @"CORP\dave", Type = PolicyUserType.User } }
                });
            var im = service.GetInstantMessagingPolicy(imId);
            Assert.True(im.AllowGoogleTalk && im.AllowTwitterApps && im.Enabled);
            Assert.False(im.AllowMsnClient || im.AllowFacebookChat || im.AllowOtherSocialApps);
            Assert.Equal("chat", im.PolicyViolationNotification.AdminMessage);
            Assert.Equal(PolicyUserType.User, im.Users.Single().Type);

            // The default policy keeps its flag and applies to everyone.
            var defaultIm = service.GetPolicies(PolicySettingType.IMPolicies).Single(p => p.Default);
            // Saving the default with IsDefault set updates its settings, while the summary still
            // shows the fixed everyone description.
            service.AddOrUpdateInstantMessagingPolicy(new InstantMessagingPolicy
                {
                    Id = defaultIm.ID, Name = defaultIm.Name, IsDefault = true, AllowMsnClient = true, PolicyViolationNotification = Notification("all")
                });
            Assert.True(service.GetInstantMessagingPolicy(defaultIm.ID).AllowMsnClient);
            Assert.Equal("Applies to everyone (cannot be removed)", Listed(PolicySettingType.IMPolicies, defaultIm.ID).Description);
            // Only the two added policies are removed; the change made to the default stays in the
            // back end.
            service.RemovePolicy(PolicySettingType.SMPolicies, id);
            service.RemovePolicy(PolicySettingType.IMPolicies, imId);
        }

        [Fact]
        public void WebBrowsingPolicyKeepsLimitsCategoriesAndDefaultFlag()
        {
            var id = Guid.NewGuid();
            // The limit is 500 at unit 1 per week; the user is given no Type, and the service
            // fills it in from the directory.
            var policy = new WebBrowsingPolicy
                {
                    Id = id,
                    Name = "quota",
                    Enabled = true,
                    LimitByBandwidth = true,
                    LimitSize = 500,
                    LimitUnit = 1,
                    LimitPeriod = TimeScale.Week,
                    LimitedCategories = new[] { new CategorySubType { ID = 102, Name = "Shopping" } },
                    LimitedSites = new[] { "video.example" },
                    PolicyViolationNotification = Notification("quota"),
                    Users = new[] { new PolicyUser { Value = @"CORP\Support" } }
                };
            service.AddOrUpdateWebBrowsingPolicy(policy);

            var read = service.GetWebBrosingPolicy(id);
            Assert.True(read.LimitByBandwidth);
            // LimitSize comes back as a long, which is why 500L is used: a boxed int 500 would not
            // equal it inside the object array.
            Assert.Equal(new object[] { 500L, 1, TimeScale.Week }, new object[] { read.LimitSize, read.LimitUnit, read.LimitPeriod });
            Assert.Equal(102, read.LimitedCategories.Single().ID);
            Assert.Equal("video.example", read.LimitedSites.Single());
            // A directory group is read back typed as Group, although no type was sent.
            Assert.Equal(PolicyUserType.Group, read.Users.Single().Type);

            // Saved back as read, as a time limit: the category ID stays.
            read.LimitByBandwidth = false;
            read.LimitPeriod = TimeScale.Month;
            read.LimitUnit = 0;
            // Saving the object that was read acts as an update under the same id, keeping the
            // category list.
            service.AddOrUpdateWebBrowsingPolicy(read);
            var timeLimited = service.GetWebBrosingPolicy(id);
            Assert.False(timeLimited.LimitByBandwidth);
            Assert.Equal(new object[] { 0, TimeScale.Month }, new object[] { timeLimited.LimitUnit, timeLimited.LimitPeriod });
            Assert.Equal(102, timeLimited.LimitedCategories.Single().ID);

            // An hourly period is refused with ArgumentOutOfRangeException, while Week, Month and
            // Day are accepted.
            policy.LimitPeriod = TimeScale.Hour;
            Assert.Throws<ArgumentOutOfRangeException>(() => service.AddOrUpdateWebBrowsingPolicy(policy));

            // The default policy keeps its default flag after a save with a new period.
            var defaultPolicy = service.GetWebBrosingPolicy(DefaultWebBrowsing);
            defaultPolicy.LimitPeriod = TimeScale.Day;
            service.AddOrUpdateWebBrowsingPolicy(defaultPolicy);
            Assert.True(Listed(PolicySettingType.WebBrowsing, DefaultWebBrowsing).Default);
            // Only the user policy is removed; the default keeps the daily period set above.
            service.RemovePolicy(PolicySettingType.WebBrowsing, id);
        }

        [Fact]
        public void WhitelistHalvesAndBlacklistAreSaved()
        {
            // The read-back is passed through ToUniversalTime before comparing, so a local time
            // that denotes the same instant still matches this UTC value.
            var end = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            service.SetWhitelistPolicy(new WhitelistPolicy
                {
                    Sites = new[] { "intranet.example" }, Users = new[] { new PolicyUser { Value = @"CORP\alice", Type = PolicyUserType.User } }
                });
            // The entry's user is sent typed IpRange but is expected back as Ip, following the
            // single address rather than the type sent.
            service.SetTemporaryWhitelistPolicy(new TemporaryWhitelistPolicy
                {
                    Entries = new[] { new TemporaryWhitelistPolicyEntry { Site = "game.example", EndTime = end, User = new PolicyUser { Value = "10.0.0.3", Type = PolicyUserType.IpRange } } }
                });

            // Each half keeps the other.
            var whitelist = service.GetWhitelistPolicy();
            Assert.Equal("intranet.example", whitelist.Sites.Single());
            Assert.Equal(PolicyUserType.User, whitelist.Users.Single().Type);
            var entry = service.GetTemporaryWhitelistPolicy().Entries.Single();
            Assert.Equal(new object[] { "game.example", end, PolicyUserType.Ip }, new object[] { entry.Site, entry.EndTime.ToUniversalTime(), entry.User.Type });

            // Saving an empty temporary policy clears its entries, which then read back as an
            // empty list, and leaves the permanent whitelist as it was.
            service.SetTemporaryWhitelistPolicy(new TemporaryWhitelistPolicy());
            Assert.Empty(service.GetTemporaryWhitelistPolicy().Entries);
            Assert.Equal("intranet.example", service.GetWhitelistPolicy().Sites.Single());

            // The blacklist keeps sites and typed users in the same way, and saving an empty one
            // clears the sites.
            service.SetBlacklistPolicy(new BlacklistPolicy { Sites = new[] { "bad.example" }, Users = new[] { new PolicyUser { Value = @"CORP\Support", Type = PolicyUserType.Group } } });
            var blacklist = service.GetBlacklistPolicy();
            Assert.Equal("bad.example", blacklist.Sites.Single());
            Assert.Equal(PolicyUserType.Group, blacklist.Users.Single().Type);
            service.SetBlacklistPolicy(new BlacklistPolicy());
            Assert.Empty(service.GetBlacklistPolicy().Sites);
        }

        [Fact]
        public void CataloguesComeFromTheBackEnd()
        {
            // Categories are checked by id and name, content categories in a fixed order with
            // their subtypes, and file type categories by the file types and content types they
            // group.
            Assert.Contains(service.GetWebsiteCategories(), c => c.ID == 202 && c.Name == "Malware Sites");
            var contentCategories = service.GetWebsiteContentCategories().ToList();
            Assert.Equal(new[] { "Productivity", "Security", "Adult" }, contentCategories.Select(c => c.Name));
            Assert.Equal(new[] { 301, 302 }, contentCategories[2].Subtypes.Select(c => c.ID));
            // GetCategoryTypes must give the same subtype count per entry, in the same order, as
            // the content categories.
            Assert.Equal(contentCategories.Select(c => c.Subtypes.Count()), service.GetCategoryTypes().Select(c => c.Subtypes.Count()));
            var fileTypes = service.GetFileTypeCategories().Single(c => c.Name == "Archives").FileTypes.ToList();
            Assert.Equal(new[] { "zip", "rar" }, fileTypes.Select(f => f.Name));
            Assert.Equal("application/zip", fileTypes[0].ContentType);
        }

        [Fact]
        public void WebBrowsingCountersAreResetForOneUserOrAll()
        {
            const string policy = "Default Web Browsing Policy";
            // Counters are read through the generated service client and reset through the wrapper
            // service; the client is closed at the end.
            var client = new WebBrowsing.WebBrowsingServiceClient();
            var browsing = new WebBrowsingService();
            // An empty user name reads all counters of the policy, three before any reset.
            Assert.Equal(3, client.GetWebBrowsingData(policy, "").Count);

            // Resetting for one user clears only that user's counters; another user still has one
            // entry.
            browsing.ResetWebBrowsingData(policy, @"CORP\bob");
            Assert.Empty(client.GetWebBrowsingData(policy, @"CORP\bob"));
            Assert.Single(client.GetWebBrowsingData(policy, @"CORP\alice"));

            // Without a user name the reset clears every counter of the policy.
            browsing.ResetWebBrowsingData(policy);
            Assert.Empty(client.GetWebBrowsingData(policy, ""));
            client.Close();
        }
    }
}
