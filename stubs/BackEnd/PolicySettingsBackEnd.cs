// Stand-in for the product's back-end service: internet policies, lists, engines and catalogues, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.PolicySettings;

namespace BackEnd
{
    public class PolicySettingsBackEnd : IPolicySettingsService
    {
        private class StoredPolicy
        {
            public BasePolicyData Policy;
            public int Order;
        }

        private readonly object sync = new object();
        private readonly Dictionary<PolicySettingType, List<StoredPolicy>> policies = Enum.GetValues(typeof(PolicySettingType))
            .Cast<PolicySettingType>().ToDictionary(t => t, t => new List<StoredPolicy>());
        private readonly WhitelistPolicyData whitelist = new WhitelistPolicyData
            {
                Websites = new List<string>(), Users = new List<UserEntity>(), TemporaryData = new List<TemporaryWhitelistData>()
            };
        private BlacklistPolicyData blacklist = new BlacklistPolicyData { Websites = new List<string>(), Users = new List<UserEntity>() };
        private bool antiphishing;
        private bool threatTrack;
        private PolicyViolationNotificationData antiphishingNotification = NewNotification();
        private PolicyViolationNotificationData threatTrackNotification = NewNotification();
        private readonly Dictionary<AntivirusEngine, bool> engineStates = new Dictionary<AntivirusEngine, bool>();
        private readonly Dictionary<AntivirusEngine, AntivirusScanningEngineOptions> engineOptions = new Dictionary<AntivirusEngine, AntivirusScanningEngineOptions>();

        /// <summary>Seeds one default policy per type from data/policies.csv (type, id, name).</summary>
        public PolicySettingsBackEnd()
        {
            foreach (var row in Data.Rows("policies.csv"))
            {
                var type = (PolicySettingType)Enum.Parse(typeof(PolicySettingType), row[0]);
                var policy = NewPolicy(type);
                policy.ID = Guid.Parse(row[1]);
                policy.Name = row[2];
                policy.IsActive = true;
                policy.IsDefault = true;
                policy.Users = new List<UserEntity>();
                policy.PolicyViolationNotification = NewNotification();
                policies[type].Add(new StoredPolicy { Policy = policy });
            }
        }

        private static BasePolicyData NewPolicy(PolicySettingType type)
        {
            switch (type)
            {
                case PolicySettingType.WebBrowsing:
                    return new WebBrowsingPolicyData
                        {
                            ExcludedWebsites = new List<string>(), LimitedSites = new List<string>(), LimitedCategories = new List<Category>(),
                            BrowsingFilter = new BrowsingPolicyFilterData { Period = BrowsingPolicyTimePeriod.Day, Units = BrowsingPolicyTimeUnits.Hours }
                        };
                case PolicySettingType.WebFiltering:
                    return new WebFilteringPolicyData
                        {
                            WebGradeReputation = new WebGradeReputationData(), EntityPolicyList = new List<WebFilteringPolicyEntity>(),
                            OverrideEntityPolicyList = new List<WebFilteringOverrideEntityPolicy>()
                        };
                case PolicySettingType.IMPolicies:
                    return new IMControlPolicyData { EntityPolicyList = new List<IMControlPolicyEntity>() };
                case PolicySettingType.SMPolicies:
                    return new StreamingMediaPolicyData { EntityPolicyList = new List<StreamingMediaPolicyEntity>() };
                case PolicySettingType.DCPolicies:
                    return new DownloadPolicyData { EntityPolicyList = new List<DownloadPolicyEntity>(), CustomEntityPolicyList = new List<CustomDownloadPolicyEntity>() };
                default:
                    return new SecurityPolicyData { EntityPolicyList = new List<SecurityPolicyEntity>(), CustomEntityPolicyList = new List<CustomSecurityPolicyEntity>() };
            }
        }

        private static PolicyViolationNotificationData NewNotification()
        {
            return new PolicyViolationNotificationData { AdminNotificationEmails = new List<string>() };
        }

        private StoredPolicy Find(PolicySettingType type, Guid id)
        {
            return policies[type].FirstOrDefault(p => p.Policy.ID == id);
        }

        private T Get<T>(PolicySettingType type, Guid id) where T : BasePolicyData
        {
            lock (sync)
            {
                var stored = Find(type, id);
                if (stored == null)
                {
                    throw new FaultException(string.Format("No {0} policy has the id {1}.", type, id));
                }
                return (T)stored.Policy;
            }
        }

