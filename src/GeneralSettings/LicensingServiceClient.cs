/*
 * Queries licensing over WCF: each method forwards to the ILicensingService channel and returns
 * the reply unchanged, and exceptions from the call reach the caller.
 */
namespace LANDETRO.WebMonitor.UI.Services.Licensing {

    public partial class LicensingServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.Licensing.ILicensingService>, LANDETRO.WebMonitor.UI.Services.Licensing.ILicensingService {

        public LicensingInformation GetLicensingInformation() {
            return base.Channel.GetLicensingInformation();
        }

        public string GetLicensingStatusString(LANDETRO.WebMonitor.UI.Services.Licensing.LicensingStatusType type) {
            return base.Channel.GetLicensingStatusString(type);
        }

        public bool IsOEMLicense() {
            return base.Channel.IsOEMLicense();
        }
    }
}
