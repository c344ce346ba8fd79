/*
 * Builds a per-engine view of update settings and status, and saves the update settings back.
 * Reading uses two remote clients in sequence. The auto-update client supplies Enabled,
 * CheckInterval and NotifySuccessfullUpdates, and the engine-status client supplies general,
 * licence and update status. All six values are merged into one EngineData. Writing uses only the
 * auto-update client and returns its boolean reply.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.EngineStatus;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class AutoUpdateSettingsService
    {

        public EngineData GetAutoUpdateSettings(Models.EngineType engineType)
        {
            // Both clients are created before the try block, so the catch can abort both whichever
            // call failed.
            var autoUpdateSettingsServiceClient = new AutoUpdateSettingsServiceClient();
            var engineStatusServiceClient = new EngineStatusServiceClient();
            try
            {
                autoUpdateSettingsServiceClient.Open();
                var engineAutoUpdateSettings = autoUpdateSettingsServiceClient.GetAutoUpdateSettings(AutoUpdateSettingsServiceConverter.ToEngineType(engineType));
                autoUpdateSettingsServiceClient.Close();

                engineStatusServiceClient.Open();
                // The same engine is queried twice. ToEngineStatusType with its default false
                // picks the general status entry, and with true the licence entry. For example,
                // Vipre gives VipreGeneralStatus and then VipreLicenceStatus.
                var generalStatus = engineStatusServiceClient.GetEngineStatusString(AutoUpdateSettingsServiceConverter.ToEngineStatusType(engineType));
                var licenseStatus = engineStatusServiceClient.GetEngineStatusString(AutoUpdateSettingsServiceConverter.ToEngineStatusType(engineType, true));
                // Update status is keyed by EngineStatusServiceConverter.ToEngineType, not by a
                // status entry from ToEngineStatusType.
                var updateStatus = engineStatusServiceClient.GetEngineUpdateStatus(EngineStatusServiceConverter.ToEngineType(engineType));
                engineStatusServiceClient.Close();

                return new EngineData()
                           {
                               EngineType = engineType,
                               Enabled = engineAutoUpdateSettings.Enabled,
                               CheckInterval = engineAutoUpdateSettings.CheckInterval,
                               NotifySuccessfullUpdates = engineAutoUpdateSettings.NotifySuccessfullUpdates,
                               GeneralStatus = generalStatus,
                               LicenseStatus = licenseStatus,
                               UpdateStatus = updateStatus
                           };
            }
            catch (Exception)
            {
                autoUpdateSettingsServiceClient.Abort();
                engineStatusServiceClient.Abort();
                throw;
            }
        }

        public bool SetAutoUpdateSettings(EngineData engineData)
        {
            var autoUpdateSettingsServiceClient = new AutoUpdateSettingsServiceClient();
            try
            {
                autoUpdateSettingsServiceClient.Open();
                // Only the three settings fields are sent; the status fields and the rest of
                // engineData are ignored on write.
                var isUpdated = autoUpdateSettingsServiceClient.SetAutoUpdateSettings(AutoUpdateSettingsServiceConverter.ToEngineType(engineData.EngineType), new EngineAutoUpdateSettings()
                {
                    CheckInterval = engineData.CheckInterval,
                    Enabled = engineData.Enabled,
                    NotifySuccessfullUpdates = engineData.NotifySuccessfullUpdates
                });
                autoUpdateSettingsServiceClient.Close();

                return isUpdated;
            }
            catch (Exception)
            {
                autoUpdateSettingsServiceClient.Abort();
                throw;
            }
        }
    }
}
