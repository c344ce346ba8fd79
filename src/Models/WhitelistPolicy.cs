using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Contains the Whitelist related properties.
    /// </summary>
    public class WhitelistPolicy
    {
        /// <summary>
        /// Gets or sets the URL which are whitelisted for the given request.
        /// </summary>
        /// <value>The URLs.</value>
        public IEnumerable<string> Sites { get; set; }

        /// <summary>
        /// Gets or sets the users who can view the whitelisted URLs.
        /// </summary>
        /// <value>The users.</value>
        public IEnumerable<PolicyUser> Users { get; set; }
    }
}
