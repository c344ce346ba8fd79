/*
 * Fetches the authorization rule for a signed-in user from a remote authorization client and
 * copies it into the UI's own model types. The caller's identity is rebuilt as the client's own
 * LoginUserIdentity and sent in one request between Open and Close. The reply's account, its six
 * access flags and ViewDataForUsers are then mapped field by field. A new client is created on
 * each call, so no state is shared between calls.
 */
using System;
using LANDETRO.WebMonitor.UI.Services.Models;
using AuthorizationServiceClient = LANDETRO.WebMonitor.UI.Services.Authorization.AuthorizationServiceClient;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class AuthorizationService
    {

        /// <summary>
        /// The reply's User and AuthorizationAccess are read without null checks. Either one being
        /// null raises a NullReferenceException, which the catch block below handles.
        /// </summary>
        public AuthorizationRule GetAuthorizationData(LoginUserIdentity user)
        {
            var authorizationServiceClient = new AuthorizationServiceClient();
            try
            {
                // Only Name, IPAddress and Sid are sent. The client's identity type lives in a
                // different namespace from the model type, so the caller's object cannot be passed
                // as is.
                var loginUser = new Authorization.LoginUserIdentity()
                                    {
                                        Name = user.Name,
                                        IPAddress = user.IPAddress,
                                        Sid = user.Sid
                                    };
                authorizationServiceClient.Open();
                var authorizationRule = authorizationServiceClient.GetAuthorizationRule(loginUser);
                authorizationServiceClient.Close();

                return new AuthorizationRule
                           {
                               User = new WindowsAccount()
                                          {
                                              Name = authorizationRule.User.Name,
                                              Sid = authorizationRule.User.Sid
                                          },
                               AuthorizationAccess = new AuthorizationAccess()
                                                         {
                                                             ViewDashboards = authorizationRule.AuthorizationAccess.ViewDashboards,
                                                             ViewReports = authorizationRule.AuthorizationAccess.ViewReports,
                                                             EditReports = authorizationRule.AuthorizationAccess.EditReports,
                                                             ViewSettings = authorizationRule.AuthorizationAccess.ViewSettings,
                                                             ViewQuarantine = authorizationRule.AuthorizationAccess.ViewQuarantine,
                                                             ViewRealTimeTraffic = authorizationRule.AuthorizationAccess.ViewRealTimeTraffic
                                                         },
                               ViewDataForUsers = authorizationRule.ViewDataForUsers,
                           };
            }
            catch (Exception)
            {
                // Any failure lands here, including one from Open, the request, Close or the
                // mapping. Abort discards the client, and throw; rethrows the original exception
                // with its stack trace intact.
                authorizationServiceClient.Abort();
                throw;
            }
        }
    }
}
