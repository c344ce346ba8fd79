using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Contains the WebFiltering related properties.
    /// </summary>
    public class WebFilteringPolicy : AdvancedInternetPolicy
    {
        /// <summary>
        /// Gets or sets a value indicating whether the categories will be filtered based on reputation.
        /// </summary>
        /// <value><c>true</c> if the categories will be filtered based on reputation; otherwise, <c>false</c>.</value>
        public bool FilterOnReputation { get; set; }

        /// <summary>
        /// Gets or sets the filter reputation index.
        /// </summary>
        /// <value>The filter reputation index.</value>
        public int FilterOnReputationIndex { get; set; }

        /// <summary>
        /// Gets or sets the categories for this policy.
        /// </summary>
        /// <value>The categories.</value>
        public IList<CategorySubType> CategorySubTypes { get; set; }

        /// <summary>
        /// Gets or sets the override rules.
        /// </summary>
        /// <value>The rules.</value>
        public IList<WebFilteringPolicyRule> OverrideRules { get; set; }
    }
}
