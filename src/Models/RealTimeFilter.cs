namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Criteria for narrowing the live connection view. Every field starts empty instead of null,
    /// so callers can compare or concatenate them without null checks.
    /// </summary>
    public class RealTimeFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RealTimeFilter"/> class.
        /// </summary>
        public RealTimeFilter()
        {
            // An empty string here stands for no category selected.
            this.Category = string.Empty;
            this.Domain = string.Empty;
            this.Site = string.Empty;
            this.User = string.Empty;
        }

        /// <summary>
        /// Gets or sets the selected category.
        /// </summary>
        /// <value>The category.</value>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the selected domain.
        /// </summary>
        /// <value>The domain.</value>
        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets the selected site.
        /// </summary>
        /// <value>The site.</value>
        public string Site { get; set; }

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        /// <value>The user.</value>
        public string User { get; set; }
    }
}
