using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Contains the TemporaryWhitelist related properties.
    /// </summary>
    public class TemporaryWhitelistPolicy
    {
        /// <summary>
        /// Gets or sets the entries.
        /// </summary>
        /// <value>The entries.</value>
        public IEnumerable<TemporaryWhitelistPolicyEntry> Entries { get; set; }
    }
}