        /// <summary>Adds a new policy on top of the list, or replaces a stored one keeping its order and default flag.</summary>
        private bool Upsert(PolicySettingType type, BasePolicyData policy)
        {
            lock (sync)
            {
                var list = policies[type];
                var stored = Find(type, policy.ID);
                if (stored == null)
                {
                    if (policy.ID == Guid.Empty)
                    {
                        policy.ID = Guid.NewGuid();
                    }
                    stored = new StoredPolicy { Order = list.Count == 0 ? 0 : list.Max(p => p.Order) + 1 };
                    list.Add(stored);
                    policy.IsDefault = false;
                }
                else
                {
                    policy.IsDefault = stored.Policy.IsDefault;
                }
                stored.Policy = policy;
                return true;
            }
        }

        public List<PolicySettingsInformation> GetPolicies(PolicySettingType type)
        {
            lock (sync)
            {
                return policies[type].Select(p => new PolicySettingsInformation
                    {
                        ID = p.Policy.ID,
                        Name = p.Policy.Name,
                        IsActive = p.Policy.IsActive,
                        IsDefault = p.Policy.IsDefault,
                        Order = p.Order,
                        Users = p.Policy.Users
                    }).ToList();
            }
        }

        /// <summary>The default policy stays; any other is removed if it exists.</summary>
        public bool RemovePolicy(PolicySettingType type, Guid id)
        {
            lock (sync)
            {
                var stored = Find(type, id);
                return stored != null && !stored.Policy.IsDefault && policies[type].Remove(stored);
            }
        }

        /// <summary>Sets only the order of the listed policies; false when one of them is unknown.</summary>
        public bool ReorderPolicies(PolicySettingType type, List<PolicySettingsInformation> list)
        {
            lock (sync)
            {
                var result = true;
                foreach (var item in list ?? new List<PolicySettingsInformation>())
                {
                    var stored = Find(type, item.ID);
                    if (stored == null)
                    {
                        result = false;
                        continue;
                    }
                    stored.Order = item.Order;
                }
                return result;
            }
        }

        public bool SetPolicyState(PolicySettingType type, Guid id, bool flag)
        {
            lock (sync)
            {
                var stored = Find(type, id);
                if (stored != null)
                {
                    stored.Policy.IsActive = flag;
                }
                return stored != null;
            }
        }

        public WhitelistPolicyData GetWhitelistPolicy()
        {
            lock (sync)
            {
                return new WhitelistPolicyData
                    {
                        Websites = whitelist.Websites.ToList(), Users = whitelist.Users.ToList(), TemporaryData = whitelist.TemporaryData.ToList()
                    };
            }
        }

        /// <summary>The console sends the permanent and the temporary part separately: a part left out stays as it is.</summary>
        public bool UpdateWhitelistPolicy(WhitelistPolicyData policy)
        {
            lock (sync)
            {
                whitelist.Websites = policy.Websites ?? whitelist.Websites;
                whitelist.Users = policy.Users ?? whitelist.Users;
                whitelist.TemporaryData = policy.TemporaryData ?? whitelist.TemporaryData;
            }
            return true;
        }

        public BlacklistPolicyData GetBlacklistPolicy()
        {
            lock (sync)
            {
                return blacklist;
            }
        }

        public bool UpdateBlacklistPolicy(BlacklistPolicyData policy)
        {
            lock (sync)
            {
                blacklist = new BlacklistPolicyData
                    {
                        Websites = policy.Websites ?? new List<string>(), Users = policy.Users ?? new List<UserEntity>()
                    };
            }
            return true;
        }

        public WebBrowsingPolicyData GetWebBrowsingPolicy(Guid id)
        {
            return Get<WebBrowsingPolicyData>(PolicySettingType.WebBrowsing, id);
        }

        public bool UpdateWebBrowsingPolicy(WebBrowsingPolicyData policy)
        {
            return Upsert(PolicySettingType.WebBrowsing, policy);
        }

        public StreamingMediaPolicyData GetStreamingMediaPolicy(Guid id)
        {
            return Get<StreamingMediaPolicyData>(PolicySettingType.SMPolicies, id);
        }

