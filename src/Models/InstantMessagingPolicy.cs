/*
 * Describes one instant-messaging policy: its identity and default flag, the users it covers, how
 * violations are reported, and one allow flag for each chat client or social app family.
 */
using System;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class InstantMessagingPolicy
    {
        public string Description { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// A Guid, while other models here use int or long ids.
        /// </summary>
        public Guid Id { get; set; }
        public bool IsDefault { get; set; }
        public string Name { get; set; }
        public PolicyViolationNotificationData PolicyViolationNotification { get; set; }
        public IEnumerable<PolicyUser> Users { get; set; }

        /// <summary>
        /// Each Allow flag stays false until it is set.
        /// </summary>
        public bool AllowMsnClient { get; set; }
        public bool AllowGoogleTalk { get; set; }
        public bool AllowYahooMessenger { get; set; }
        public bool AllowOnlinePortals { get; set; }
        public bool AllowFacebookChat { get; set; }
        public bool AllowFacebookApps { get; set; }
        public bool AllowGooglePlusApps { get; set; }
        public bool AllowTwitterApps { get; set; }
        public bool AllowOtherSocialApps { get; set; }
    }
}
