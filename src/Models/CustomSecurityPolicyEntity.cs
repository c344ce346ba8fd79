namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Represents a custom content type entry of a virus scanning policy.
    /// </summary>
    public class CustomSecurityPolicyEntity
    {
        /// <summary>
        /// The content type.
        /// </summary>
        public string ContentType;

        /// <summary>
        /// The description.
        /// </summary>
        public string Description;

        /// <summary>
        /// Value indicating whether the download window is shown.
        /// </summary>
        public bool ShowDownloadWindow;

        /// <summary>
        /// The action taken by the policy.
        /// </summary>
        public PolicyActionType PolicyAction;

        /// <summary>
        /// Gets or sets a value indicating whether the content is scanned.
        /// </summary>
        /// <value><c>true</c> if scanned; otherwise, <c>false</c>.</value>
        public bool IsScanned { get; set; }
    }
}
