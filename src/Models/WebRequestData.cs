using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// A single logged web request with its traffic counts, the user, IP and policy it matched, and
    /// the action taken.
    /// </summary>
    public class WebRequestData
    {
        /// <summary>
        /// Gets or sets the URL of the Web request.
        /// </summary>
        /// <value>The request URL.</value>
        public string URL { get; set; }

        /// <summary>
        /// Gets or sets the number of bytes downloaded from server as a result of the Web request.
        /// </summary>
        /// <value>The number of bytes downloaded from server.</value>
        public long BytesDownloaded { get; set; }

        /// <summary>
        /// Gets or sets the number of bytes uploaded to server as a result of the Web request.
        /// </summary>
        /// <value>The number of bytes uploaded to server.</value>
        public long BytesUploaded { get; set; }

        /// <summary>
        /// Gets or sets the timestamp for the event.
        /// </summary>
        /// <value>The timestamp.</value>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the user entity information
        /// </summary>
        /// <value>The user information.</value>
        public EntityInfo User { get; set; }

        /// <summary>
        /// Gets or sets the IP address entity information
        /// </summary>
        /// <value>The IP address information.</value>
        public EntityInfo Ip { get; set; }

        /// <summary>
        /// Gets or sets the type of action hit for the web request.
        /// </summary>
        /// <value>The type of action hit for the web request.</value>
        public ActionType Action { get; set; }

        /// <summary>
        /// Gets or sets the policy entity used to match the web request.
        /// </summary>
        /// <value>The policy entity used to match the web request.</value>
        public EntityInfo Policy { get; set; }

        /// <summary>
        /// Gets or sets the reputation index.
        /// </summary>
        /// <value>The reputation index.</value>
        public int ReputationIndex { get; set; }

        /// <summary>
        /// The kind of policy that handled this request.
        /// </summary>
        public PolicyType Type { get; set; }

        /// <summary>
        /// The basic policy category of the request, kept alongside Type.
        /// </summary>
        public BasicPolicyType BasicPolicyType { get; set; }
    }
}
