// Stand-in for the product's back-end service: each user's usage counter under a web-browsing policy, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.WebBrowsing;

namespace BackEnd
{
    public class WebBrowsingBackEnd : IWebBrowsingService
    {
        private class Counter
        {
            public string Policy;
            public string User;
            public long Used;
        }

        /// <summary>The counters, from data/webbrowsing.csv: policy name, user, amount used.</summary>
        private readonly List<Counter> counters = Data.Rows("webbrowsing.csv")
            .Select(r => new Counter { Policy = r[0], User = r[1], Used = long.Parse(r[2]) }).ToList();

        /// <summary>One entry per counter of the policy that has usage: the user's, or every user's for an empty name.</summary>
        public List<WebBrowsingTresholdData> GetWebBrowsingData(string policyName, string username)
        {
            lock (counters)
            {
                return Named(policyName, username).Where(c => c.Used > 0).Select(c => new WebBrowsingTresholdData()).ToList();
            }
        }

        public void ResetWebBrowsingData(string policyName, string username)
        {
            lock (counters)
            {
                foreach (var counter in Named(policyName, username))
                {
                    counter.Used = 0;
                }
            }
        }

        private IEnumerable<Counter> Named(string policyName, string username)
        {
            return counters.Where(c => string.Equals(c.Policy, policyName, StringComparison.OrdinalIgnoreCase)
                                       && (string.IsNullOrEmpty(username) || string.Equals(c.User, username, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
