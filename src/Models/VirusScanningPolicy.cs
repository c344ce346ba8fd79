using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Contains VirusScanning related properties.
    /// </summary>
    public class VirusScanningPolicy : InternetPolicy
    {
        /// <summary>
        /// The list containing pre-defined policies.
        /// </summary>
        public IEnumerable<FileType> EntityPolicyList;

        /// <summary>
        /// The list containing custom policies.
        /// </summary>
        public IEnumerable<CustomSecurityPolicyEntity> CustomEntityPolicyList;

        /// <summary>
        /// Value indicating whether to use BitDefender scanner for virus scanning.
        /// </summary>
        public bool UseBitDefender;

        /// <summary>
        /// Value indicating whether to use Kaspersky scanner for virus scanning.
        /// </summary>
        public bool UseKaspersky;

        /// <summary>
        /// Value indicating whether to use Vipre scanner for virus scanning.
        /// </summary>
        public bool UseVipre;
    }
}
