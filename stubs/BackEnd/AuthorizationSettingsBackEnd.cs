// Stand-in for the product's back-end service: the console's authorization rules, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.AuthorizationSettings;

namespace BackEnd
{
    public class AuthorizationSettingsBackEnd : IAuthorizationSettingsService
    {
        /// <summary>The rules in their order; the authorization stand-in reads them too.</summary>
        internal static readonly List<AuthorizationRuleSettings> Rules = new List<AuthorizationRuleSettings>();

        internal static bool AuthenticationEnabled;

        public List<AuthorizationRuleSettings> GetAuthorizationRulesSettings()
        {
            lock (Rules)
            {
                return Rules.ToList();
            }
        }

        public AuthorizationRuleSettings GetAuthorizationRule(Guid id)
        {
            lock (Rules)
            {
                return Rules[IndexOf(id)];
            }
        }

        public void AddAuthorizationRule(AuthorizationRuleSettings authorizationRule)
        {
            if (authorizationRule.Id == Guid.Empty)
            {
                authorizationRule.Id = Guid.NewGuid();
            }
            lock (Rules)
            {
                Rules.Add(authorizationRule);
            }
        }

        public void UpdateAuthorizationRule(AuthorizationRuleSettings authorizationRule)
        {
            lock (Rules)
            {
                Rules[IndexOf(authorizationRule.Id)] = authorizationRule;
            }
        }

        public void RemoveAuthorizationRule(Guid id)
        {
            lock (Rules)
            {
                Rules.RemoveAt(IndexOf(id));
            }
        }

        public void SetAuthorizationRuleState(Guid id, bool flag)
        {
            lock (Rules)
            {
                Rules[IndexOf(id)].Enabled = flag;
            }
        }

        public bool GetAuthenticationState()
        {
            return AuthenticationEnabled;
        }

        public void SetAuthenticationState(bool flag)
        {
            AuthenticationEnabled = flag;
        }

        private static int IndexOf(Guid id)
        {
            var index = Rules.FindIndex(r => r.Id == id);
            if (index < 0)
            {
                throw new FaultException("Unknown authorization rule " + id);
            }
            return index;
        }
    }
}
