/*
 * Translates a backend licensing status into the matching web service licensing status, one member
 * to one member, so the web layer can report licence state. Unlike the engine converters, the
 * method is a plain static method, so callers pass the status as an argument rather than calling
 * it on the value.
 */
using System;
using LicensingModel = LANDETRO.WebMonitor.UI.Services.Licensing;
using WebServiceModel = LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    /// <summary>
    /// Converts between the Web service layer and the web service contract layer.
    /// </summary>
    public static class LicensingServiceConverter
    {
        
        /// <summary>
        /// Converts between web service layer to the backend layer.
        /// </summary>
        /// <param name="status">Licensing status.</param>
        /// <returns>The licensing status.</returns>
        public static WebServiceModel.LicensingStatus ToLicensingStatus(LicensingModel.LicensingStatus status)
        {
            // Seven statuses are paired by name, e.g.
            // LicensingModel.LicensingStatus.ExpiredEvaluation returns
            // WebServiceModel.LicensingStatus.ExpiredEvaluation.
            switch (status)
            {
                case LicensingModel.LicensingStatus.Evaluation:
                    return WebServiceModel.LicensingStatus.Evaluation;

                case LicensingModel.LicensingStatus.Active:
                    return WebServiceModel.LicensingStatus.Active;

                case LicensingModel.LicensingStatus.CheckFailed:
                    return WebServiceModel.LicensingStatus.CheckFailed;

                case LicensingModel.LicensingStatus.MaintenanceExpired:
                    return WebServiceModel.LicensingStatus.MaintenanceExpired;

                case LicensingModel.LicensingStatus.ExpiredEvaluation:
                    return WebServiceModel.LicensingStatus.ExpiredEvaluation;

                case LicensingModel.LicensingStatus.DifferentVersion:
                    return WebServiceModel.LicensingStatus.DifferentVersion;

                case LicensingModel.LicensingStatus.DifferentEdition:
                    return WebServiceModel.LicensingStatus.DifferentEdition;
                
                // Any other backend status throws ArgumentOutOfRangeException, so a status missing
                // here fails the call instead of being reported as some other state.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }   
    }
}
