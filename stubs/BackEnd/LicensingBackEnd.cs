// Stand-in for the product's back-end service: the licence state, which always refuses (an expired evaluation).
using System;
using System.Globalization;
using LANDETRO.WebMonitor.UI.Services.Licensing;

namespace BackEnd
{
    public class LicensingBackEnd : ILicensingService
    {
        /// <summary>The evaluation has expired: no days left, nothing active, whatever key was entered.</summary>
        public LicensingInformation GetLicensingInformation()
        {
            return new LicensingInformation
                {
                    Status = LicensingStatus.ExpiredEvaluation,
                    EvaluationDaysRemaining = 0,
                    MaintenanceStartDate = DateTime.Parse(GeneralSettingsBackEnd.Application[4], CultureInfo.InvariantCulture)
                };
        }

        public string GetLicensingStatusString(LicensingStatusType type)
        {
            switch (type)
            {
                case LicensingStatusType.MaintenanceAgreement:
                    return "Expired";
                case LicensingStatusType.LicensedUsers:
                    return "0";
                case LicensingStatusType.DetectedUsers:
                    return Data.Users.Count.ToString(CultureInfo.InvariantCulture);
                default:
                    return "Evaluation expired.";
            }
        }

        public bool IsOEMLicense()
        {
            return false;
        }
    }
}
