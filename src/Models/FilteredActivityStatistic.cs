/*
 * Holds one filtered-activity row: breach, policy and user counts, each with a percentage; the
 * action and policy type; counts for blocked, limited, warned and warned-and-continued; security,
 * filter and download counts; and the time, user, IP, reputation index and policy name.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class FilteredActivityStatistic
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int Breached { get; set; }
        public double BreachedPercentage { get; set; }
        public int Policies { get; set; }
        public double PoliciesPercentage { get; set; }
        public int Users { get; set; }
        public double UsersPercentage { get; set; }
        public ActionType Action { get; set; }
        public PolicyType Type { get; set; }
        public int Blocked { get; set; }
        public int Limited { get; set; }
        public int Warned { get; set; }
        public int WarnedAndContinued { get; set; }
        public int Security { get; set; }
        public int Filter { get; set; }
        public int Download { get; set; }
        public DateTime Time { get; set; }
        public string User { get; set; }
        public string Ip { get; set; }
        public int ReputationIndex { get; set; }
        public string PolicyName { get; set; }
        /// <summary>
        /// Type and PolicyType are separate properties of the same enum type, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public PolicyType PolicyType { get; set; }
    }
}
