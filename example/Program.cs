/*
 * Main stores one authorization rule that names a group account, one account whose data it covers
 * and two access flags, then turns authentication on. It then asks for the rule that applies to a
 * different login and prints that rule's access flags and user ids, and ends by printing the
 * licence status.
 */
using System;
using LANDETRO.WebMonitor.UI.Services;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace Example
{
    /// <summary>
    /// Calls a few of the library's services against a running back end (or its stand-in) and prints
    /// what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var settings = new AuthorizationSettingsService();
            settings.AddAuthorizationRule(new AuthorizationRuleSettings
                {
                    Name = "Sales managers",
                    ApplyTo = new[] { new WindowsAccount { Name = @"CORP\Sales" } },
                    ViewDataFor = new[] { new WindowsAccount { Name = @"CORP\bob" } },
                    AuthorizationAccess = new AuthorizationAccess { ViewDashboards = true, ViewReports = true }
                });
            // Sent after the rule is stored and before the lookup, so both writes go out before
            // the lookup below.
            settings.SetAuthenticationState(true);

            // The print below reads User, AuthorizationAccess and ViewDataForUsers directly, so
            // each of them must be set in the reply.
            var rule = new AuthorizationService().GetAuthorizationData(new LoginUserIdentity { Name = @"CORP\alice" });
            Console.WriteLine("{0}: dashboards {1}, reports {2}, settings {3}, sees users {4}",
                              rule.User.Name,
                              rule.AuthorizationAccess.ViewDashboards,
                              rule.AuthorizationAccess.ViewReports,
                              rule.AuthorizationAccess.ViewSettings,
                              string.Join(", ", rule.ViewDataForUsers));

            var licence = new LicensingService().GetLicenseInformation();
            Console.WriteLine("Licence: {0} ({1}), valid {2}", licence.Status, licence.LicenseStatus, licence.IsValid);
        }
    }
}
