/*
 * Describes one security policy: its id, name and active flag, the action to take, the
 * progress-window flag, three engine flags, user, group and IP counts, the included and excluded
 * PolicyUser lists, and the file types to scan.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class SecurityPolicy
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public SecurityPolicyAction SecurityPolicyAction { get; set; }
        public bool ShowProgressWindow { get; set; }
        public bool UseBitDefender { get; set; }
        public bool UseVipre { get; set; }
        public bool UseKaspersky { get; set; }
        /// <summary>
        /// These counts are stored apart from the included and excluded lists, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public int UsersCount { get; set; }
        public int GroupsCount { get; set; }
        public int IPsCount { get; set; }
        public IEnumerable<PolicyUser> IncludedUsers { get; set; }
        public IEnumerable<PolicyUser> ExcludedUsers { get; set; }
        public IEnumerable<string> ScanFileTypes { get; set; }
    }
}
