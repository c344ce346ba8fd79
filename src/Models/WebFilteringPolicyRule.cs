using System;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Represents an override rule for a <see cref="WebFilteringPolicy"/> object.
    /// </summary>
    public class WebFilteringPolicyRule
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The id.</value>
        public Guid? ID { get; set; }

        /// <summary>
        /// Gets or sets the category type action.
        /// </summary>
        /// <value>The category type action.</value>
        public CategoryTypeAction CategoryTypeAction { get; set; }

        /// <summary>
        /// Gets or sets the rule.
        /// </summary>
        /// <value>The category sub type rule.</value>
        public IEnumerable<string> Rule { get; set; }
    }
}
