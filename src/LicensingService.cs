/*
 * Reads and sets licensing data through the licensing and general settings services, combining
 * their replies into one LicenseInformation for the UI. Each method creates its own clients and
 * closes them after its calls. On any exception it aborts every client it created and rethrows.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.GeneralSettings;
using LANDETRO.WebMonitor.UI.Services.Licensing;
using LANDETRO.WebMonitor.UI.Services.Models;
using System.ServiceModel;
using LicensingStatus = LANDETRO.WebMonitor.UI.Services.Licensing.LicensingStatus;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class LicensingService
    {
        /// <summary>
        /// The key is sent through the general settings service, not the licensing client, and the
        /// service's bool reply is returned.
        /// </summary>
        public bool SetLicenseKey(string licenseKey)
        {
            var serviceClient = new GeneralSettingsServiceClient();
            try
            {
                bool result = false;
                serviceClient.Open();
                result = serviceClient.SetLicenseKey(licenseKey);
                serviceClient.Close();
                return result;
            }
            catch (Exception)
            {
                serviceClient.Abort();
                throw;
            }
        }
        
        /// <summary>
        /// Uses the two clients one after the other: first licensing data and four status strings,
        /// then application info. The licensing client is closed before the second client opens.
        /// </summary>
        public LicenseInformation GetLicenseInformation()     
        {
            LicensingServiceClient licensingClient = new LicensingServiceClient();
            var generalSettingsClient = new GeneralSettingsServiceClient();
            try
            {   
                licensingClient.Open();
                LicensingInformation licensingInfo = licensingClient.GetLicensingInformation();
                // Each status string is trimmed of surrounding whitespace. A null reply would
                // throw a NullReferenceException here and reach the catch, which aborts both
                // clients.
                var users = licensingClient.GetLicensingStatusString(LicensingStatusType.LicensedUsers).Trim();
                var detectedUsers = licensingClient.GetLicensingStatusString(LicensingStatusType.DetectedUsers).Trim();
                var subscription = licensingClient.GetLicensingStatusString(LicensingStatusType.MaintenanceAgreement).Trim();
                var licenseStatus = licensingClient.GetLicensingStatusString(LicensingStatusType.LicenseStatus).Trim();                
                licensingClient.Close();

                generalSettingsClient.Open();
                ApplicationInfo appInfo = generalSettingsClient.GetApplicationInfo();
                generalSettingsClient.Close();

                // IsValid is true only for Active or Evaluation status and false for every other
                // status. IsGracePeriod is reported separately, not folded into IsValid.
                var result = new LicenseInformation
                    {
                        IsValid = (licensingInfo.Status == LicensingStatus.Active || licensingInfo.Status == LicensingStatus.Evaluation),
                        BuildVersion = appInfo.BuildNumber,
                        LicenseKey = appInfo.LicenseKey,                        
                        ProductVersion = ("LANDETRO WebMonitor " + appInfo.ProductVersion),
                        TotalUserLicenses = users,
                        Subscription = subscription,
                        EvaluationDaysRemaining = licensingInfo.EvaluationDaysRemaining,
                        UsedUserLicenses = detectedUsers,
                        IsGracePeriod = licensingInfo.IsGracePeriod,
                        IsNFRKey = licensingInfo.IsNFRKey,
                        Status = LicensingServiceConverter.ToLicensingStatus(licensingInfo.Status),
                        IsWebFilteringActive = licensingInfo.IsWebFilteringActive,
                        IsWebSecurityActive = licensingInfo.IsWebSecurityActive,
                        EnginesDownloadRequired = licensingInfo.EnginesDownloadRequired,
                        LicenseStatus = licenseStatus,
                        IsStandaloneVersion = (appInfo.VersionType == WebMonVersionType.Standalone),
                        SubscriptionStart = licensingInfo.MaintenanceStartDate
                    };
                return result;
            }
            catch (Exception)
            {                
                // Both clients are aborted, including one that was never opened or was already
                // closed, since the failure may come from either stage.
                licensingClient.Abort();
                generalSettingsClient.Abort();
                throw;
            }
        }
        
        /// <summary>
        /// Returns the licensing service's OEM flag as received.
        /// </summary>
        public bool GetIsOemLicense()
        {
            LicensingServiceClient licensingClient = new LicensingServiceClient();
            try
            {
                licensingClient.Open();
                var result = licensingClient.IsOEMLicense();
                licensingClient.Close();
                return result;
            }
            catch (Exception)
            {
                licensingClient.Abort();
                throw;
            }
        }
    }
}
