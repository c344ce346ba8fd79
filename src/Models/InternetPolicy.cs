/*
 * Policy extended with the targets it applies to and two notification options: one for the
 * breacher with a message, and one for administrators with email addresses and a message.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class InternetPolicy : Policy
	{
        public IEnumerable<string> ApplyPolicyTo { get; set; }

        public bool NotifyBreacher { get; set; }

        public string NotifyBreacherMessage { get; set; }

        public bool NotifyAdministrators { get; set; }

        public IEnumerable<string> NotifyAdministratorsEmails { get; set; }

        public string NotifyAdministratorsMessage { get; set; }
	}
}
