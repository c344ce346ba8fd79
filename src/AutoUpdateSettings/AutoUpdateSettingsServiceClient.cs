/*
 * A WCF client with a get/set pair for per-engine update settings. Both calls are keyed by
 * EngineType and forwarded to the channel unchanged.
 */
namespace LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings {

    public partial class AutoUpdateSettingsServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.IAutoUpdateSettingsService>, LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.IAutoUpdateSettingsService {

        public LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineAutoUpdateSettings GetAutoUpdateSettings(LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineType engineType) {
            return base.Channel.GetAutoUpdateSettings(engineType);
        }

        /// <summary>
        /// The bool result is the service's reply. The settings object is sent whole, so fields
        /// left unset go out as false or 0.
        /// </summary>
        public bool SetAutoUpdateSettings(LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineType engineType, LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineAutoUpdateSettings settings) {
            return base.Channel.SetAutoUpdateSettings(engineType, settings);
        }
    }
}
