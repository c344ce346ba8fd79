/*
 * SMTP server, port and sender address, together with a list of administrative email addresses.
 */
using System.ServiceModel;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class NotificationsSettings
    {

        public string FromEmailAddress { get; set; }
        public string SMTPServer { get; set; }
        public int SMTPPort { get; set; }
        public IEnumerable<string> AdministrativeEmails { get; set; }
    }
}
