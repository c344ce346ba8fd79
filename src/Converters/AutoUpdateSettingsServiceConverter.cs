/*
 * Translates the UI's engine type enum into the two enums used by the remote clients. One names
 * the engine for auto-update calls, and the other names which status entry to query. Both methods
 * cover the same eight engines, matched by name rather than by numeric value. Anything else, such
 * as an integer cast to the enum, throws ArgumentOutOfRangeException.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings;
using EngineStatusType = LANDETRO.WebMonitor.UI.Services.EngineStatus.EngineStatusType;
using EngineTypeModel = LANDETRO.WebMonitor.UI.Services.Models.EngineType;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    public static class AutoUpdateSettingsServiceConverter
    {
        /// <summary>
        /// Names match one to one, so Kaspersky maps to Kaspersky. An engine added to the model
        /// enum needs a new case here, or converting it will throw.
        /// </summary>
        public static EngineType ToEngineType(EngineTypeModel type)
        {
            switch (type)
            {
                case EngineTypeModel.BitDefender:
                    return EngineType.BitDefender;
                case EngineTypeModel.Kaspersky:
                    return EngineType.Kaspersky;
                case EngineTypeModel.Vipre:
                    return EngineType.Vipre;
                case EngineTypeModel.BrightCloud:
                    return EngineType.BrightCloud;
                case EngineTypeModel.AntiPhishing:
                    return EngineType.AntiPhishing;
                case EngineTypeModel.ThreatTrack:
                    return EngineType.ThreatTrack;
                case EngineTypeModel.InstantMessaging:
                    return EngineType.InstantMessaging;
                case EngineTypeModel.StreamingMedia:
                    return EngineType.StreamingMedia;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Each engine has two status entries, and licenseStatus picks between them. For example,
        /// (Kaspersky, true) gives KasperskyLicenceStatus and (Kaspersky) gives
        /// KasperskyGeneralStatus. The target names are not uniform: both Licence and License
        /// spellings occur, and BrightCloud's general entry is BrightCloudStatus. So each case has
        /// to be spelled out rather than derived.
        /// </summary>
        public static EngineStatusType ToEngineStatusType(EngineTypeModel type, bool licenseStatus = false)
        {
            switch (type)
            {
                case EngineTypeModel.BitDefender:
                    return licenseStatus ? EngineStatusType.BitDefenderLicenceStatus : EngineStatusType.BitDefenderGeneralStatus;
                case EngineTypeModel.Kaspersky:
                    return licenseStatus ? EngineStatusType.KasperskyLicenceStatus : EngineStatusType.KasperskyGeneralStatus;
                case EngineTypeModel.Vipre:
                    return licenseStatus ? EngineStatusType.VipreLicenceStatus : EngineStatusType.VipreGeneralStatus;
                case EngineTypeModel.BrightCloud:
                    return licenseStatus ? EngineStatusType.BrightCloudLicenceStatus : EngineStatusType.BrightCloudStatus;
                case EngineTypeModel.AntiPhishing:
                    return licenseStatus ? EngineStatusType.AntiPhishingLicenseStatus : EngineStatusType.AntiPhishingGeneralStatus;
                case EngineTypeModel.ThreatTrack:
                    return licenseStatus ? EngineStatusType.ThreatTrackLicenseStatus : EngineStatusType.ThreatTrackGeneralStatus;
                case EngineTypeModel.InstantMessaging:
                    return licenseStatus ? EngineStatusType.InstantMessagingLicenseStatus : EngineStatusType.InstantMessagingGeneralStatus;
                case EngineTypeModel.StreamingMedia:
                    return licenseStatus ? EngineStatusType.StreamingMediaLicenseStatus : EngineStatusType.StreamingMediaGeneralStatus;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