        public bool UpdateStreamingMediaPolicy(StreamingMediaPolicyData policy)
        {
            return Upsert(PolicySettingType.SMPolicies, policy);
        }

        public IMControlPolicyData GetIMControlPolicy(Guid id)
        {
            return Get<IMControlPolicyData>(PolicySettingType.IMPolicies, id);
        }

        public bool UpdateIMControlPolicy(IMControlPolicyData policy)
        {
            return Upsert(PolicySettingType.IMPolicies, policy);
        }

        public WebFilteringPolicyData GetWebFilteringPolicy(Guid id)
        {
            return Get<WebFilteringPolicyData>(PolicySettingType.WebFiltering, id);
        }

        public bool UpdateWebFilteringPolicy(WebFilteringPolicyData policy)
        {
            return Upsert(PolicySettingType.WebFiltering, policy);
        }

        /// <summary>From data/contentcategories.csv: type id, type name, category id, category name.</summary>
        public List<CategoryType> GetWebsiteContentCategories()
        {
            return Data.Rows("contentcategories.csv").GroupBy(r => int.Parse(r[0])).Select(g => new CategoryType
                {
                    ID = g.Key,
                    Name = g.First()[1],
                    Categories = g.Select(r => new Category { ID = int.Parse(r[2]), Name = r[3] }).ToList()
                }).ToList();
        }

        /// <summary>From data/filetypes.csv: category id, category name, file type id, name, content type, description.</summary>
        public List<FileTypeCategory> GetScanningFileCategories()
        {
            return Data.Rows("filetypes.csv").GroupBy(r => int.Parse(r[0])).Select(g => new FileTypeCategory
                {
                    ID = g.Key,
                    Name = g.First()[1],
                    FileTypes = g.Select(r => new FileType { ID = int.Parse(r[2]), Name = r[3], ContentType = r[4], Description = r[5] }).ToList()
                }).ToList();
        }

        public SecurityPolicyData GetSecurityPolicy(Guid id)
        {
            return Get<SecurityPolicyData>(PolicySettingType.VSPolicies, id);
        }

        public bool UpdateSecurityPolicy(SecurityPolicyData policy)
        {
            return Upsert(PolicySettingType.VSPolicies, policy);
        }

        public DownloadPolicyData GetDownloadPolicy(Guid id)
        {
            return Get<DownloadPolicyData>(PolicySettingType.DCPolicies, id);
        }

        public bool UpdateDownloadPolicy(DownloadPolicyData policy)
        {
            return Upsert(PolicySettingType.DCPolicies, policy);
        }

        public bool GetAntiphishingState()
        {
            return antiphishing;
        }

        public bool SetAntiphishingState(bool newState)
        {
            antiphishing = newState;
            return true;
        }

        public PolicyViolationNotificationData GetAntiphishingNotificationData()
        {
            return antiphishingNotification;
        }

        public bool SetAntiphishingNotificationData(PolicyViolationNotificationData notificationData)
        {
            antiphishingNotification = notificationData;
            return true;
        }

        public bool GetThreatTrackState()
        {
            return threatTrack;
        }

        public bool SetThreatTrackState(bool newState)
        {
            threatTrack = newState;
            return true;
        }

        public PolicyViolationNotificationData GetThreatTrackNotificationData()
        {
            return threatTrackNotification;
        }

        public bool SetThreatTrackNotificationData(PolicyViolationNotificationData notificationData)
        {
            threatTrackNotification = notificationData;
            return true;
        }

        public bool GetAntivirusEngineState(AntivirusEngine engine)
        {
            lock (sync)
            {
                bool state;
                return engineStates.TryGetValue(engine, out state) && state;
            }
        }

        public bool SetAntivirusEngineState(AntivirusEngine engine, bool newState)
        {
            lock (sync)
            {
                engineStates[engine] = newState;
            }
            return true;
        }

        public AntivirusScanningEngineOptions GetAntivirusEngineOptions(AntivirusEngine engine)
        {
            lock (sync)
            {
                AntivirusScanningEngineOptions options;
                return engineOptions.TryGetValue(engine, out options) ? options : new AntivirusScanningEngineOptions();
            }
        }

        public bool SetAntivirusEngineOptions(AntivirusEngine engine, AntivirusScanningEngineOptions options)
        {
            lock (sync)
            {
                engineOptions[engine] = options;
            }
            return true;
        }
    }
}
