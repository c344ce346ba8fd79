/*
 * Says whether administrators and users are notified of a policy violation, with the message text
 * for each and the list of admin notification emails.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class PolicyViolationNotificationData
    {
        public bool NotifyAdministrators { get; set; }
        public bool NotifyUsers { get; set; }
        public string AdminMessage { get; set; }
        public string UserMessage { get; set; }
        public IEnumerable<string> AdminNotificationEmails { get; set; }
    }
}
