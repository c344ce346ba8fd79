// Stand-in for the product's back-end service: a login's console rights, computed from the stored rules.
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Authorization;
using Settings = LANDETRO.WebMonitor.UI.Services.AuthorizationSettings;

namespace BackEnd
{
    public class AuthorizationBackEnd : IAuthorizationService
    {
        public AuthorizationRule GetAuthorizationRule(LoginUserIdentity user)
        {
            var account = new WindowsAccount { Name = user.Name, Sid = user.Sid };
            if (!AuthorizationSettingsBackEnd.AuthenticationEnabled)
            {
                return new AuthorizationRule
                    {
                        User = account,
                        AuthorizationAccess = new AuthorizationAccess
                            {
                                ViewDashboards = true,
                                ViewReports = true,
                                EditReports = true,
                                ViewSettings = true,
                                ViewQuarantine = true,
                                ViewRealTimeTraffic = true
                            },
                        ViewDataForUsers = null
                    };
            }

            var directoryUser = Data.Users.FirstOrDefault(u => !string.IsNullOrEmpty(user.Sid) && string.Equals(u.Sid, user.Sid, StringComparison.OrdinalIgnoreCase))
                                ?? Data.FindUser(user.Name);
            var groups = directoryUser != null ? directoryUser.Groups : new List<string>();
            List<Settings.AuthorizationRuleSettings> rules;
            lock (AuthorizationSettingsBackEnd.Rules)
            {
                rules = AuthorizationSettingsBackEnd.Rules
                    .Where(r => r.Enabled && r.ApplyTo != null && r.ApplyTo.Any(a => Matches(a, user, groups)))
                    .ToList();
            }
            var access = rules.Select(r => r.AuthorizationAccess).Where(a => a != null).ToList();
            return new AuthorizationRule
                {
                    User = account,
                    AuthorizationAccess = new AuthorizationAccess
                        {
                            ViewDashboards = access.Any(a => a.ViewDashboards),
                            ViewReports = access.Any(a => a.ViewReports),
                            EditReports = access.Any(a => a.EditReports),
                            ViewSettings = access.Any(a => a.ViewSettings),
                            ViewQuarantine = access.Any(a => a.ViewQuarantine),
                            ViewRealTimeTraffic = access.Any(a => a.ViewRealTimeTraffic)
                        },
                    ViewDataForUsers = rules.Where(r => r.ViewDataFor != null)
                                            .SelectMany(r => r.ViewDataFor)
                                            .Select(a => Data.Users.FirstOrDefault(u => SameAccount(a, u.Name, u.Sid)))
                                            .Where(u => u != null)
                                            .Select(u => u.Id)
                                            .Distinct()
                                            .ToList()
                };
        }

        private static bool Matches(Settings.WindowsAccount account, LoginUserIdentity user, List<string> groups)
        {
            return SameAccount(account, user.Name, user.Sid)
                   || groups.Any(g => string.Equals(g, account.Name, StringComparison.OrdinalIgnoreCase));
        }

        private static bool SameAccount(Settings.WindowsAccount account, string name, string sid)
        {
            return (!string.IsNullOrEmpty(account.Sid) && string.Equals(account.Sid, sid, StringComparison.OrdinalIgnoreCase))
                   || (!string.IsNullOrEmpty(name) && string.Equals(account.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
