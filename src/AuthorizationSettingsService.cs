/*
 * Reads and changes authorization rules and the authentication state through a remote settings
 * client. Rules are converted between the UI model types and the client's types of the same names.
 * Every public method follows one pattern: create a fresh client, Open, make a single call, Close,
 * then convert or return. Any exception triggers Abort and a rethrow, so no client outlives its
 * call. Rules go out through the model-to-client ConvertAuthorizationRuleSettings overload and
 * come back through the opposite one. Each of these uses the matching
 * ConvertAuthorizationRuleEntity overload for its account lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Models;
using AuthorizationSettingsServiceClient = LANDETRO.WebMonitor.UI.Services.AuthorizationSettings.AuthorizationSettingsServiceClient;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class AuthorizationSettingsService
    {
        /// <summary>
        /// A null reply from the service is treated as an empty collection, so callers get an empty
        /// sequence rather than an exception. The order is reversed: rules A, B, C from the service
        /// come back as C, B, A.
        /// </summary>
        public IEnumerable<AuthorizationRuleSettings> GetAuthorizationRulesSettings()
        {
            var authorizationSettingsServiceClient = new AuthorizationSettingsServiceClient();
            try
            {
                authorizationSettingsServiceClient.Open();
                IEnumerable<Services.AuthorizationSettings.AuthorizationRuleSettings> authorizationRuleSettingsCollection =
                    authorizationSettingsServiceClient.GetAuthorizationRulesSettings()
                    ?? Enumerable.Empty<Services.AuthorizationSettings.AuthorizationRuleSettings>();
                authorizationSettingsServiceClient.Close();

                // Select and Reverse are deferred, so conversion runs only when the caller
                // enumerates, which is after Close. An exception raised during conversion
                // therefore reaches the caller without passing through this catch block.
                return (from r in authorizationRuleSettingsCollection select ConvertAuthorizationRuleSettings(r)).Reverse();
            }
            catch (Exception)
            {
                authorizationSettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// The reply is converted inside the try block. A null reply makes
        /// ConvertAuthorizationRuleSettings throw a NullReferenceException, which the catch handles
        /// with Abort and a rethrow.
        /// </summary>
        public AuthorizationRuleSettings GetAuthorizationRule(Guid ruleId)
        {
            var authorizationSettingsServiceClient = new AuthorizationSettingsServiceClient();
            try
            {
                authorizationSettingsServiceClient.Open();
                var authorizationRuleSettings = authorizationSettingsServiceClient.GetAuthorizationRule(ruleId);
                authorizationSettingsServiceClient.Close();

                return ConvertAuthorizationRuleSettings(authorizationRuleSettings);
            }
            catch (Exception)
            {
                authorizationSettingsServiceClient.Abort();
                throw;
            }
        }

        public void AddAuthorizationRule(AuthorizationRuleSettings authorizationRule)
        {
            var authorizationSettingsServiceClient = new AuthorizationSettingsServiceClient();
            try
            {
                // Enabled is overwritten to true after conversion, so a new rule is always sent
                // enabled, whatever the caller set.
                var rule = ConvertAuthorizationRuleSettings(authorizationRule);
                rule.Enabled = true;
                authorizationSettingsServiceClient.Open();
                authorizationSettingsServiceClient.AddAuthorizationRule(rule);
                authorizationSettingsServiceClient.Close();
            }
            catch (Exception e)
            {
                authorizationSettingsServiceClient.Abort();
                throw;
            }
        }

        public void UpdateAuthorizationRule(AuthorizationRuleSettings authorizationRule)
        {
            var authorizationSettingsServiceClient = new AuthorizationSettingsServiceClient();
            try
            {
                // Unlike AddAuthorizationRule, this sends the caller's Enabled value unchanged,
                // along with every other converted field.
                var rule = ConvertAuthorizationRuleSettings(authorizationRule);
                authorizationSettingsServiceClient.Open();
                authorizationSettingsServiceClient.UpdateAuthorizationRule(rule);
                authorizationSettingsServiceClient.Close();
            }
            catch (Exception e)
            {
                authorizationSettingsServiceClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Only the id and the flag are sent; none of the rule's other fields are read or sent from
        /// here.
        /// </summary>
        public void SetAuthorizationRuleState(Guid ruleId, bool flag)
        {
            var authorizationSettingsServiceClient = new AuthorizationSettingsServiceClient();
            try
            {
                authorizationSettingsServiceClient.Open();
                authorizationSettingsServiceClient.SetAuthorizationRuleState(ruleId, flag);
                authorizationSettingsServiceClient.Close();
            }
            catch (Exception)
            {
                authorizationSettingsServiceClient.Abort();
                throw;
            }
        }

        public void RemoveAuthorizationRule(Guid ruleId)
        {
            var authorizationSettingsServiceClient = new AuthorizationSettingsServiceClient();

            try
            {
                authorizationSettingsServiceClient.Open();
                authorizationSettingsServiceClient.RemoveAuthorizationRule(ruleId);
                authorizationSettingsServiceClient.Close();
            }
            catch (Exception)
            {
                authorizationSettingsServiceClient.Abort();
                throw;
            }

        }

        /// <summary>
        /// The value is returned only after Close succeeds. If Close throws, the value is discarded
        /// and the exception is rethrown after Abort.
        /// </summary>
        public bool GetAuthenticationState()
        {
            var client = new AuthorizationSettingsServiceClient();
            try
            {
                client.Open();
                bool authenticationState = client.GetAuthenticationState();
                client.Close();
                return authenticationState;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        public void SetAuthenticationState(bool flag)
        {
            var client = new AuthorizationSettingsServiceClient();
            try
            {
                client.Open();
                client.SetAuthenticationState(flag);
                client.Close();
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Client-to-model direction. A null ApplyTo or ViewDataFor stays null rather than becoming
        /// empty. A non-null list is copied into a new List with each account converted.
        /// AuthorizationAccess is dereferenced unconditionally, so it must be non-null.
        /// </summary>
        private AuthorizationRuleSettings ConvertAuthorizationRuleSettings(Services.AuthorizationSettings.AuthorizationRuleSettings authorizationRule)
        {
            return new AuthorizationRuleSettings()
            {
                Id = authorizationRule.Id,
                Name = authorizationRule.Name,
                Enabled = authorizationRule.Enabled,
                ApplyTo = authorizationRule.ApplyTo != null ? authorizationRule.ApplyTo.Select(at => ConvertAuthorizationRuleEntity(at)).ToList() : null,
                ViewDataFor = authorizationRule.ViewDataFor != null ? authorizationRule.ViewDataFor.Select(vd => ConvertAuthorizationRuleEntity(vd)).ToList() : null,
                AuthorizationAccess = new AuthorizationAccess()
                    {
                        ViewDashboards = authorizationRule.AuthorizationAccess.ViewDashboards,
                        ViewReports = authorizationRule.AuthorizationAccess.ViewReports,
                        EditReports = authorizationRule.AuthorizationAccess.EditReports,
                        ViewSettings = authorizationRule.AuthorizationAccess.ViewSettings,
                        ViewQuarantine = authorizationRule.AuthorizationAccess.ViewQuarantine,
                        ViewRealTimeTraffic = authorizationRule.AuthorizationAccess.ViewRealTimeTraffic
                    }
            };
        }

        /// <summary>
        /// Model-to-client direction, mirroring the overload above field for field with the same
        /// null handling. A round trip through both overloads keeps Id, Name, Enabled, both account
        /// lists and all six access flags.
        /// </summary>
        private Services.AuthorizationSettings.AuthorizationRuleSettings ConvertAuthorizationRuleSettings(AuthorizationRuleSettings authorizationRule)
        {
            return new Services.AuthorizationSettings.AuthorizationRuleSettings()
            {
                Id = authorizationRule.Id,
                Name = authorizationRule.Name,
                Enabled = authorizationRule.Enabled,
                ApplyTo = authorizationRule.ApplyTo != null ? authorizationRule.ApplyTo.Select(at => ConvertAuthorizationRuleEntity(at)).ToList() : null,
                ViewDataFor = authorizationRule.ViewDataFor != null ? authorizationRule.ViewDataFor.Select(vd => ConvertAuthorizationRuleEntity(vd)).ToList() : null,
                AuthorizationAccess = new Services.AuthorizationSettings.AuthorizationAccess()
                                          {
                                              ViewDashboards = authorizationRule.AuthorizationAccess.ViewDashboards,
                                              ViewReports = authorizationRule.AuthorizationAccess.ViewReports,
                                              EditReports = authorizationRule.AuthorizationAccess.EditReports,
                                              ViewSettings = authorizationRule.AuthorizationAccess.ViewSettings,
                                              ViewQuarantine = authorizationRule.AuthorizationAccess.ViewQuarantine,
                                              ViewRealTimeTraffic = authorizationRule.AuthorizationAccess.ViewRealTimeTraffic
                                          }
            };
        }

        /// <summary>
        /// Copies only Name and Sid. The compiler picks this overload or the one below from the
        /// argument's static type.
        /// </summary>
        private WindowsAccount ConvertAuthorizationRuleEntity(Services.AuthorizationSettings.WindowsAccount entity)
        { 
            return new WindowsAccount()
                       {
                           Name = entity.Name,
                           Sid = entity.Sid
                       };
        }

        private Services.AuthorizationSettings.WindowsAccount ConvertAuthorizationRuleEntity(WindowsAccount entity)
        {
            return new Services.AuthorizationSettings.WindowsAccount()
                       {
                           Name = entity.Name,
                           Sid = entity.Sid
                       };
        }
    }
}
