using System;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Contains the WebBrowsing related properties.
    /// </summary>
    public class WebBrowsingPolicy
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="WebBrowsingPolicy"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [limit by bandwidth].
        /// </summary>
        /// <value><c>true</c> if [limit by bandwidth]; otherwise, <c>false</c>.</value>
        public bool LimitByBandwidth { get; set; }

        /// <summary>
        /// Gets or sets the limit size.
        /// </summary>
        /// <value>The size of the limit.</value>
        public long LimitSize { get; set; }

        /// <summary>
        /// Gets or sets the limit unit.
        /// </summary>
        /// <value>The limit unit.</value>
        public int LimitUnit { get; set; }

        /// <summary>
        /// Gets or sets the limit period.
        /// </summary>
        /// <value>The limit period.</value>
        public TimeScale LimitPeriod { get; set; }

        /// <summary>
        /// Gets or sets the limited categories.
        /// </summary>
        /// <value>The limited categories.</value>
        public IEnumerable<CategorySubType> LimitedCategories { get; set; }

        /// <summary>
        /// Gets or sets the limited sites.
        /// </summary>
        /// <value>The limited sites.</value>
        public IEnumerable<string> LimitedSites { get; set; }

        /// <summary>
        /// Gets or sets the excluded sites.
        /// </summary>
        /// <value>The excluded sites.</value>
        public IEnumerable<string> ExcludedSites { get; set; }

        /// <summary>
        /// Gets or sets the policy violation notification.
        /// </summary>
        /// <value>The policy violation notification.</value>
        public PolicyViolationNotificationData PolicyViolationNotification { get; set; }

        /// <summary>
        /// Gets or sets the users.
        /// </summary>
        /// <value>The users.</value>
        public IEnumerable<PolicyUser> Users { get; set; }
    }
}
