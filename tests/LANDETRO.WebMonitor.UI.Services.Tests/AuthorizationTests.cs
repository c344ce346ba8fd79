/*
 * Drives two services. AuthorizationSettingsService adds, lists, updates, toggles and removes
 * authorization rules and stores a global authentication switch. AuthorizationService turns a
 * login identity into the rights and visible user ids that apply to it. Rules come from the Rule
 * helper, with one ApplyTo account, one ViewDataFor account and dashboards always visible. The
 * login test turns authentication on, checks the merged rights of the rules that apply, and in a
 * finally block turns it off again so that later tests in the shared collection see it off.
 */
using System;
using System.Linq;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// Shares the back end fixture and runs one test after another with the other test classes, so
    /// stored rules and the authentication switch carry over between tests.
    /// </summary>
    [Collection("BackEnd")]
    public class AuthorizationTests
    {
        private readonly AuthorizationSettingsService settings = new AuthorizationSettingsService();

        /// <summary>
        /// ViewDashboards is always true and ViewReports follows the reports argument, so rights
        /// from different rules can be told apart by ViewReports and by extra flags set after the
        /// call.
        /// </summary>
        private static AuthorizationRuleSettings Rule(string name, string applyTo, string viewDataFor, bool reports)
        {
            return new AuthorizationRuleSettings
                {
                    Name = name,
                    ApplyTo = new[] { new WindowsAccount { Name = applyTo } },
                    ViewDataFor = new[] { new WindowsAccount { Name = viewDataFor } },
                    AuthorizationAccess = new AuthorizationAccess { ViewDashboards = true, ViewReports = reports }
                };
        }

        /// <summary>
        /// Clears every stored rule so a test starts from an empty list; AuthenticationStateIsKept
        /// does not call it because it touches no rules.
        /// </summary>
        private void RemoveAll()
        {
            foreach (var rule in settings.GetAuthorizationRulesSettings())
            {
                settings.RemoveAuthorizationRule(rule.Id);
            }
        }

        [Fact]
        public void RulesAreAddedReadUpdatedToggledAndRemoved()
        {
            RemoveAll();
            settings.AddAuthorizationRule(Rule("first", @"CORP\bob", @"CORP\bob", false));
            settings.AddAuthorizationRule(Rule("second", @"CORP\Sales", @"CORP\carol", true));

            var rules = settings.GetAuthorizationRulesSettings().ToList();
            // The rule added later comes first, so the listing is expected newest first; both
            // rules are enabled without any call to SetAuthorizationRuleState.
            Assert.Equal(new[] { "second", "first" }, rules.Select(r => r.Name));
            Assert.All(rules, r => Assert.True(r.Enabled));

            var second = settings.GetAuthorizationRule(rules[0].Id);
            Assert.Equal(@"CORP\carol", second.ViewDataFor.Single().Name);
            Assert.True(second.AuthorizationAccess.ViewReports);

            second.Name = "renamed";
            // Update and state change are separate calls: UpdateAuthorizationRule saves the new
            // name, and only SetAuthorizationRuleState disables the rule.
            settings.UpdateAuthorizationRule(second);
            settings.SetAuthorizationRuleState(second.Id, false);
            var updated = settings.GetAuthorizationRule(second.Id);
            Assert.Equal("renamed", updated.Name);
            Assert.False(updated.Enabled);

            settings.RemoveAuthorizationRule(second.Id);
            Assert.Equal(new[] { "first" }, settings.GetAuthorizationRulesSettings().Select(r => r.Name));
            // Reading a removed Id is expected to surface as a FaultException from the service
            // call, not as null.
            Assert.ThrowsAny<FaultException>(() => settings.GetAuthorizationRule(second.Id));
        }

        [Fact]
        public void AuthenticationStateIsKept()
        {
            settings.SetAuthenticationState(true);
            Assert.True(settings.GetAuthenticationState());
            settings.SetAuthenticationState(false);
            Assert.False(settings.GetAuthenticationState());
        }

        [Fact]
        public void LoginRightsComeFromTheEnabledRulesThatApply()
        {
            RemoveAll();
            // Four rules: one for a group, one for the login's own account with reports, one for
            // an unrelated account with ViewSettings, and one matched only by a different SID that
            // grants ViewQuarantine.
            settings.AddAuthorizationRule(Rule("sales", @"CORP\Sales", @"CORP\carol", false));
            settings.AddAuthorizationRule(Rule("bob", @"CORP\bob", @"CORP\dave", true));
            var other = Rule("other", @"CORP\erin", @"CORP\frank", true);
            other.AuthorizationAccess.ViewSettings = true;
            settings.AddAuthorizationRule(other);
            var frankBySid = Rule("frank", null, @"CORP\frank", false);
            frankBySid.ApplyTo.Single().Sid = "S-1-5-21-1004336348-1177238915-682003330-1106";
            frankBySid.AuthorizationAccess.ViewQuarantine = true;
            settings.AddAuthorizationRule(frankBySid);
            var login = new LoginUserIdentity { Name = @"CORP\bob", Sid = "S-1-5-21-1004336348-1177238915-682003330-1102" };
            var service = new AuthorizationService();

            settings.SetAuthenticationState(true);
            try
            {
                var rule = service.GetAuthorizationData(login);
                Assert.Equal(@"CORP\bob", rule.User.Name);
                Assert.True(rule.AuthorizationAccess.ViewDashboards);
                Assert.True(rule.AuthorizationAccess.ViewReports);
                Assert.False(rule.AuthorizationAccess.ViewSettings);
                // The login gets the group rule and its own rule, and the two are combined.
                // Reports come from its own rule, while settings stay off because the ViewSettings
                // rule applies to someone else. The visible user ids are the union of both rules'
                // ViewDataFor accounts, here 3 and 4.
                Assert.Equal(new long[] { 3, 4 }, rule.ViewDataForUsers.OrderBy(id => id));

                var bobRule = settings.GetAuthorizationRulesSettings().Single(r => r.Name == "bob");
                // Disabling the login's own rule drops its ViewReports and user id 4, leaving only
                // what the group rule grants.
                settings.SetAuthorizationRuleState(bobRule.Id, false);
                rule = service.GetAuthorizationData(login);
                Assert.False(rule.AuthorizationAccess.ViewReports);
                Assert.Equal(new long[] { 3 }, rule.ViewDataForUsers);

                // A login known by its SID alone gets its groups' rules; an unknown SID without a name gets none.
                rule = service.GetAuthorizationData(new LoginUserIdentity { Sid = login.Sid });
                Assert.True(rule.AuthorizationAccess.ViewDashboards);
                // ViewQuarantine stays off because the SID-only rule names a different SID from
                // this login's.
                Assert.False(rule.AuthorizationAccess.ViewQuarantine);
                Assert.Equal(new long[] { 3 }, rule.ViewDataForUsers);
                rule = service.GetAuthorizationData(new LoginUserIdentity { Sid = "S-1-5-21-1-2-3-999" });
                Assert.False(rule.AuthorizationAccess.ViewDashboards || rule.AuthorizationAccess.ViewQuarantine);
                Assert.Empty(rule.ViewDataForUsers);
            }
            finally
            {
                // Runs even when an assertion fails, so the authentication switch never stays on
                // for later tests that share the back end.
                settings.SetAuthenticationState(false);
            }

            var open = service.GetAuthorizationData(login);
            // With authentication off, every login gets full access. ViewDataForUsers is null,
            // which DataFilter treats as no limit on users.
            Assert.True(open.AuthorizationAccess.ViewSettings && open.AuthorizationAccess.EditReports && open.AuthorizationAccess.ViewRealTimeTraffic);
            Assert.Null(open.ViewDataForUsers);
        }
    }
}
