/*
 * Reads and writes policy settings over WCF. Each method forwards to the IPolicySettingsService
 * channel and returns the reply unchanged, with no caching or checks here. GetPolicies returns
 * summary rows per PolicySettingType, and their IDs feed RemovePolicy, SetPolicyState and the
 * Get...Policy(id) calls. A caller edits the returned object and passes it to the matching Update
 * method, so a round trip is list, get by ID, edit, update. The whitelist and blacklist getters
 * take no ID. Exceptions from a call reach the caller, and a faulted channel makes the instance
 * unusable.
 */
namespace LANDETRO.WebMonitor.UI.Services.PolicySettings {

    public partial class PolicySettingsServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.PolicySettings.IPolicySettingsService>, LANDETRO.WebMonitor.UI.Services.PolicySettings.IPolicySettingsService {

        /// <summary>
        /// Returns PolicySettingsInformation rows, not full policies. Getting the full object for
        /// one row takes a separate call with its ID.
        /// </summary>
        public System.Collections.Generic.List<PolicySettingsInformation> GetPolicies(PolicySettingType type) {
            return base.Channel.GetPolicies(type);
        }

        public bool RemovePolicy(PolicySettingType type, System.Guid id) {
            return base.Channel.RemovePolicy(type, id);
        }

        /// <summary>
        /// The whole list travels as given, with each row's Order field. This method neither
        /// renumbers rows nor checks the list against what GetPolicies returned.
        /// </summary>
        public bool ReorderPolicies(PolicySettingType type, System.Collections.Generic.List<PolicySettingsInformation> list) {
            return base.Channel.ReorderPolicies(type, list);
        }

        public bool SetPolicyState(PolicySettingType type, System.Guid id, bool flag) {
            return base.Channel.SetPolicyState(type, id, flag);
        }

        public WhitelistPolicyData GetWhitelistPolicy() {
            return base.Channel.GetWhitelistPolicy();
        }

        public bool UpdateWhitelistPolicy(WhitelistPolicyData policy) {
            return base.Channel.UpdateWhitelistPolicy(policy);
        }

        public BlacklistPolicyData GetBlacklistPolicy() {
            return base.Channel.GetBlacklistPolicy();
        }

        public bool UpdateBlacklistPolicy(BlacklistPolicyData policy) {
            return base.Channel.UpdateBlacklistPolicy(policy);
        }

        /// <summary>
        /// A Guid.Empty or unknown id is passed on as is, and the service decides what comes back.
        /// </summary>
        public WebBrowsingPolicyData GetWebBrowsingPolicy(System.Guid id) {
            return base.Channel.GetWebBrowsingPolicy(id);
        }

        /// <summary>
        /// The argument is a WebBrowsingPolicyData, so its message carries the BasePolicyData
        /// members as well as its own.
        /// </summary>
        public bool UpdateWebBrowsingPolicy(WebBrowsingPolicyData policy) {
            return base.Channel.UpdateWebBrowsingPolicy(policy);
        }

        public StreamingMediaPolicyData GetStreamingMediaPolicy(System.Guid id) {
            return base.Channel.GetStreamingMediaPolicy(id);
        }

        public bool UpdateStreamingMediaPolicy(StreamingMediaPolicyData policy) {
            return base.Channel.UpdateStreamingMediaPolicy(policy);
        }

        public IMControlPolicyData GetIMControlPolicy(System.Guid id) {
            return base.Channel.GetIMControlPolicy(id);
        }

        public bool UpdateIMControlPolicy(IMControlPolicyData policy) {
            return base.Channel.UpdateIMControlPolicy(policy);
        }

        public WebFilteringPolicyData GetWebFilteringPolicy(System.Guid id) {
            return base.Channel.GetWebFilteringPolicy(id);
        }

        public bool UpdateWebFilteringPolicy(WebFilteringPolicyData policy) {
            return base.Channel.UpdateWebFilteringPolicy(policy);
        }

        public System.Collections.Generic.List<CategoryType> GetWebsiteContentCategories() {
            return base.Channel.GetWebsiteContentCategories();
        }

        /// <summary>
        /// Returns the FileTypeCategory groups whose FileType entries are the kind that
        /// SecurityPolicyEntity and DownloadPolicyEntity reference.
        /// </summary>
        public System.Collections.Generic.List<FileTypeCategory> GetScanningFileCategories() {
            return base.Channel.GetScanningFileCategories();
        }

        public SecurityPolicyData GetSecurityPolicy(System.Guid id) {
            return base.Channel.GetSecurityPolicy(id);
        }

        public bool UpdateSecurityPolicy(SecurityPolicyData policy) {
            return base.Channel.UpdateSecurityPolicy(policy);
        }

        public DownloadPolicyData GetDownloadPolicy(System.Guid id) {
            return base.Channel.GetDownloadPolicy(id);
        }

        public bool UpdateDownloadPolicy(DownloadPolicyData policy) {
            return base.Channel.UpdateDownloadPolicy(policy);
        }

        /// <summary>
        /// Antiphishing and the following feature each have their own on/off pair and their own
        /// notification pair, both using PolicyViolationNotificationData. Setting one pair leaves
        /// the others untouched.
        /// </summary>
        public bool GetAntiphishingState() {
            return base.Channel.GetAntiphishingState();
        }

        public bool SetAntiphishingState(bool newState) {
            return base.Channel.SetAntiphishingState(newState);
        }

        public PolicyViolationNotificationData GetAntiphishingNotificationData() {
            return base.Channel.GetAntiphishingNotificationData();
        }

        public bool SetAntiphishingNotificationData(PolicyViolationNotificationData notificationData) {
            return base.Channel.SetAntiphishingNotificationData(notificationData);
        }

        public bool GetThreatTrackState() {
            return base.Channel.GetThreatTrackState();
        }

        public bool SetThreatTrackState(bool newState) {
            return base.Channel.SetThreatTrackState(newState);
        }

        public PolicyViolationNotificationData GetThreatTrackNotificationData() {
            return base.Channel.GetThreatTrackNotificationData();
        }

        public bool SetThreatTrackNotificationData(PolicyViolationNotificationData notificationData) {
            return base.Channel.SetThreatTrackNotificationData(notificationData);
        }

        /// <summary>
        /// engine must be a defined AntivirusEngine member. Its members start at 1, so passing
        /// default(AntivirusEngine) fails while the request is serialized, before it reaches the
        /// service.
        /// </summary>
        public bool GetAntivirusEngineState(AntivirusEngine engine) {
            return base.Channel.GetAntivirusEngineState(engine);
        }

        public bool SetAntivirusEngineState(AntivirusEngine engine, bool newState) {
            return base.Channel.SetAntivirusEngineState(engine, newState);
        }

        public AntivirusScanningEngineOptions GetAntivirusEngineOptions(AntivirusEngine engine) {
            return base.Channel.GetAntivirusEngineOptions(engine);
        }

        /// <summary>
        /// Each call sets options for one engine, so applying the same options to all three engines
        /// takes three calls.
        /// </summary>
        public bool SetAntivirusEngineOptions(AntivirusEngine engine, AntivirusScanningEngineOptions options) {
            return base.Channel.SetAntivirusEngineOptions(engine, options);
        }
    }
}
