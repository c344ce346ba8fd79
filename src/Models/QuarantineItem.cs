/*
 * One quarantine entry with its URL, file name, IP, user, policy type, reason, insertion date and
 * expiry date.
 */
using System.ServiceModel;
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class QuarantineItem
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public string FileName { get; set; }
        public string IP { get; set; }
        public string UserName { get; set; }
        public PolicyType PolicyType { get; set; }
        public string Reason { get; set; }
        public DateTime InsertionDate { get; set; }
        /// <summary>
        /// No ordering between InsertionDate and ExpiryDate is enforced here.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
    }

}
