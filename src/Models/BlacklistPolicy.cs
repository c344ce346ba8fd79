/*
 * Blacklist rule with a numeric id and enabled flag, holding sites and users plus a separate
 * exclusion list for each; overlaps are not reconciled here.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class BlacklistPolicy
    {
        public long Id { get; set; }

        public bool Enabled { get; set; }

        public IEnumerable<string> Sites { get; set; }

        public IEnumerable<string> ExcludedSites { get; set; }

        public IEnumerable<PolicyUser> Users { get; set; }

        public IEnumerable<PolicyUser> ExcludedUsers { get; set; }
    }
}
