/*
 * Translates between the UI's policy models and two remote settings clients.
 * GeneralSettingsServiceClient handles safe search and search-term monitoring.
 * PolicySettingsServiceClient handles policy lists, ordering, enable state, antivirus, security,
 * download, web filtering, streaming media, whitelist, blacklist, web browsing and instant
 * messaging settings. Every public method creates its own client, makes one or a few calls, closes
 * it on success, and on any exception aborts it and rethrows, so no channel is shared between
 * calls. Read methods copy service data into model types, often turning null lists into empty
 * ones. Write methods build the service's data contracts, typing user names through NetworkService
 * or the private converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.GeneralSettings;
using LANDETRO.WebMonitor.UI.Services.Models;
using LANDETRO.WebMonitor.UI.Services.PolicySettings;
using CoreCategoryType = LANDETRO.WebMonitor.UI.Services.PolicySettings.CategoryType;
using CoreUserEntityType = LANDETRO.WebMonitor.UI.Services.PolicySettings.UserEntityType;
using CategorySubType = LANDETRO.WebMonitor.UI.Services.Models.CategorySubType;
using CategoryType = LANDETRO.WebMonitor.UI.Services.Models.CategoryType;
using FileTypeCategory = LANDETRO.WebMonitor.UI.Services.Models.FileTypeCategory;
using FileType = LANDETRO.WebMonitor.UI.Services.Models.FileType;
using CustomSecurityPolicyEntity = LANDETRO.WebMonitor.UI.Services.Models.CustomSecurityPolicyEntity;
using CustomDownloadPolicyEntity = LANDETRO.WebMonitor.UI.Services.Models.CustomDownloadPolicyEntity;
using AntivirusScanningEngineOptions = LANDETRO.WebMonitor.UI.Services.Models.AntivirusScanningEngineOptions;
using PolicyViolationNotificationData = LANDETRO.WebMonitor.UI.Services.PolicySettings.PolicyViolationNotificationData;
using UserEntity = LANDETRO.WebMonitor.UI.Services.PolicySettings.UserEntity;
using GeneralSettingsUserEntityType = LANDETRO.WebMonitor.UI.Services.GeneralSettings.UserEntityType;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// Holds no per-instance state beyond the constant entity IDs, so one instance can serve any
    /// number of calls in any order. Each method builds its own client and, where user names must
    /// be typed, its own NetworkService, and discards both before returning.
    /// </summary>
    public class PolicySettingsService
    {
        /// <summary>
        /// Entity ID of the Google Talk entry in an instant-messaging policy's EntityPolicyList.
        /// GetInstantMessagingPolicy finds entries by these IDs to set each Allow flag, and
        /// AddOrUpdateInstantMessagingPolicy writes one entry per ID. The two sides stay in step
        /// only while both use the same constants.
        /// </summary>
        private const int GoogleTalkID = 34;

        /// <summary>
        /// Sent first in the list AddOrUpdateInstantMessagingPolicy builds, labelled "MSN";
        /// AllowMsnClient is read back from the entry carrying this ID.
        /// </summary>
        private const int MsnClientID = 31;

        /// <summary>
        /// Sent with the label "Portals"; AllowOnlinePortals reads true only when the first entry
        /// with this ID has PolicyAction.Allow.
        /// </summary>
        private const int OnlinePortalsID = 36;

        /// <summary>
        /// Sent with the label "Yahoo"; drives AllowYahooMessenger on both the read and the write
        /// side.
        /// </summary>
        private const int YahooMessengerID = 33;

        /// <summary>
        /// Sent with the label "Facebook"; drives AllowFacebookChat, which is separate from the
        /// FacebookAppsID entry below.
        /// </summary>
        private const int FacebookChatID = 35;

        /// <summary>
        /// FacebookAppsID, GooglePlusAppsID, TwitterAppsID and OtherSocialAppsID are handled
        /// exactly like the messenger IDs above. Each maps to one Allow flag on
        /// InstantMessagingPolicy and to one entry that is always written, with Allow or Drop.
        /// </summary>
        private const int FacebookAppsID = 44;

        private const int GooglePlusAppsID = 45;

        private const int TwitterAppsID = 46;

        private const int OtherSocialAppsID = 47;


        /// <summary>
        /// Gets the safe search state.
        /// </summary>
        public bool GetSafeSearchState()
        {
            // The client is created outside the try so the catch block can reach it. If the
            // constructor itself throws, there is nothing to abort and the exception goes straight
            // to the caller.
            var generalSettingsServiceClient = new GeneralSettingsServiceClient();
            try
            {
                // Open sits inside the try, so a failure to connect also takes the Abort path
                // below rather than leaving a half-opened client behind.
                generalSettingsServiceClient.Open();
                // Each call is a fresh round trip to the general settings service; the flag is not
                // cached anywhere in this class.
                var result = generalSettingsServiceClient.GetSafeSearchState();
                // Close runs only after the reply is held in a local, so the value returned does
                // not depend on the channel still being open. Close is the orderly shutdown used
                // on every success path in this class.
                generalSettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                // Abort drops the channel without the orderly shutdown that Close performs, so it
                // can be used on a client whose Open or call has failed. Every method in the class
                // ends its catch block the same way.
                generalSettingsServiceClient.Abort();
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the service or communication error itself and not a wrapper.
                throw;
            }
        }

        /// <summary>
        /// Sets the safe search state.
        /// </summary>
        /// <param name="enabled">enabled value corresponding to safe search state</param>
        public bool SetSafeSearchState(bool enabled)
        {
            // Same create, open, call, close pattern as GetSafeSearchState. The enabled value is
            // sent as given and the service's bool reply is returned unchanged.
            var generalSettingsServiceClient = new GeneralSettingsServiceClient();
            try
            {
                generalSettingsServiceClient.Open();
                var result = generalSettingsServiceClient.SetSafeSearchState(enabled);
                generalSettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                generalSettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the search terms monitoring state.
        /// </summary>
        /// <returns></returns>
        public bool GetSearchTermsMonitoringState()
        {
            var generalSettingsServiceClient = new GeneralSettingsServiceClient();
            try
            {
                generalSettingsServiceClient.Open();
                // Reads only the on/off flag. The excluded-user list belonging to the same
                // settings is read separately by GetSearchTermsMonitoringExcludedUsers.
                var result = generalSettingsServiceClient.GetSearchTermsMonitoringState();
                generalSettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                generalSettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the search terms monitoring state.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> then the setting is enabled; otherwise the setting is disabled</param>
        /// <returns></returns>
        public bool SetSearchTermsMonitoringState(bool enabled)
        {
            var generalSettingsServiceClient = new GeneralSettingsServiceClient();
            try
            {
                generalSettingsServiceClient.Open();
                // Uses the dedicated state call, so only the flag is sent; the excluded-user list
                // is not part of this request.
                var result = generalSettingsServiceClient.SetSearchTermsMonitoringState(enabled);
                generalSettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                generalSettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Gets the search terms monitoring excluded users.
        /// </summary>
        /// <returns>The users and users groups that are excluded from search terms monitoring</returns>
        public IEnumerable<SettingsUser> GetSearchTermsMonitoringExcludedUsers()
        {
            var generalSettingsServiceClient = new GeneralSettingsServiceClient();
            try
            {
                generalSettingsServiceClient.Open();
                // The whole SearchTermsMonitoringSettings object is fetched, but only
                // ExcludedUsers is used here.
                var searchTermsMonitoringSettings = generalSettingsServiceClient.GetSearchTermsMonitoringSettings();
                // The channel is closed before the projection below. That is enough because the
                // settings object is already in memory and the Select makes no further service
                // calls.
                generalSettingsServiceClient.Close();

                // Each entry becomes a SettingsUser with Name taken from Value. IsUser is true
                // only for the User entity type, so every other entity type, groups included,
                // comes back with IsUser false. The Select is deferred, so entries are converted
                // as the caller enumerates them.
                return searchTermsMonitoringSettings.ExcludedUsers.IsNullOrEmpty()
                           ? Enumerable.Empty<SettingsUser>()
                           : searchTermsMonitoringSettings.ExcludedUsers.Select(user => new SettingsUser
                           {
                               Name = user.Value,
                               IsUser = user.EntityType == GeneralSettingsUserEntityType.User
                           });
            }
            catch (Exception ex)
            {
                generalSettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the search terms monitoring excluded users.
        /// </summary>
        /// <param name="users">The users and user groups that will be excluded from the search terms monitoring</param>
        public void SetSearchTermsMonitoringExcludedUsers(IEnumerable<SettingsUser> users)
        {
            var generalSettingsServiceClient = new GeneralSettingsServiceClient();
            try
            {
                // The request is built before Open, so a null users argument makes Select throw
                // ArgumentNullException before any channel exists. The catch then aborts the
                // unopened client and rethrows. IsUser true maps to User and false to Group,
                // mirroring the read side.
                var searchTermsMonitoringSettings = new SearchTermsMonitoringSettings
                {
                    ExcludedUsers = users.Select(user => new GeneralSettings.UserEntity
                    {
                        Value = user.Name,
                        EntityType = user.IsUser ? GeneralSettingsUserEntityType.User : 
                                                   GeneralSettingsUserEntityType.Group
                    }).ToList()
                };

                generalSettingsServiceClient.Open();
                // The saved settings are read first because SetSearchTermsMonitoringSettings
                // receives a whole settings object. Copying Enabled across keeps the current
                // on/off state while only the excluded users change. Without this read, Enabled
                // would go out at whatever value the new object was constructed with.
                SearchTermsMonitoringSettings savedSearchTermsMonitoringSettings = generalSettingsServiceClient.GetSearchTermsMonitoringSettings();
                searchTermsMonitoringSettings.Enabled = savedSearchTermsMonitoringSettings.Enabled;
                // The read and the write run on the same open client, in this order, before a
                // single Close.
                generalSettingsServiceClient.SetSearchTermsMonitoringSettings(searchTermsMonitoringSettings);
                generalSettingsServiceClient.Close();
            }
            catch (Exception ex)
            {
                generalSettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the policies by type.
        /// </summary>
        /// <param name="policyType">The policy type.</param>
        /// <returns>A collection containing the policies of given type.</returns>
        public IEnumerable<Policy> GetPolicies(PolicySettingType policyType)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Returns the raw PolicySettingsInformation list for one policy type; a null reply
                // is treated as no policies by the next line.
                var policyList = policySettingsServiceClient.GetPolicies(policyType);
                // Sorting by Order descending puts the highest Order first; for example, Orders 1,
                // 3 and 2 come out as 3, 2, 1. ReorderPolicies assigns values in the same
                // direction, so the first ID passed there is listed first here.
                policyList = policyList != null ? policyList.OrderByDescending(sp => sp.Order).ToList() : new List<PolicySettingsInformation>(); 
                // Description is not a stored description but a summary of the users the policy
                // applies to, built by ComputeInternetPolicyDescription. The Select is not
                // materialized, so Policy objects and their summaries are rebuilt each time the
                // caller enumerates. That works after Close because the summary uses only the
                // Users data already fetched.
                var policies = policyList.Select(sp => new Policy
                {
                    ID = sp.ID,
                    Enabled = sp.IsActive,
                    Default = sp.IsDefault,
                    Order = sp.Order,
                    Name = sp.Name,
                    Description = ComputeInternetPolicyDescription(sp.Users)
                });
                // Closing before the caller enumerates is fine here, since the sorted list is
                // already a local List and the projection needs no channel.
                policySettingsServiceClient.Close();

                return policies;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Reorders the policies.
        /// </summary>
        /// <param name="policyType">The policy type.</param>
        /// <param name="policyIDs">The policy I ds.</param>
        /// <param name="order">The order.</param>
        public bool ReorderPolicies(PolicySettingType policyType, IEnumerable<Guid> policyIDs, IEnumerable<int> order)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                var result = false;

                // only reorder when we have the same number of policy ids as number of order values
                if (policyIDs != null && order != null && policyIDs.Count() == order.Count())
                {
                    // The supplied order values are sorted descending and paired by position with
                    // the IDs as given. The caller's ordering of IDs therefore decides placement,
                    // and the order values only supply the set of numbers. Example: IDs A, B, C
                    // with order 1, 3, 2 become A=3, B=2, C=1, and GetPolicies then lists A, B, C.
                    order = order.OrderByDescending(o => o);
                    // ToList materializes the pairing before the request goes out, so the service
                    // receives one PolicySettingsInformation per ID carrying only ID and Order.
                    // Every other member is left at its constructed value.
                    result = policySettingsServiceClient.ReorderPolicies(policyType,
                                                                policyIDs.Select((p, i) => new PolicySettingsInformation
                                                                                                {
                                                                                                    ID = p, 
                                                                                                    Order = order.ElementAt(i)
                                                                                                }).ToList());
                }

                // The client is opened and closed even when the count check above fails and no
                // reorder request is sent.
                policySettingsServiceClient.Close();

                // result is the service's reply, or false when no reorder call was made.
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Changes the state of the policy.
        /// </summary>
        /// <param name="policyType">Type of the policy.</param>
        /// <param name="policyId">The policy id.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        public bool ChangePolicyState(PolicySettingType policyType, Guid policyId, bool enabled)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Enables or disables one policy identified by type and ID. The service's bool
                // reply is returned unchanged, and nothing here checks that the policy exists.
                var result = policySettingsServiceClient.SetPolicyState(policyType, policyId, enabled);
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Removes the policy.
        /// </summary>
        /// <param name="policyType">Type of the policy.</param>
        /// <param name="policyId">The policy id.</param>
        public bool RemovePolicy(PolicySettingType policyType, Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Removal is by type and ID, and the service's bool reply is passed through. The
                // caller is responsible for not offering the default policy for removal, since
                // nothing here inspects it.
                var result = policySettingsServiceClient.RemovePolicy(policyType, policyId);
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Gets the name of the other policy names.
        /// </summary>
        /// <param name="currentId">The current id.</param>
        /// <returns></returns>
        public IEnumerable<string> GetOtherPolicyNames(Guid currentId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Starts from an empty sequence and appends each type's policies, so the result
                // spans every PolicySettingType value.
                var policies = Enumerable.Empty<PolicySettingsInformation>();
                // Enum.GetValues yields every defined value of PolicySettingType, so a newly added
                // policy type is included without code changes. Each value costs one GetPolicies
                // round trip on the same open client.
                foreach (PolicySettingType policyType in Enum.GetValues(typeof(PolicySettingType)))
                {
                    // The GetPolicies argument is evaluated inside the loop while Concat is being
                    // built, so all service calls finish before Close; only the concatenation
                    // itself is deferred. A null reply for a type counts as no policies.
                    policies = policies.Concat(policySettingsServiceClient.GetPolicies(policyType) ?? Enumerable.Empty<PolicySettingsInformation>());
                }

                policySettingsServiceClient.Close();

                // The policy whose ID equals currentId is left out and only names are returned.
                // Names are not deduplicated, so two policies of different types with the same
                // name both appear, and the sequence is evaluated lazily over data already
                // fetched.
                return policies.Exclude(p => p.ID == currentId).Select(p => p.Name);
            }
            catch (Exception)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the antiphishing monitor state.
        /// </summary>
        /// <returns></returns>
        public bool GetAntiphishingState()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Reads the antiphishing switch as a single bool from the policy settings service;
                // the notification settings for the same feature are read separately by
                // GetAntiphishingNotifications.
                var result = policySettingsServiceClient.GetAntiphishingState();
                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Sets the antiphishing monitor state.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [antiphishing monitor should be enabled].</param>
        /// <returns></returns>
        public bool SetAntiphishingState(bool state)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Sends the new antiphishing state as given and returns the service's bool reply
                // without interpreting it.
                var result = policySettingsServiceClient.SetAntiphishingState(state);
                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the threat track monitor state.
        /// </summary>
        /// <returns></returns>
        public bool GetThreatTrackState()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Threat track state is read exactly like the antiphishing state, through its own
                // service call; its notification settings come from GetThreatTrackNotifications.
                var result = policySettingsServiceClient.GetThreatTrackState();
                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Sets the threat track monitor state.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [threat track monitor should be enabled].</param>
        public bool SetThreatTrackState(bool state)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Sends the threat track state and returns the service's reply unchanged.
                var result = policySettingsServiceClient.SetThreatTrackState(state);
                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the specified anitivirus engine is enabled.
        /// </summary>
        /// <param name="engine">The antivirus engine.</param>
        public bool GetAVState(AntivirusEngine engine)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Asks for the on/off state of one antivirus engine, identified by the
                // AntivirusEngine value passed in. This is the engine-wide switch; the per-policy
                // engine choices travel in VirusScanningPolicy as UseBitDefender, UseKaspersky and
                // UseVipre.
                var result = policySettingsServiceClient.GetAntivirusEngineState(engine);
                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets a value indicating whether the specified anitivirus engine is enabled.
        /// </summary>
        /// <param name="engine">The antivirus engine.</param>
        /// <param name="state">if set to <c>true</c> [state].</param>
        public bool SetAVState(AntivirusEngine engine, bool state)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Switches one engine on or off and returns the service's bool reply. The engine
                // value is forwarded without any check against a list of known engines.
                var result = policySettingsServiceClient.SetAntivirusEngineState(engine, state);
                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Gets the virus scannig policy.
        /// </summary>
        /// <param name="policyId">The policy I.D.</param>
        public VirusScanningPolicy GetVirusScannigPolicy(Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Fetches the security policy by ID. The whole mapping below runs while the client
                // is still open, and Close follows only after it completes.
                var scanningPolicy = policySettingsServiceClient.GetSecurityPolicy(policyId);

                // Null Users, AdminNotificationEmails, AdminMessage, UserMessage, EntityPolicyList
                // and CustomEntityPolicyList become empty sequences or empty strings, so callers
                // can bind them without null checks. PolicyViolationNotification itself is
                // dereferenced directly. PolicyAction is cast to PolicyActionType by underlying
                // value, so the two enums must keep matching numbers.
                var virusScanningPolicy = new VirusScanningPolicy
                                              {
                                                  ID = scanningPolicy.ID,
                                                  Default = scanningPolicy.IsDefault,
                                                  Enabled = scanningPolicy.IsActive,
                                                  Name = scanningPolicy.Name,
                                                  UseBitDefender = scanningPolicy.UseBitDefender,
                                                  UseKaspersky = scanningPolicy.UseKaspersky,
                                                  UseVipre = scanningPolicy.UseVipre,
                                                  
                                                  ApplyPolicyTo = scanningPolicy.Users != null ?
                                                     scanningPolicy.Users.Select(u => u.Value) :
                                                     Enumerable.Empty<string>(),

                                                  NotifyAdministrators = scanningPolicy.PolicyViolationNotification.
                                                  NotifyAdministrators,
                                                  NotifyAdministratorsEmails =
                                                      scanningPolicy.PolicyViolationNotification.
                                                      AdminNotificationEmails != null ?
                                                      scanningPolicy.PolicyViolationNotification.
                                                      AdminNotificationEmails :
                                                      Enumerable.Empty<string>(),

                                                  NotifyAdministratorsMessage =
                                                      scanningPolicy.PolicyViolationNotification.AdminMessage != null ?
                                                      scanningPolicy.PolicyViolationNotification.AdminMessage : string.Empty,
                                                  NotifyBreacher = scanningPolicy.PolicyViolationNotification.
                                                  NotifyUsers,
                                                  NotifyBreacherMessage =
                                                      scanningPolicy.PolicyViolationNotification.UserMessage != null ?
                                                      scanningPolicy.PolicyViolationNotification.UserMessage : string.Empty,
                                                  EntityPolicyList =
                                                      scanningPolicy.EntityPolicyList != null ?
                                                          scanningPolicy.EntityPolicyList.Select(epl =>
                                                          new FileType
                                                              {
                                                                  ContentType = epl.FileType.ContentType,
                                                                  Description = epl.FileType.Description,
                                                                  ID = epl.FileType.ID,
                                                                  IsScanned = epl.IsScanned,
                                                                  Name = epl.FileType.Name,
                                                                  PolicyAction = (PolicyActionType) epl.PolicyAction,
                                                                  ShowDownloadWindow = epl.ShowDownloadWindow
                                                              }) :
                                                              Enumerable.Empty<FileType>(),
                                                  CustomEntityPolicyList =
                                                      scanningPolicy.CustomEntityPolicyList != null ?
                                                          scanningPolicy.CustomEntityPolicyList.Select(cepl =>
                                                          new CustomSecurityPolicyEntity
                                                              {
                                                                  ContentType = cepl.ContentType,
                                                                  Description = cepl.Description,
                                                                  IsScanned = cepl.IsScanned,
                                                                  PolicyAction = (PolicyActionType) cepl.PolicyAction,
                                                                  ShowDownloadWindow = cepl.ShowDownloadWindow
                                                              }) :
                                                              Enumerable.Empty<CustomSecurityPolicyEntity>()
                                              };
                // The entity lists on the model are still deferred projections over the fetched
                // data; they need no channel, so enumerating them after this Close is fine.
                policySettingsServiceClient.Close();
                return virusScanningPolicy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Updates the virus scanning policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        public bool UpdateVirusScanningPolicy(VirusScanningPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // NetworkService is used only to turn each ApplyPolicyTo name into a
                // PolicyUserType, called with false as its second argument. The lookups run during
                // the ToList of Users, before UpdateSecurityPolicy is called.
                var networkService = new NetworkService();


                // The contract is rebuilt wholesale from the model: every list is materialized
                // with ToList, and a null model list becomes an empty list rather than null. Any
                // file type or custom entry whose action is PolicyActionType.None is sent as Drop,
                // so this method never sends None. For example, an entry left unset in the UI is
                // stored as Drop.
                var scanningPolicyData = new SecurityPolicyData
                                             {
                                                 ID = policy.ID,
                                                 IsActive = policy.Enabled,
                                                 IsDefault = policy.Default,
                                                 Name = policy.Name,
                                                 Description = policy.Description,
                                                 CustomEntityPolicyList = policy.CustomEntityPolicyList != null ?
                                                     policy.CustomEntityPolicyList.Select(cepl =>
                                                                                          new
                                                                                          PolicySettings.CustomSecurityPolicyEntity
                                                                                              {
                                                                                                  ContentType =
                                                                                                      cepl.
                                                                                                      ContentType,
                                                                                                  Description =
                                                                                                      cepl.Description,
                                                                                                  IsScanned =
                                                                                                      cepl.IsScanned,
                                                                                                  PolicyAction =
                                                                                                      (PolicyAction)
                                                                                                      (cepl.PolicyAction !=
                                                                                                       PolicyActionType.None ?
                                                                                                          cepl.PolicyAction :
                                                                                                          PolicyActionType.Drop),
                                                                                                  ShowDownloadWindow
                                                                                                      =
                                                                                                      cepl.
                                                                                                      ShowDownloadWindow
                                                                                              }).ToList() :
                                                     new List<PolicySettings.CustomSecurityPolicyEntity>(),

                                                 EntityPolicyList = policy.EntityPolicyList != null ?
                                                     policy.EntityPolicyList.Select(epl =>
                                                                                    new SecurityPolicyEntity
                                                                                        {
                                                                                            FileType =
                                                                                                new PolicySettings.
                                                                                                    FileType
                                                                                                    {
                                                                                                        ContentType =
                                                                                                            epl.
                                                                                                            ContentType,
                                                                                                        Description =
                                                                                                            epl.
                                                                                                            Description,
                                                                                                        ID = epl.ID,
                                                                                                        Name = epl.Name
                                                                                                    },
                                                                                            IsScanned = epl.IsScanned,
                                                                                            PolicyAction =
                                                                                                (PolicyAction)
                                                                                                (epl.PolicyAction != PolicyActionType.None ?
                                                                                                              epl.PolicyAction :
                                                                                                              PolicyActionType.Drop),
                                                                                            ShowDownloadWindow =
                                                                                                epl.ShowDownloadWindow
                                                                                        }).ToList() :
                                                     new List<SecurityPolicyEntity>(),


                                                 PolicyViolationNotification =
                                                     new PolicyViolationNotificationData
                                                         {
                                                             AdminMessage = policy.NotifyAdministratorsMessage,
                                                             NotifyAdministrators = policy.NotifyAdministrators,
                                                             AdminNotificationEmails =
                                                                 policy.NotifyAdministratorsEmails != null
                                                                     ?
                                                                         policy.NotifyAdministratorsEmails.
                                                                             ToList()
                                                                     :
                                                                         new List<string>(),
                                                             NotifyUsers = policy.NotifyBreacher,
                                                             UserMessage = policy.NotifyBreacherMessage
                                                         },
                                                 UseBitDefender = policy.UseBitDefender,
                                                 UseKaspersky = policy.UseKaspersky,
                                                 UseVipre = policy.UseVipre,
                                                 Users =
                                                     policy.ApplyPolicyTo != null ?
                                                     policy.ApplyPolicyTo.
                                                         Select(u => new UserEntity
                                                                         {
                                                                             Value = u,
                                                                             EntityType =
                                                                                 ConvertPolicyUserType(
                                                                                 networkService.GetPolicyUserType(u, false))
                                                                         }).ToList() :
                                                     new List<UserEntity>()
                             };
                
                // By now every user name has been typed through ConvertPolicyUserType. A name
                // classed as Ip or IpRange goes out as IPAddress, and an unrecognized type would
                // already have thrown ArgumentOutOfRangeException during construction, before this
                // update call.
                var result = policySettingsServiceClient.UpdateSecurityPolicy(scanningPolicyData);

                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Gets the antiphishing notifications.
        /// </summary>
        /// <returns></returns>
        public Models.PolicyViolationNotificationData GetAntiphishingNotifications()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Antiphishing notification settings are global, not tied to a policy ID, so no
                // argument is sent.
                var notifications = policySettingsServiceClient.GetAntiphishingNotificationData();

                policySettingsServiceClient.Close();

                // The model copy reuses the service's AdminNotificationEmails collection as is.
                // Unlike the policy getters, nothing here turns null emails or messages into empty
                // values.
                return new Models.PolicyViolationNotificationData
                           {
                               AdminMessage = notifications.AdminMessage,
                               AdminNotificationEmails = notifications.AdminNotificationEmails,
                               NotifyAdministrators = notifications.NotifyAdministrators,
                               NotifyUsers = notifications.NotifyUsers,
                               UserMessage = notifications.UserMessage
                           };
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the antiphishing notifications.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        public bool SetAntiphishingNotifications(Models.PolicyViolationNotificationData notifications)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                // The request is built before Open. A null or empty email list is sent as a new
                // empty list, and a non-empty one is copied with ToList, so later changes to the
                // caller's collection do not affect what was sent. Messages are passed through,
                // null included.
                var policyViolationNotification = new PolicyViolationNotificationData
                                                      {
                                                          AdminMessage = notifications.AdminMessage,
                                                          AdminNotificationEmails =
                                                              notifications.AdminNotificationEmails.IsNullOrEmpty()
                                                              ?
                                                                  new List<string>()
                                                              :
                                                                  notifications.AdminNotificationEmails.ToList(),
                                                          NotifyAdministrators =
                                                              notifications.NotifyAdministrators,
                                                          NotifyUsers = notifications.NotifyUsers,
                                                          UserMessage = notifications.UserMessage
                                                      };

                policySettingsServiceClient.Open();
                // Returns the service's bool reply to the notification update unchanged.
                var result = policySettingsServiceClient.SetAntiphishingNotificationData(policyViolationNotification);
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the threat track notifications.
        /// </summary>
        /// <returns></returns>
        public Models.PolicyViolationNotificationData GetThreatTrackNotifications()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                var notifications = policySettingsServiceClient.GetThreatTrackNotificationData();

                policySettingsServiceClient.Close();

                // Same field-by-field copy as GetAntiphishingNotifications, applied to the threat
                // track notification data, including reuse of the service's email collection.
                return new Models.PolicyViolationNotificationData
                           {
                               AdminMessage = notifications.AdminMessage,
                               AdminNotificationEmails = notifications.AdminNotificationEmails,
                               NotifyAdministrators = notifications.NotifyAdministrators,
                               NotifyUsers = notifications.NotifyUsers,
                               UserMessage = notifications.UserMessage
                           };
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the threat track notifications.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        public bool SetThreatTrackNotifications(Models.PolicyViolationNotificationData notifications)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                // Built the same way as in SetAntiphishingNotifications, with the empty-list
                // fallback for emails, before the channel is opened.
                var policyViolationNotification = new PolicyViolationNotificationData
                {
                    AdminMessage = notifications.AdminMessage,
                    AdminNotificationEmails =
                        notifications.AdminNotificationEmails.IsNullOrEmpty()
                        ?
                            new List<string>()
                        :
                            notifications.AdminNotificationEmails.ToList(),
                    NotifyAdministrators =
                        notifications.NotifyAdministrators,
                    NotifyUsers = notifications.NotifyUsers,
                    UserMessage = notifications.UserMessage
                };

                policySettingsServiceClient.Open();
                var result = policySettingsServiceClient.SetThreatTrackNotificationData(policyViolationNotification);
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the kaspersky security details.
        /// </summary>
        /// <returns></returns>
        public AntivirusScanningEngineOptions GetKasperskySecurityDetails()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Options are requested for the Kaspersky engine specifically; only its three
                // trigger-action flags are copied into the model.
                var kasperskyOptions =
                    policySettingsServiceClient.GetAntivirusEngineOptions(AntivirusEngine.Kaspersky);
                policySettingsServiceClient.Close();

                return new AntivirusScanningEngineOptions
                {
                    IsTriggerActionForCorruptedFilesEnabled = kasperskyOptions.IsTriggerActionForCorruptedFilesEnabled,
                    IsTriggerActionForHiddenFilesEnabled = kasperskyOptions.IsTriggerActionForHiddenFilesEnabled,
                    IsTriggerActionForSuspiciousFilesEnabled = kasperskyOptions.IsTriggerActionForSuspiciousFilesEnabled
                };
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the kaspersky security details.
        /// </summary>
        /// <param name="kasperskyOptions">The kaspersky options.</param>
        public bool SetKasperskySecurityDetails(AntivirusScanningEngineOptions kasperskyOptions)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                // The request carries just the three trigger-action flags copied from the model,
                // and it is built before the channel is opened.
                var antivirusScanningEngineOptions = new PolicySettings.AntivirusScanningEngineOptions
                                                         {
                                                             IsTriggerActionForCorruptedFilesEnabled =
                                                                 kasperskyOptions.
                                                                 IsTriggerActionForCorruptedFilesEnabled,
                                                             IsTriggerActionForHiddenFilesEnabled =
                                                                 kasperskyOptions.IsTriggerActionForHiddenFilesEnabled,
                                                             IsTriggerActionForSuspiciousFilesEnabled =
                                                                 kasperskyOptions.
                                                                 IsTriggerActionForSuspiciousFilesEnabled
                                                         };


                policySettingsServiceClient.Open();
                // The options are written to the Kaspersky engine, the same engine
                // GetKasperskySecurityDetails reads, so a get, edit and set cycle stays on one
                // engine.
                var result = policySettingsServiceClient.SetAntivirusEngineOptions(AntivirusEngine.Kaspersky,
                                                                                   antivirusScanningEngineOptions);


                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Gets the DownloadControlPolicy.
        /// </summary>
        /// <param name="policyId">The policy I.D.</param>
        public DownloadPolicy GetDownloadControlPolicy(Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Fetches the download policy by ID; the mapping below runs before Close, with the
                // client still open.
                var downloadPolicy = policySettingsServiceClient.GetDownloadPolicy(policyId);

                // Null handling follows GetVirusScannigPolicy. Download entries carry no IsScanned
                // or ShowDownloadWindow, so those model fields keep their defaults. Actions are
                // cast to PolicyActionType by underlying value, and the entity lists stay deferred
                // projections over the fetched data.
                var policy = new DownloadPolicy
                {
                    ID = downloadPolicy.ID,
                    Default = downloadPolicy.IsDefault,
                    Enabled = downloadPolicy.IsActive,
                    Name = downloadPolicy.Name,

                    ApplyPolicyTo = downloadPolicy.Users != null ?
                        downloadPolicy.Users.Select(u => u.Value) :
                        Enumerable.Empty<string>(),

                    NotifyAdministrators = downloadPolicy.PolicyViolationNotification.
                    NotifyAdministrators,
                    NotifyAdministratorsEmails =
                        downloadPolicy.PolicyViolationNotification.
                        AdminNotificationEmails != null ?
                        downloadPolicy.PolicyViolationNotification.
                        AdminNotificationEmails :
                        Enumerable.Empty<string>(),

                    NotifyAdministratorsMessage =
                        downloadPolicy.PolicyViolationNotification.AdminMessage != null ?
                        downloadPolicy.PolicyViolationNotification.AdminMessage : string.Empty,
                    NotifyBreacher = downloadPolicy.PolicyViolationNotification.
                    NotifyUsers,
                    NotifyBreacherMessage =
                        downloadPolicy.PolicyViolationNotification.UserMessage != null ?
                        downloadPolicy.PolicyViolationNotification.UserMessage : string.Empty,
                    EntityPolicyList =
                        downloadPolicy.EntityPolicyList != null ?
                            downloadPolicy.EntityPolicyList.Select(epl =>
                            new FileType
                            {
                                ContentType = epl.FileType.ContentType,
                                Description = epl.FileType.Description,
                                ID = epl.FileType.ID,
                                Name = epl.FileType.Name,
                                PolicyAction = (PolicyActionType)epl.PolicyAction
                            }) :
                            Enumerable.Empty<FileType>(),
                    CustomEntityPolicyList =
                        downloadPolicy.CustomEntityPolicyList != null ?
                            downloadPolicy.CustomEntityPolicyList.Select(cepl =>
                            new CustomDownloadPolicyEntity
                            {
                                ContentType = cepl.ContentType,
                                Description = cepl.Description,
                                PolicyAction = (PolicyActionType)cepl.PolicyAction
                            }) :
                            Enumerable.Empty<CustomDownloadPolicyEntity>()
                };
                policySettingsServiceClient.Close();
                return policy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Updates the download policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        public bool UpdateDowloadControlPolicy(DownloadPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Created after Open, like the other update methods; it is consulted once for each
                // ApplyPolicyTo name while the Users list is built.
                var networkService = new NetworkService();


                // Unlike UpdateVirusScanningPolicy, actions are cast straight through to
                // PolicyAction. A None entry is therefore sent as the PolicyAction with the same
                // underlying value, not replaced by Drop. All lists are materialized, and null
                // lists become empty ones.
                var downloadPolicyData = new DownloadPolicyData
                {
                    ID = policy.ID,
                    IsActive = policy.Enabled,
                    IsDefault = policy.Default,
                    Name = policy.Name,
                    Description = policy.Description,
                    CustomEntityPolicyList = policy.CustomEntityPolicyList != null ?
                        policy.CustomEntityPolicyList.Select(cepl =>
                                                             new
                                                             PolicySettings.CustomDownloadPolicyEntity
                                                             {
                                                                 ContentType =
                                                                     cepl.
                                                                     ContentType,
                                                                 Description =
                                                                     cepl.Description,
                                                                 PolicyAction =
                                                                     (PolicyAction)cepl.
                                                                                        PolicyAction
                                                             }).ToList() :
                        new List<PolicySettings.CustomDownloadPolicyEntity>(),

                    EntityPolicyList = policy.EntityPolicyList != null ?
                        policy.EntityPolicyList.Select(epl => new DownloadPolicyEntity
                        {
                            FileType =
                                new PolicySettings.
                                    FileType
                                    {
                                        ContentType =
                                            epl.
                                            ContentType,
                                        Description =
                                            epl.
                                            Description,
                                        ID = epl.ID,
                                        Name = epl.Name
                                    },
                            PolicyAction =
                                (PolicyAction)epl.PolicyAction
                        }).ToList() :
                        new List<DownloadPolicyEntity>(),


                    PolicyViolationNotification =
                        new PolicyViolationNotificationData
                        {
                            AdminMessage = policy.NotifyAdministratorsMessage,
                            NotifyAdministrators = policy.NotifyAdministrators,
                            AdminNotificationEmails =
                                policy.NotifyAdministratorsEmails != null
                                    ?
                                        policy.NotifyAdministratorsEmails.
                                          ToList()
                                    :
                                        new List<string>(),
                            NotifyUsers = policy.NotifyBreacher,
                            UserMessage = policy.NotifyBreacherMessage
                        },
                    Users =
                        policy.ApplyPolicyTo != null ?
                        policy.ApplyPolicyTo.
                            Select(u => new UserEntity
                            {
                                Value = u,
                                EntityType =
                                    ConvertPolicyUserType(
                                    networkService.GetPolicyUserType(u, false))
                            }).ToList() :
                        new List<UserEntity>()
                };

                // The bool reply from UpdateDownloadPolicy is returned after the client is closed.
                var result = policySettingsServiceClient.UpdateDownloadPolicy(downloadPolicyData);

                policySettingsServiceClient.Close();
                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the web filtering policy.
        /// </summary>
        public WebFilteringPolicy GetWebFilteringPolicy(Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Fetches the web filtering policy; the whole model is built before Close.
                var webFilteringPolicyData = policySettingsServiceClient.GetWebFilteringPolicy(policyId);

                // Users is normalized in place on the fetched data, so the ApplyPolicyTo
                // projection below never sees null.
                webFilteringPolicyData.Users = webFilteringPolicyData.Users != null
                                                   ?
                                                       webFilteringPolicyData.Users
                                                   :
                                                       new List<UserEntity>();

                // WebGradeReputation and PolicyViolationNotification are dereferenced directly,
                // and notification values pass through without empty-value substitution. Each
                // override rule gets a new Guid on read, holds only category names, and casts its
                // action to CategoryTypeAction by underlying value. IncludedSites and
                // ExcludedSites fall back to empty sequences when null.
                var webFilteringPolicy = new WebFilteringPolicy
                {
                    ID = webFilteringPolicyData.ID,
                    Name = webFilteringPolicyData.Name,
                    Default = webFilteringPolicyData.IsDefault,
                    Enabled = webFilteringPolicyData.IsActive,
                    ApplyPolicyTo = webFilteringPolicyData.Users.Select(u => u.Value),
                    FilterOnReputation = webFilteringPolicyData.WebGradeReputation.EnableBlocking,
                    FilterOnReputationIndex = webFilteringPolicyData.WebGradeReputation.ThresholdIndex,

                    NotifyAdministrators = webFilteringPolicyData.PolicyViolationNotification.
                        NotifyAdministrators,
                    NotifyAdministratorsEmails = webFilteringPolicyData.PolicyViolationNotification.AdminNotificationEmails,
                    NotifyAdministratorsMessage = webFilteringPolicyData.PolicyViolationNotification.AdminMessage,
                    NotifyBreacher = webFilteringPolicyData.PolicyViolationNotification.NotifyUsers,
                    NotifyBreacherMessage = webFilteringPolicyData.PolicyViolationNotification.UserMessage,

                    Schedule = webFilteringPolicyData.Schedule,

                    OverrideRules =
                        webFilteringPolicyData.OverrideEntityPolicyList != null
                            ?
                                webFilteringPolicyData.OverrideEntityPolicyList.Select(
                                    oe =>
                                    new WebFilteringPolicyRule
                                        {
                                            ID = Guid.NewGuid(),
                                            Rule =
                                                oe.Categories != null
                                                    ? oe.Categories.Select(c => c.Name)
                                                    : Enumerable.Empty<string>(),
                                            CategoryTypeAction =
                                                (CategoryTypeAction) oe.PolicyAction
                                        }).ToList()
                            :
                                new List<WebFilteringPolicyRule>(),
                    IncludedSites =
                        webFilteringPolicyData.IncludedWebsites !=
                        null
                            ? webFilteringPolicyData.IncludedWebsites
                            : Enumerable.Empty<string>(),
                    ExcludedSites =
                        webFilteringPolicyData.ExcludedWebsites !=
                        null
                            ? webFilteringPolicyData.ExcludedWebsites
                            : Enumerable.Empty<string>(),
                    CategorySubTypes = webFilteringPolicyData.EntityPolicyList.Select(
                        e =>
                        new CategorySubType
                        {
                            CategoryTypeAction = (CategoryTypeAction) e.PolicyAction,
                            ID = e.Value.ID,
                            Name = e.Value.Name
                        }).ToList()
                };

                // OverrideRules and CategorySubTypes were materialized with ToList above, so their
                // Guid IDs are fixed for this model instance instead of being regenerated on each
                // enumeration. Rule IDs still differ between two separate reads of the same
                // policy.
                policySettingsServiceClient.Close();
                return webFilteringPolicy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }




        /// <summary>
        /// Updates the web filtering policy.
        /// </summary>
        /// <param name="wFPolicy">The web filtering policy.</param>
        public bool UpdateWebFilteringPolicy(WebFilteringPolicy wFPolicy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Used to type each ApplyPolicyTo name while Users is materialized below.
                var networkService = new NetworkService();

                // Override rules go out as Category objects carrying only Name, and the rule IDs
                // created on read are dropped. Category subtypes keep both ID and Name.
                // CategoryTypeAction is cast to WebFilteringPolicyAction by underlying value, and
                // null model lists become empty lists, so the service always receives lists.
                var webFilteringPolicyData = new WebFilteringPolicyData
                {
                    ID = wFPolicy.ID,
                    IsActive = wFPolicy.Enabled,
                    IsDefault = wFPolicy.Default,
                    Name = wFPolicy.Name,
                    Schedule = wFPolicy.Schedule,
                    WebGradeReputation = new WebGradeReputationData
                    {
                        EnableBlocking = wFPolicy.FilterOnReputation,
                        ThresholdIndex = wFPolicy.FilterOnReputationIndex
                    },
                    PolicyViolationNotification = new PolicyViolationNotificationData
                    {
                        NotifyAdministrators = wFPolicy.NotifyAdministrators,
                        AdminMessage = wFPolicy.NotifyAdministratorsMessage,
                        AdminNotificationEmails =
                            wFPolicy.NotifyAdministratorsEmails != null
                                ? wFPolicy.NotifyAdministratorsEmails.ToList()
                                : new List<string>(),
                        NotifyUsers = wFPolicy.NotifyBreacher,
                        UserMessage = wFPolicy.NotifyBreacherMessage
                    },
                    IncludedWebsites =
                        wFPolicy.IncludedSites != null
                            ? wFPolicy.IncludedSites.ToList()
                            : new List<string>(),
                    ExcludedWebsites =
                        wFPolicy.ExcludedSites != null
                            ? wFPolicy.ExcludedSites.ToList()
                            : new List<string>(),
                    Users =
                        wFPolicy.ApplyPolicyTo != null
                            ?
                                wFPolicy.ApplyPolicyTo.Select(u => new UserEntity
                                                                       {
                                                                           Value = u,
                                                                           EntityType =
                                                                               ConvertPolicyUserType(
                                                                               networkService.GetPolicyUserType(u,
                                                                                                                false))
                                                                       }).ToList()
                            :
                                new List<UserEntity>(),
                    OverrideEntityPolicyList =
                        wFPolicy.OverrideRules != null
                            ?
                                wFPolicy.OverrideRules.Select(
                                    r =>
                                    new WebFilteringOverrideEntityPolicy
                                        {
                                            Categories =
                                                r.Rule != null
                                                    ?
                                                        r.Rule.Select(c => new Category
                                                                               {
                                                                                   Name = c
                                                                               }).ToList()
                                                    :
                                                        new List<Category>(),
                                            PolicyAction = (WebFilteringPolicyAction) r.CategoryTypeAction
                                        }).ToList()
                            :
                                new List<WebFilteringOverrideEntityPolicy>(),
                    EntityPolicyList =
                        wFPolicy.CategorySubTypes != null
                            ?
                                wFPolicy.CategorySubTypes.Select(c => new WebFilteringPolicyEntity
                                                                          {
                                                                              Value = new Category
                                                                                          {
                                                                                              ID = c.ID,
                                                                                              Name = c.Name
                                                                                          },
                                                                              PolicyAction =
                                                                                  (WebFilteringPolicyAction)
                                                                                  c.CategoryTypeAction
                                                                          }).ToList()
                            :
                                new List<WebFilteringPolicyEntity>()
                };


                // Returns the service's bool reply; the request was fully built before this call,
                // so typing errors abort before anything is sent.
                var result = policySettingsServiceClient.UpdateWebFilteringPolicy(webFilteringPolicyData);
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the website categories.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CategorySubType> GetWebsiteCategories()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // The reply is a list of category types, each with its own Categories; this method
                // returns only the flattened subcategories.
                var categoryTypes = policySettingsServiceClient.GetWebsiteContentCategories();

                // The flattened list is returned only when every category type has a non-null
                // Categories list; a single null empties the whole result. Example: types with 3,
                // 2 and null categories give nothing, while 3 and 2 give five subtypes. Only Name
                // and ID are copied.
                var result = categoryTypes == null || !categoryTypes.All(c => c.Categories != null)
                                 ?
                                     Enumerable.Empty<CategorySubType>()
                                 :
                                     categoryTypes.SelectMany(cc => cc.Categories).Select(c => new CategorySubType
                                                                                                   {
                                                                                                       Name = c.Name,
                                                                                                       ID = c.ID
                                                                                                   });


                // The result is a deferred projection over data already fetched, so closing here
                // does not affect later enumeration.
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the website content categories.
        /// </summary>
        public IEnumerable<CategoryType> GetWebsiteContentCategories()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                var categoryTypes = policySettingsServiceClient.GetWebsiteContentCategories();
                // A null reply becomes an empty list. Per type, a null Categories list becomes an
                // empty Subtypes sequence, so one such type does not empty the result as it does
                // in GetWebsiteCategories.
                categoryTypes = categoryTypes != null ? categoryTypes : new List<CoreCategoryType>();

                // Both levels are deferred projections; CategoryType and CategorySubType objects
                // are rebuilt on every enumeration, so reference equality between two enumerations
                // does not hold.
                var result = categoryTypes.Select(cg => new CategoryType
                                                            {
                                                                ID = cg.ID,
                                                                Name = cg.Name,
                                                                Subtypes = cg.Categories != null
                                                                               ? cg.Categories.Select(
                                                                                   category =>
                                                                                   new CategorySubType
                                                                                       {
                                                                                           Name = category.Name,
                                                                                           ID = category.ID
                                                                                       })
                                                                               : Enumerable.Empty<CategorySubType>()
                                                            });

                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the streaming media policy.
        /// </summary>
        public StreamingMediaPolicy GetStreamingMediaPolicy(Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                // Fetches the streaming media policy by ID; only fetched data is used in the
                // mapping that follows.
                var data = policySettingsServiceClient.GetStreamingMediaPolicy(policyId);
                // Each of the seven boolean options is true only when EntityPolicyList exists, has
                // an entry with the matching Id and the first such entry is Allow. A missing
                // entry, or any other action, reads as false. Email, user and site lists fall back
                // to empty sequences, while the messages are passed through as returned.
                var smPolicy = new StreamingMediaPolicy
                                   {
                                       ID = data.ID,
                                       Name = data.Name,
                                       Default = data.IsDefault,
                                       Enabled = data.IsActive,
                                       Schedule = data.Schedule,
                                       NotifyBreacher = data.PolicyViolationNotification.NotifyUsers,
                                       NotifyBreacherMessage = data.PolicyViolationNotification.UserMessage,
                                       NotifyAdministrators = data.PolicyViolationNotification.NotifyAdministrators,
                                       NotifyAdministratorsMessage = data.PolicyViolationNotification.AdminMessage,
                                       NotifyAdministratorsEmails = data.PolicyViolationNotification.
                                                                        AdminNotificationEmails != null
                                                                        ?
                                                                            data.PolicyViolationNotification.
                                                                                AdminNotificationEmails
                                                                        :
                                                                            Enumerable.Empty<string>(),
                                       ApplyPolicyTo = data.Users != null
                                                           ? data.Users.Select(u => u.Value)
                                                           : Enumerable.Empty<string>(),
                                       ExcludedSites = data.ExcludedWebsites != null
                                                           ? data.ExcludedWebsites
                                                           : Enumerable.Empty<string>(),
                                       IncludedSites = data.IncludedWebsites != null
                                                           ? data.IncludedWebsites
                                                           : Enumerable.Empty<string>(),
                                       StreamingMedia =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 37) &&
                                           data.EntityPolicyList.First(
                                               ep => ep.Id == 37).PolicyAction ==
                                           PolicyAction.Allow,
                                       ImageAndVideoSearch =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 38) &&
                                           data.EntityPolicyList.First(
                                               ep => ep.Id == 38).PolicyAction ==
                                           PolicyAction.Allow,
                                       ITunes =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 39) &&
                                           data.EntityPolicyList.First(
                                               ep => ep.Id == 39).PolicyAction ==
                                           PolicyAction.Allow,
                                       QuickTime =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 40) &&
                                           data.EntityPolicyList.First(ep => ep.Id == 40).
                                               PolicyAction ==
                                           PolicyAction.Allow,
                                       Winamp =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 41) &&
                                           data.EntityPolicyList.First(ep => ep.Id == 41).
                                               PolicyAction ==
                                           PolicyAction.Allow,
                                       WindowsMediaPlayer =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 42) &&
                                           data.EntityPolicyList.First(
                                               ep => ep.Id == 42).PolicyAction ==
                                           PolicyAction.Allow,
                                       GenericSiteStreams =
                                           data.EntityPolicyList != null &&
                                           data.EntityPolicyList.Any(ep => ep.Id == 43) &&
                                           data.EntityPolicyList.First(
                                               ep => ep.Id == 43).PolicyAction ==
                                           PolicyAction.Allow,
                                   };
                // Closed after the model is built; the deferred ApplyPolicyTo projection needs
                // only the fetched data.
                policySettingsServiceClient.Close();
                return smPolicy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Updates the streaming media policy.
        /// </summary>
        /// <returns></returns>
        public bool UpdateStreamingMediaPolicy(StreamingMediaPolicy smPolicy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // Types each ApplyPolicyTo name while Users is materialized, the same way as in
                // the other policy updates.
                var networkService = new NetworkService();

                // All seven entries are always sent, each Allow when its flag is set and Drop
                // otherwise. Because the Ids match those GetStreamingMediaPolicy reads, a read,
                // unchanged save and read again returns the same flags. Any other action stored
                // earlier is replaced by Drop on save.
                var data = new StreamingMediaPolicyData
                               {
                                   ID = smPolicy.ID,
                                   Name = smPolicy.Name,
                                   IsDefault = smPolicy.Default,
                                   IsActive = smPolicy.Enabled,
                                   Schedule = smPolicy.Schedule,
                                   PolicyViolationNotification =
                                       new PolicyViolationNotificationData
                                           {
                                               AdminMessage = smPolicy.NotifyAdministratorsMessage,
                                               AdminNotificationEmails =
                                                   smPolicy.NotifyAdministratorsEmails != null
                                                       ? smPolicy.NotifyAdministratorsEmails.ToList()
                                                       : new List<string>(),
                                               NotifyAdministrators = smPolicy.NotifyAdministrators,
                                               NotifyUsers = smPolicy.NotifyBreacher,
                                               UserMessage = smPolicy.NotifyBreacherMessage
                                           },
                                   ExcludedWebsites =
                                       smPolicy.ExcludedSites != null
                                           ? smPolicy.ExcludedSites.ToList()
                                           : new List<string>(),
                                   IncludedWebsites =
                                       smPolicy.IncludedSites != null
                                           ? smPolicy.IncludedSites.ToList()
                                           : new List<string>(),
                                   Users =
                                       smPolicy.ApplyPolicyTo != null
                                           ?
                                               smPolicy.ApplyPolicyTo.Select(u => new UserEntity
                                                                                      {
                                                                                          Value = u,
                                                                                          EntityType =
                                                                                              ConvertPolicyUserType(
                                                                                              networkService.
                                                                                                  GetPolicyUserType(
                                                                                                  u, false))
                                                                                      }).ToList()
                                           :
                                               new List<UserEntity>(),
                                   EntityPolicyList = new[]
                                                          {
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      // Id 37 pairs with StreamingMedia here and in
                                                                      // GetStreamingMediaPolicy. The remaining entries run
                                                                      // in the same order up to 43 for GenericSiteStreams,
                                                                      // and changing an Id on one side alone would swap
                                                                      // which flag controls which entry.
                                                                      Id = 37,
                                                                      PolicyAction =
                                                                          smPolicy.StreamingMedia
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  },
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      Id = 38,
                                                                      PolicyAction =
                                                                          smPolicy.ImageAndVideoSearch
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  },
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      Id = 39,
                                                                      PolicyAction =
                                                                          smPolicy.ITunes
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  },
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      Id = 40,
                                                                      PolicyAction =
                                                                          smPolicy.QuickTime
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  },
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      Id = 41,
                                                                      PolicyAction =
                                                                          smPolicy.Winamp
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  },
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      Id = 42,
                                                                      PolicyAction =
                                                                          smPolicy.WindowsMediaPlayer
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  },
                                                              new StreamingMediaPolicyEntity
                                                                  {
                                                                      Id = 43,
                                                                      PolicyAction =
                                                                          smPolicy.GenericSiteStreams
                                                                              ? PolicyAction.Allow
                                                                              : PolicyAction.Drop
                                                                  }
                                                          }.ToList()
                               };


                // Returns the service's bool reply after Close; the entity list was built eagerly
                // with ToList.
                var result = policySettingsServiceClient.UpdateStreamingMediaPolicy(data);

                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the temporary whitelist policy.
        /// </summary>
        public TemporaryWhitelistPolicy GetTemporaryWhitelistPolicy()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Only TemporaryData is taken from the whitelist policy; its websites and users
                // are read by GetWhitelistPolicy instead.
                var policyData = policySettingsServiceClient.GetWhitelistPolicy().TemporaryData;

                // Closed before the projection, which needs only the fetched entries.
                policySettingsServiceClient.Close();

                var twPolicy = new TemporaryWhitelistPolicy();
                // Entries are projected lazily, so ConvertPolicyUserType runs when the caller
                // enumerates. An unknown entity type then throws ArgumentOutOfRangeException at
                // that point, outside this method's try block. IPAddress users come back as
                // PolicyUserType.Ip.
                twPolicy.Entries = policyData.Select(e => new TemporaryWhitelistPolicyEntry
                                                              {
                                                                  User = new PolicyUser
                                                                             {
                                                                                 Type =
                                                                                     ConvertPolicyUserType(
                                                                                     e.User.EntityType),
                                                                                 Value = e.User.Value
                                                                             },
                                                                  Site = e.Data.URL,
                                                                  EndTime = e.Data.EndTime
                                                              });

                return twPolicy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the temporary whitelist policy.
        /// </summary>
        public void SetTemporaryWhitelistPolicy(TemporaryWhitelistPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();
                // A null Entries collection is treated as empty, which sends an empty
                // TemporaryData list.
                IEnumerable<TemporaryWhitelistPolicyEntry> entries = policy.Entries
                                                                     ?? Enumerable.Empty<TemporaryWhitelistPolicyEntry>();
                // The request carries only TemporaryData, and Websites and Users are left
                // unassigned on it. SetWhitelistPolicy does the reverse, filling those two and
                // leaving TemporaryData unassigned.
                var toCompleteWhitelistPolicy = new WhitelistPolicyData();
                // Each user's entity type comes from the entry's own Type through
                // ConvertPolicyUserType, with no NetworkService lookup; Ip and IpRange both go out
                // as IPAddress.
                toCompleteWhitelistPolicy.TemporaryData = entries.Select(e =>
                                                         new TemporaryWhitelistData
                                                            {
                                                                  Data = new TemporaryPolicyData
                                                                             {
                                                                                 EndTime = e.EndTime, 
                                                                                 URL = e.Site
                                                                             },
                                                                  User = new UserEntity
                                                                             {
                                                                                 EntityType =
                                                                                     ConvertPolicyUserType
                                                                                     (e.User.Type),
                                                                                 Value = e.User.Value
                                                                             }
                                                            }).ToList();

                // This method returns nothing, so a failed update reaches the caller only as an
                // exception, after the client has been aborted.
                policySettingsServiceClient.UpdateWhitelistPolicy(toCompleteWhitelistPolicy);
                
                policySettingsServiceClient.Close();
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the whitelist policy.
        /// </summary>
        public WhitelistPolicy GetWhitelistPolicy()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // One call fetches the whole whitelist policy; only Users and Websites are used
                // here.
                var policyData = policySettingsServiceClient.GetWhitelistPolicy();

                // Null Users and Websites become empty sequences, so the model never carries null
                // for either.
                var usersEnumerable = policyData.Users ?? Enumerable.Empty<UserEntity>();
                var websitesEnumerable = policyData.Websites ?? Enumerable.Empty<string>();

                policySettingsServiceClient.Close();

                var policy = new WhitelistPolicy();
                // Sites references the fetched collection directly rather than a copy.
                policy.Sites = websitesEnumerable;
                // Users is a deferred projection, so ConvertPolicyUserType runs when the caller
                // enumerates, and an unknown entity type throws at that point rather than in this
                // method.
                policy.Users = usersEnumerable.Select(u => new PolicyUser
                                                               {
                                                                   Type = ConvertPolicyUserType(u.EntityType),
                                                                   Value = u.Value
                                                               });

                return policy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the whitelist policy.
        /// </summary>
        public void SetWhitelistPolicy(WhitelistPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Null Sites or Users are treated as empty, so the request always carries lists.
                IEnumerable<string> websitesEnumerable = policy.Sites ?? Enumerable.Empty<string>();
                IEnumerable<PolicyUser> usersEnumerable = policy.Users ?? Enumerable.Empty<PolicyUser>();

                // Only Websites and Users are assigned on this request; TemporaryData, which
                // SetTemporaryWhitelistPolicy writes, is left unassigned.
                var toCompleteWhitelistPolicy = new WhitelistPolicyData();
                toCompleteWhitelistPolicy.Websites = websitesEnumerable.ToList();
                toCompleteWhitelistPolicy.Users = usersEnumerable.Select(u => new UserEntity
                                                                                  {
                                                                                      EntityType =
                                                                                          ConvertPolicyUserType(u.Type),
                                                                                      Value = u.Value
                                                                                  }).ToList();

                // Like SetTemporaryWhitelistPolicy, success is signalled only by the absence of an
                // exception.
                policySettingsServiceClient.UpdateWhitelistPolicy(toCompleteWhitelistPolicy);
                
                policySettingsServiceClient.Close();
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the blacklist policy.
        /// </summary>
        public BlacklistPolicy GetBlacklistPolicy()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                var policyData = policySettingsServiceClient.GetBlacklistPolicy();

                // Same null-to-empty handling as GetWhitelistPolicy, applied to the blacklist
                // data.
                var usersEnumerable = policyData.Users ?? Enumerable.Empty<UserEntity>();
                var websitesEnumerable = policyData.Websites ?? Enumerable.Empty<string>();

                policySettingsServiceClient.Close();

                var policy = new BlacklistPolicy();
                policy.Sites = websitesEnumerable;
                // Deferred like the whitelist users, so type conversion happens during the
                // caller's enumeration; IPAddress entries read back as Ip.
                policy.Users = usersEnumerable.Select(u => new PolicyUser
                                                               {
                                                                   Type = ConvertPolicyUserType(u.EntityType),
                                                                   Value = u.Value
                                                               });

                return policy;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sets the blacklist policy.
        /// </summary>
        public void SetBlacklistPolicy(BlacklistPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                IEnumerable<string> websitesEnumerable = policy.Sites ?? Enumerable.Empty<string>();
                IEnumerable<PolicyUser> usersEnumerable = policy.Users ?? Enumerable.Empty<PolicyUser>();

                // Mirrors SetWhitelistPolicy: websites are copied with ToList, and user types come
                // from each PolicyUser's Type.
                var toCompleteBlacklistPolicy = new BlacklistPolicyData();
                toCompleteBlacklistPolicy.Websites = websitesEnumerable.ToList();
                toCompleteBlacklistPolicy.Users = usersEnumerable.Select(u => new UserEntity
                                                                                  {
                                                                                      EntityType =
                                                                                          ConvertPolicyUserType(u.Type),
                                                                                      Value = u.Value
                                                                                  }).ToList();
                // No reply is examined; failures surface only as exceptions.
                policySettingsServiceClient.UpdateBlacklistPolicy(toCompleteBlacklistPolicy);
                
                policySettingsServiceClient.Close();

            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the properties of the web browsing policy based on its id
        /// </summary>
        /// <param name="policyId">id of the web browsing policy</param>
        /// <returns>properties of the policy</returns>
        public WebBrowsingPolicy GetWebBrosingPolicy(Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // The policy is fetched and the client closed before any mapping. The conversion
                // needs no channel, since it uses only fetched data and local converters.
                WebBrowsingPolicyData webBrowsingPolicy = policySettingsServiceClient.GetWebBrowsingPolicy(policyId);
                policySettingsServiceClient.Close();
                // A non-null DownloadingFilter marks a bandwidth limit; otherwise BrowsingFilter
                // supplies the time limit, and its Period, Value and Units are read instead.
                // LimitUnit is 0 for MB or Minutes and 1 for anything else. Example: a GB download
                // filter gives LimitByBandwidth true and LimitUnit 1, while a Minutes browsing
                // filter gives false and 0.
                var result = new WebBrowsingPolicy
                {
                    Id = webBrowsingPolicy.ID,
                    Name = webBrowsingPolicy.Name,
                    Description = webBrowsingPolicy.Description,
                    Enabled = webBrowsingPolicy.IsActive,
                    ExcludedSites = webBrowsingPolicy.ExcludedWebsites != null ? webBrowsingPolicy.ExcludedWebsites :
                        new List<string>(),
                    LimitByBandwidth = webBrowsingPolicy.DownloadingFilter != null,
                    LimitPeriod = webBrowsingPolicy.DownloadingFilter != null
                        ? ConvertBrowsingPeriod(webBrowsingPolicy.DownloadingFilter.Period)
                        : ConvertBrowsingPeriod(webBrowsingPolicy.BrowsingFilter.Period),
                    LimitSize = webBrowsingPolicy.DownloadingFilter != null
                        ? webBrowsingPolicy.DownloadingFilter.Value
                        : webBrowsingPolicy.BrowsingFilter.Value,
                    LimitUnit = webBrowsingPolicy.DownloadingFilter != null
                        ? webBrowsingPolicy.DownloadingFilter.Units == BrowsingPolicyDataUnits.MB ? 0 : 1
                        : webBrowsingPolicy.BrowsingFilter.Units == BrowsingPolicyTimeUnits.Minutes ? 0 : 1,
                    LimitedCategories = webBrowsingPolicy.LimitedCategories.Select(c => new CategorySubType { ID = c.ID, Name = c.Name }),
                    LimitedSites = webBrowsingPolicy.LimitedSites,
                    PolicyViolationNotification = new Models.PolicyViolationNotificationData
                    {
                        AdminMessage = webBrowsingPolicy.PolicyViolationNotification.AdminMessage, 
                        AdminNotificationEmails = webBrowsingPolicy.PolicyViolationNotification.AdminNotificationEmails,
                        NotifyAdministrators = webBrowsingPolicy.PolicyViolationNotification.NotifyAdministrators,
                        NotifyUsers = webBrowsingPolicy.PolicyViolationNotification.NotifyUsers,
                        UserMessage = webBrowsingPolicy.PolicyViolationNotification.UserMessage
                    },
                    Users = webBrowsingPolicy.Users.Select(u => new PolicyUser { Type = ConvertPolicyUserType(u.EntityType), Value = u.Value })
                };
                // LimitedCategories and Users are deferred projections, so ConvertPolicyUserType
                // runs when the caller enumerates Users. ExcludedSites alone falls back to an
                // empty list when null; the other lists are passed through as returned.
                return result;
            }
            catch(Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Adds or updates a new web browsing policy
        /// </summary>
        /// <param name="policy">the specification of the policy to be updated</param>
        public void AddOrUpdateWebBrowsingPolicy(WebBrowsingPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                // The request is fully built before Open, so conversion errors such as an unknown
                // time scale surface before any channel is opened.
                var toCompleteWebBrowsingPolicy = new WebBrowsingPolicyData();
                toCompleteWebBrowsingPolicy.Description = policy.Description;
                toCompleteWebBrowsingPolicy.IsActive = policy.Enabled;
                toCompleteWebBrowsingPolicy.ExcludedWebsites = policy.ExcludedSites != null ? policy.ExcludedSites.ToList() : new List<string>();
                toCompleteWebBrowsingPolicy.ID = policy.Id;
                // LimitedCategories keeps the ID and Name of each subtype, and a null list becomes
                // empty. PolicyViolationNotification on the model is dereferenced directly, with
                // only its email list given an empty fallback.
                toCompleteWebBrowsingPolicy.LimitedCategories = (policy.LimitedCategories != null
                                                                     ? policy.LimitedCategories.ToList()
                                                                     : new List<CategorySubType>()).Select(c => new Category { ID = c.ID, Name = c.Name }).ToList();
                toCompleteWebBrowsingPolicy.LimitedSites = policy.LimitedSites != null ? policy.LimitedSites.ToList() : new List<string>();
                toCompleteWebBrowsingPolicy.Name = policy.Name;
                toCompleteWebBrowsingPolicy.PolicyViolationNotification = new PolicyViolationNotificationData
                                                                              {
                                                                                  AdminMessage = policy.PolicyViolationNotification.AdminMessage,
                                                                                  AdminNotificationEmails =
                                                                                      policy.
                                                                                          PolicyViolationNotification.
                                                                                          AdminNotificationEmails != null
                                                                                          ?
                                                                                              policy.
                                                                                                  PolicyViolationNotification
                                                                                                  .
                                                                                                  AdminNotificationEmails.
                                                                                                  ToList()
                                                                                          :
                                                                                              new List<string>(),
                                                                                  NotifyAdministrators =
                                                                                      policy.PolicyViolationNotification
                                                                                          .
                                                                                          NotifyAdministrators,
                                                                                  NotifyUsers =
                                                                                      policy.PolicyViolationNotification
                                                                                          .
                                                                                          NotifyUsers,
                                                                                  UserMessage =
                                                                                      policy.PolicyViolationNotification.
                                                                                          UserMessage
                                                                              };
                // The Type already on each PolicyUser is not used. Each user's type is looked up
                // again from its Value through a new NetworkService instance, unlike
                // AddOrUpdateInstantMessagingPolicy, which sends u.Type as given.
                toCompleteWebBrowsingPolicy.Users = (policy.Users != null ? policy.Users.ToList() : new List<PolicyUser>()).Select(u => new UserEntity
                                                                                                    {
                                                                                                        EntityType =
                                                                                                            ConvertPolicyUserType(new NetworkService().GetPolicyUserType(u.Value, false)),
                                                                                                        Value = u.Value
                                                                                                    }).ToList();
                // Exactly one of DownloadingFilter and BrowsingFilter is set, chosen by
                // LimitByBandwidth. GetWebBrosingPolicy reads back on the same rule, treating a
                // non-null DownloadingFilter as a bandwidth limit.
                if(policy.LimitByBandwidth)
                {
                    // LimitUnit 0 means MB and any other value GB, and LimitSize is sent unchanged
                    // as Value. Example: LimitUnit 1, LimitSize 2 and LimitPeriod Week send 2 GB
                    // per week.
                    toCompleteWebBrowsingPolicy.DownloadingFilter = new BrowsingPolicyDownloadData
                    {
                        Period = ConvertBrowsingPeriod(policy.LimitPeriod),
                        Units = policy.LimitUnit == 0 ? BrowsingPolicyDataUnits.MB : BrowsingPolicyDataUnits.GB, 
                        Value = policy.LimitSize
                    };
                }
                else
                {
                    // For time limits, LimitUnit 0 means Minutes and any other value Hours.
                    // Example: LimitUnit 0, LimitSize 90 and Day send 90 minutes per day.
                    toCompleteWebBrowsingPolicy.BrowsingFilter = new BrowsingPolicyFilterData
                    {
                        Period = ConvertBrowsingPeriod(policy.LimitPeriod),
                        Units = policy.LimitUnit == 0 ? BrowsingPolicyTimeUnits.Minutes : BrowsingPolicyTimeUnits.Hours,
                        Value = policy.LimitSize
                    };
                }

                // Opened only now, after all conversions succeeded. A single update call is made,
                // and whether the ID matches an existing policy is left to the service rather than
                // checked here.
                policySettingsServiceClient.Open();
                policySettingsServiceClient.UpdateWebBrowsingPolicy(toCompleteWebBrowsingPolicy);
                policySettingsServiceClient.Close();
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Retrives the IM policy with the specified id
        /// </summary>
        /// <param name="policyId">the id of the policy that will be returned</param>
        /// <returns>the IMPolicy specified</returns>
        public InstantMessagingPolicy GetInstantMessagingPolicy(Guid policyId)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Fetches the IM control policy by ID; the model is built while the client is
                // still open.
                var imData = policySettingsServiceClient.GetIMControlPolicy(policyId);


                // Each Allow flag is true only if EntityPolicyList exists and its first entry with
                // the constant's ID is Allow; a missing entry reads false. Users falls back to an
                // empty list and is projected lazily, turning IPAddress entries into Ip.
                var imPolicy = new InstantMessagingPolicy
                               {
                                   Id = imData.ID,
                                   Name = imData.Name,
                                   Description = imData.Description,
                                   IsDefault = imData.IsDefault,
                                   Enabled = imData.IsActive,
                                   AllowGoogleTalk = imData.EntityPolicyList != null && 
                                                     imData.EntityPolicyList.Any(p => p.Id == GoogleTalkID) &&
                                                     imData.EntityPolicyList.First(p => p.Id == GoogleTalkID).PolicyAction ==
                                                     PolicyAction.Allow,
                                   AllowMsnClient = imData.EntityPolicyList != null &&
                                                    imData.EntityPolicyList.Any(p => p.Id == MsnClientID) &&
                                                    imData.EntityPolicyList.First(p => p.Id == MsnClientID).PolicyAction ==
                                                    PolicyAction.Allow,
                                   AllowOnlinePortals = imData.EntityPolicyList != null &&
                                                        imData.EntityPolicyList.Any(p => p.Id == OnlinePortalsID) &&
                                                        imData.EntityPolicyList.First(p => p.Id == OnlinePortalsID).
                                                            PolicyAction == PolicyAction.Allow,
                                   AllowYahooMessenger = imData.EntityPolicyList != null &&
                                                         imData.EntityPolicyList.Any(p => p.Id == YahooMessengerID) &&
                                                         imData.EntityPolicyList.First(p => p.Id == YahooMessengerID).
                                                             PolicyAction == PolicyAction.Allow,

                                   AllowFacebookChat = imData.EntityPolicyList != null &&
                                                         imData.EntityPolicyList.Any(p => p.Id == FacebookChatID) &&
                                                         imData.EntityPolicyList.First(p => p.Id == FacebookChatID).
                                                             PolicyAction == PolicyAction.Allow,
                                   AllowFacebookApps= imData.EntityPolicyList != null &&
                                                         imData.EntityPolicyList.Any(p => p.Id == FacebookAppsID) &&
                                                         imData.EntityPolicyList.First(p => p.Id == FacebookAppsID).
                                                             PolicyAction == PolicyAction.Allow,
                                   AllowGooglePlusApps= imData.EntityPolicyList != null &&
                                                         imData.EntityPolicyList.Any(p => p.Id == GooglePlusAppsID) &&
                                                         imData.EntityPolicyList.First(p => p.Id == GooglePlusAppsID).
                                                             PolicyAction == PolicyAction.Allow,
                                   AllowTwitterApps= imData.EntityPolicyList != null &&
                                                         imData.EntityPolicyList.Any(p => p.Id == TwitterAppsID) &&
                                                         imData.EntityPolicyList.First(p => p.Id == TwitterAppsID).
                                                             PolicyAction == PolicyAction.Allow,
                                   AllowOtherSocialApps= imData.EntityPolicyList != null &&
                                                         imData.EntityPolicyList.Any(p => p.Id == OtherSocialAppsID) &&
                                                         imData.EntityPolicyList.First(p => p.Id == OtherSocialAppsID).
                                                             PolicyAction == PolicyAction.Allow,

                                    Users = (imData.Users ?? new List<UserEntity>()).Select(u => new PolicyUser
                                                                                                     {
                                                                                                         Type = ConvertPolicyUserType(u.EntityType),
                                                                                                         Value = u.Value
                                                                                                     })
                               };

                // Set after the initializer and passed through without null substitution. The
                // fetched PolicyViolationNotification is dereferenced directly.
                imPolicy.PolicyViolationNotification = new Models.PolicyViolationNotificationData
                                                       {
                                                           AdminMessage = imData.PolicyViolationNotification.AdminMessage,
                                                           AdminNotificationEmails =
                                                               imData.PolicyViolationNotification.AdminNotificationEmails,
                                                           NotifyAdministrators =
                                                               imData.PolicyViolationNotification.NotifyAdministrators,
                                                           NotifyUsers = imData.PolicyViolationNotification.NotifyUsers,
                                                           UserMessage = imData.PolicyViolationNotification.UserMessage
                                                       };


                // Close comes after the model is built; the deferred Users projection uses only
                // fetched data, so it can be enumerated afterwards.
                policySettingsServiceClient.Close();

                return imPolicy;
            }
            catch(Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Add or updates a new instant messaging policy
        /// </summary>
        /// <param name="policy">the IM policy that will be updated</param>
        public void AddOrUpdateInstantMessagingPolicy(InstantMessagingPolicy policy)
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // All nine entries are sent every time, each Allow when its flag is set and Drop
                // otherwise, with a fixed Name beside the ID. A flag that reads false because its
                // entry was missing is therefore written back as an explicit Drop entry.
                var imData = new IMControlPolicyData
                                 {
                                     Description = policy.Description,
                                     EntityPolicyList = new List<IMControlPolicyEntity>
                                                        {
                                                             new IMControlPolicyEntity
                                                             {
                                                                 // The IDs come from the shared constants, so the
                                                                 // entries line up with what
                                                                 // GetInstantMessagingPolicy reads back. The Name
                                                                 // strings are sent as fixed labels, and the getter
                                                                 // does not read them.
                                                                 Id = MsnClientID,
                                                                 PolicyAction = 
                                                                     policy.AllowMsnClient 
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "MSN"
                                                             },
                                                             new IMControlPolicyEntity
                                                             {
                                                                 Id = YahooMessengerID,
                                                                 PolicyAction = 
                                                                     policy.AllowYahooMessenger 
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "Yahoo"
                                                             },
                                                             new IMControlPolicyEntity
                                                             {
                                                                 Id = GoogleTalkID,
                                                                 PolicyAction = 
                                                                     policy.AllowGoogleTalk 
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "Gmail"
                                                             },
                                                             new IMControlPolicyEntity
                                                             {
                                                                 Id = FacebookChatID,
                                                                 PolicyAction = 
                                                                     policy.AllowFacebookChat 
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "Facebook"
                                                             },
                                                             new IMControlPolicyEntity
                                                             {
                                                                 Id = OnlinePortalsID,
                                                                 PolicyAction = 
                                                                     policy.AllowOnlinePortals 
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "Portals"
                                                             },
                                                             new IMControlPolicyEntity
                                                             {
                                                                 Id = FacebookAppsID,
                                                                 PolicyAction = 
                                                                     policy.AllowFacebookApps
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "FacebookApps"
                                                             },
                                                              new IMControlPolicyEntity
                                                             {
                                                                 Id = GooglePlusAppsID,
                                                                 PolicyAction = 
                                                                     policy.AllowGooglePlusApps
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "GooglePlusApps"
                                                             },
                                                              new IMControlPolicyEntity
                                                             {
                                                                 Id = TwitterAppsID,
                                                                 PolicyAction = 
                                                                     policy.AllowTwitterApps
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "TwitterApps"
                                                             },
                                                              new IMControlPolicyEntity
                                                             {
                                                                 Id = OtherSocialAppsID,
                                                                 PolicyAction = 
                                                                     policy.AllowOtherSocialApps
                                                                     ? PolicyAction.Allow 
                                                                     : PolicyAction.Drop,
                                                                     Name = "OtherSocialApps"
                                                             }
                                                        },
                                     ID = policy.Id,
                                     IsDefault = policy.IsDefault,
                                     Name = policy.Name,
                                     IsActive = policy.Enabled,
                                     PolicyViolationNotification =
                                         new PolicyViolationNotificationData
                                         {
                                             AdminMessage =
                                                 policy.PolicyViolationNotification.AdminMessage,
                                             AdminNotificationEmails =
                                                 (policy.PolicyViolationNotification.AdminNotificationEmails ?? Enumerable.Empty<string>()).ToList(),
                                             NotifyAdministrators =
                                                 policy.PolicyViolationNotification.NotifyAdministrators,
                                             NotifyUsers = policy.PolicyViolationNotification.NotifyUsers,
                                             UserMessage = policy.PolicyViolationNotification.UserMessage
                                         }
                                 };

                // Users are attached only for a non-default policy. For the default policy
                // imData.Users stays unassigned, so any users on the model are not sent.
                if(!policy.IsDefault)
                {
                    // Entity types come from each PolicyUser's Type via ConvertPolicyUserType; Ip
                    // and IpRange both become IPAddress, and a null Users collection sends an
                    // empty list.
                    imData.Users = (policy.Users ?? Enumerable.Empty<PolicyUser>()).Select(u => new UserEntity
                                                                                        {
                                                                                            EntityType =
                                                                                                ConvertPolicyUserType(u.Type),
                                                                                            Value = u.Value
                                                                                        }).ToList();
                }

                // No reply is examined; success is the absence of an exception.
                policySettingsServiceClient.UpdateIMControlPolicy(imData);

                policySettingsServiceClient.Close();
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the category types along with their subtypes.
        /// </summary>
        public IEnumerable<CategoryType> GetCategoryTypes()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // The projection is deferred. GetWebsiteContentCategories runs now, but the
                // CategoryType objects are built only when the caller enumerates, after Close,
                // using only fetched data. Subtypes carry ID and Name.
                var categoryTypes = policySettingsServiceClient.GetWebsiteContentCategories().Select(ct => new CategoryType
                    {
                        ID = ct.ID,
                        Name = ct.Name,
                        Subtypes = ct.Categories.Select(c => new CategorySubType {ID = c.ID, Name = c.Name}) 
                    });

                policySettingsServiceClient.Close();

                // Returns the lazy sequence itself, so every enumeration by the caller rebuilds
                // the model objects.
                return categoryTypes;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }


        /// <summary>
        /// Gets the file type categories.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FileTypeCategory> GetFileTypeCategories()
        {
            var policySettingsServiceClient = new PolicySettingsServiceClient();
            try
            {
                policySettingsServiceClient.Open();

                // Returns the scanning file categories, each with its own file types.
                var fileTypeCategories = policySettingsServiceClient.GetScanningFileCategories();

                // A null category list gives an empty result, and a category with null FileTypes
                // gets an empty FileTypes sequence. Only ID, Name, ContentType and Description are
                // copied, so the action fields of the model FileType keep their defaults.
                var result = fileTypeCategories != null ?
                    fileTypeCategories.Select(
                        sc => new FileTypeCategory
                        {
                            ID = sc.ID,
                            Name = sc.Name,
                            FileTypes = sc.FileTypes != null ?
                            sc.FileTypes.Select(ft =>
                                new LANDETRO.WebMonitor.UI.Services.Models.FileType
                                    {
                                        ID = ft.ID,
                                        Name = ft.Name,
                                        ContentType = ft.ContentType,
                                        Description = ft.Description
                                    }) : Enumerable.Empty<LANDETRO.WebMonitor.UI.Services.Models.FileType>()

                        }) : Enumerable.Empty<FileTypeCategory>();

                // The nested projections stay deferred over fetched data and need no open channel.
                policySettingsServiceClient.Close();

                return result;
            }
            catch (Exception ex)
            {
                policySettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Converts the user type of the policy to the UserEntityType enumeration equivalent value
        /// </summary>
        /// <param name="policyUserType">the type of the user for a certain user policy</param>
        /// <returns>the equivalent value from the UserEntityType type</returns>
        private CoreUserEntityType ConvertPolicyUserType(PolicyUserType policyUserType)
        {
            // Maps the model's PolicyUserType to the service's entity type. It is used when
            // building request Users lists from a PolicyUser's own Type.
            switch (policyUserType)
            {
                    case PolicyUserType.User:
                        return CoreUserEntityType.User;
                    case PolicyUserType.Group:
                        return CoreUserEntityType.Group;
                    // ip addresses and ip ranges share a single user entity type
                    case PolicyUserType.Ip:
                    // Because Ip and IpRange share one mapping, an IpRange comes back as Ip
                    // through the reverse converter, so the distinction is not kept across a save
                    // and load.
                    case PolicyUserType.IpRange:
                        return CoreUserEntityType.IPAddress;
                    // Any other value throws ArgumentOutOfRangeException. In the update methods
                    // this aborts the client and reaches the caller before the update is sent.
                    default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts the user entity type to its PolicyUserType equivalent
        /// </summary>
        /// <param name="userEntityType">user entity type to convert</param>
        /// <returns>its equivalent </returns>
        private PolicyUserType ConvertPolicyUserType(CoreUserEntityType userEntityType)
        {
            // Reverse mapping used on every read path that exposes PolicyUser values.
            switch (userEntityType)
            {
                case CoreUserEntityType.User:
                    return PolicyUserType.User;
                case CoreUserEntityType.Group:
                    return PolicyUserType.Group;
                case CoreUserEntityType.IPAddress:
                    // IPAddress always comes back as Ip, never IpRange, since the service type has
                    // a single address kind.
                    return PolicyUserType.Ip;
                // Any other entity type throws ArgumentOutOfRangeException. In deferred
                // projections this happens when the caller enumerates, not inside the service
                // method.
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Computes the internet policy description as a string
        /// </summary>
        /// <param name="users">users to which the policy applies</param>
        /// <returns>the description as string</returns>
        private string ComputeInternetPolicyDescription(IEnumerable<UserEntity> users)
        {
            // Builds the text shown as a policy's Description in GetPolicies, either listing the
            // entries or counting them.
            var strBuilder = new StringBuilder();
            // A null or empty list, or one whose first entry's Value equals "allusers" exactly
            // (case-sensitive), produces the everyone text. Only the first entry is checked, so
            // "allusers" later in the list is treated like any other entry.
            if (users != null && users.Any() && !users.ElementAt(0).Value.Equals("allusers"))
            {
                // Only Group, User and IPAddress entries are counted, so entries of any other
                // entity type add nothing to these totals.
                int groupsCount = users.Count(u => u.EntityType == CoreUserEntityType.Group);
                int usersCount = users.Count(u => u.EntityType == CoreUserEntityType.User);
                int ipsCount = users.Count(u => u.EntityType == CoreUserEntityType.IPAddress);
                // Fewer than five counted entries lists the values themselves, separated by "; ".
                // Example: two users and one group give "u1; u2; g1". Take(4) caps the listing at
                // four values even when uncounted entity types make the list longer.
                if(groupsCount+usersCount +ipsCount < 5) // in this case we'll show the entries themselves
                {
                    strBuilder.Append(string.Join("; ", users.Select(u=>u.Value).Take(4)));
                }
                else
                {
                    // Five or more counted entries give a count summary. Each part carries its own
                    // surrounding spaces, and parts are joined by a comma. Example: six users, one
                    // group and no IPs give " 6 users , 1 user group ". Kinds with zero entries
                    // are left out.
                    var descriptionParts = new List<string>();

                    // Plural wording from two upward and a fixed singular phrase for exactly one;
                    // groups and IPs below follow the same rule.
                    if (usersCount > 1)
                    {
                        descriptionParts.Add(String.Format(" {0} users ", usersCount));
                    }
                    else if (usersCount > 0)
                    {
                        descriptionParts.Add(" 1 user ");
                    }

                    if (groupsCount > 1)
                    {
                        descriptionParts.Add(String.Format(" {0} user groups ", groupsCount));
                    }
                    else if (groupsCount > 0)
                    {
                        descriptionParts.Add(" 1 user group ");
                    }

                    if (ipsCount > 1)
                    {
                        descriptionParts.Add(String.Format(" {0} IPs ", ipsCount));
                    }
                    else if (ipsCount > 0)
                    {
                        descriptionParts.Add(" 1 IP ");
                    }

                    // Joined with a bare comma because each part already carries its own spaces.
                    strBuilder.Append(String.Join(",", descriptionParts));
                }
            }
            else
            {
                // Reached for null, empty or "allusers"-first lists.
                strBuilder.Append("Applies to everyone (cannot be removed)");
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Converts the time scale into equivalent core library value
        /// </summary>
        /// <returns></returns>
        private BrowsingPolicyTimePeriod ConvertBrowsingPeriod(TimeScale timeScale)
        {
            // Used when writing a web browsing policy. Only Day, Week and Month are handled; any
            // other TimeScale throws ArgumentOutOfRangeException before the client is opened in
            // AddOrUpdateWebBrowsingPolicy.
            switch (timeScale)
            {
                case TimeScale.Day:
                    return BrowsingPolicyTimePeriod.Day;
                case TimeScale.Week:
                    return BrowsingPolicyTimePeriod.Week;
                case TimeScale.Month:
                    return BrowsingPolicyTimePeriod.Month;
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts the core library value to Models.TimeScale
        /// </summary>
        /// <returns></returns>
        private TimeScale ConvertBrowsingPeriod(BrowsingPolicyTimePeriod browsingPolicyTimePeriod)
        {
            // Used when reading a web browsing policy, from whichever filter is present. A period
            // outside Day, Week and Month throws ArgumentOutOfRangeException, which aborts the
            // client in GetWebBrosingPolicy and reaches the caller.
            switch (browsingPolicyTimePeriod)
            {
                case BrowsingPolicyTimePeriod.Day:
                    return TimeScale.Day;
                case BrowsingPolicyTimePeriod.Week:
                    return TimeScale.Week;
                case BrowsingPolicyTimePeriod.Month:
                    return TimeScale.Month;
                default: throw new ArgumentOutOfRangeException();
            }
        }
    }
}
