/*
 * Maps engine-related enum values one to one between the web service models and the engine status
 * model. Status types and engine types go from the web service side to the engine model, while the
 * on/off/updating status goes the other way. Each method is an extension method with a single
 * switch that pairs members case by case, so the result never depends on the enums' underlying
 * numbers. Any value without a case raises ArgumentOutOfRangeException instead of being passed
 * through.
 */
using System;
using EngineModel = LANDETRO.WebMonitor.UI.Services.EngineStatus;
using WebServiceModel = LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    /// <summary>
    /// Converts between the Web service layer and the web service contract layer.
    /// </summary>
    public static class EngineStatusServiceConverter
    {
        /// <summary>
        /// Converts to an engine status type.
        /// </summary>
        /// <param name="type">The engine status type.</param>
        /// <returns>An engine status.</returns>
        public static EngineModel.EngineStatusType ToEngineStatusType(this WebServiceModel.EngineStatusType type)
        {
            // Matching is by member, so a web value such as KasperskyLicenceStatus yields the
            // engine model member of the same name even if the two enums number their members
            // differently.
            switch (type)
            {
                case WebServiceModel.EngineStatusType.BitDefenderGeneralStatus:
                    return EngineModel.EngineStatusType.BitDefenderGeneralStatus;

                case WebServiceModel.EngineStatusType.KasperskyGeneralStatus:
                    return EngineModel.EngineStatusType.KasperskyGeneralStatus;

                case WebServiceModel.EngineStatusType.VipreGeneralStatus:
                    return EngineModel.EngineStatusType.VipreGeneralStatus;

                case WebServiceModel.EngineStatusType.BrightCloudStatus:
                    return EngineModel.EngineStatusType.BrightCloudStatus;

                case WebServiceModel.EngineStatusType.BitDefenderLicenceStatus:
                    return EngineModel.EngineStatusType.BitDefenderLicenceStatus;

                case WebServiceModel.EngineStatusType.KasperskyLicenceStatus:
                    return EngineModel.EngineStatusType.KasperskyLicenceStatus;

                case WebServiceModel.EngineStatusType.VipreLicenceStatus:
                    return EngineModel.EngineStatusType.VipreLicenceStatus;

                case WebServiceModel.EngineStatusType.BrightCloudLicenceStatus:
                    return EngineModel.EngineStatusType.BrightCloudLicenceStatus;

                case WebServiceModel.EngineStatusType.AntiPhishingGeneralStatus:
                    return EngineModel.EngineStatusType.AntiPhishingGeneralStatus;

                case WebServiceModel.EngineStatusType.AntiPhishingLicenseStatus:
                    return EngineModel.EngineStatusType.AntiPhishingLicenseStatus;

                // Reached for any value with no case above, including an integer cast to the enum;
                // the exception carries no parameter name or message, so callers see only its
                // type.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts to an engine status.
        /// </summary>
        /// <param name="status">An engine status.</param>
        /// <returns>The web engine status.</returns>
        public static WebServiceModel.EngineStatus ToEngineStatus(this EngineModel.EngineStatus status)
        {
            // Runs in the opposite direction to the other two methods: the engine model status is
            // the input and the web service status is the result, e.g.
            // EngineModel.EngineStatus.Updating becomes WebServiceModel.EngineStatus.Updating.
            switch (status)
            {
                case EngineModel.EngineStatus.Off:
                    return WebServiceModel.EngineStatus.Off;

                case EngineModel.EngineStatus.On:
                    return WebServiceModel.EngineStatus.On;

                case EngineModel.EngineStatus.Updating:
                    return WebServiceModel.EngineStatus.Updating;

                // Any status other than Off, On or Updating throws rather than defaulting to Off.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts from the web service engine type to the engine model engine type.
        /// </summary>
        /// <param name="type">The web service engine type</param>
        /// <returns>The engine model engine type.</returns>
        public static EngineModel.EngineType ToEngineType(this WebServiceModel.EngineType type)
        {
            // Covers eight engine types; ThreatTrack, InstantMessaging and StreamingMedia have
            // cases here though ToEngineStatusType has no status members for them.
            switch(type)
            {
                case WebServiceModel.EngineType.BitDefender:
                    return EngineModel.EngineType.BitDefender;

                case WebServiceModel.EngineType.Kaspersky:
                    return EngineModel.EngineType.Kaspersky;

                case WebServiceModel.EngineType.Vipre:
                    return EngineModel.EngineType.Vipre;

                case WebServiceModel.EngineType.BrightCloud:
                    return EngineModel.EngineType.BrightCloud;

                case WebServiceModel.EngineType.AntiPhishing:
                    return EngineModel.EngineType.AntiPhishing;

                case WebServiceModel.EngineType.ThreatTrack:
                    return EngineModel.EngineType.ThreatTrack;

                case WebServiceModel.EngineType.InstantMessaging:
                    return EngineModel.EngineType.InstantMessaging;

                case WebServiceModel.EngineType.StreamingMedia:
                    return EngineModel.EngineType.StreamingMedia;

                // A web engine type outside these eight cases throws ArgumentOutOfRangeException,
                // and nothing is returned for it.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
