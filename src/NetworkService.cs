using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LANDETRO.WebMonitor.UI.Common;
using LANDETRO.WebMonitor.UI.Services.Network;
using System.Net;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// Provides methods for verifying network user and group.
    /// </summary>
    public class NetworkService
    {
        /// <summary>
        /// Returns all network domain groups.
        /// </summary>
        /// <exception cref="System.Net.Sockets.SocketException">The remote host is not reachable.</exception>
        /// <returns>A list of groups.</returns>
        public IEnumerable<string> GetNetworkGroups()
        {
            // Each call creates, opens and closes its own client. On any failure the client is
            // aborted rather than closed, because Close on a faulted WCF channel throws again and
            // would hide the original exception.
            var networkClient = new NetworkServiceClient();
            try
            {
                networkClient.Open();
                // A null result from the service is treated as an empty list, so the caller gets
                // an empty sequence rather than null.
                var groups = networkClient.LoadGroups() ?? Enumerable.Empty<NetworkEntityData>();              
                networkClient.Close();
                // The projection is lazy, but it runs over a result already fetched, so
                // enumerating it after Close does not touch the connection.
                return groups.Select(g => g.Name);
            }
            catch (Exception)
            {
                // Abort the connection
                networkClient.Abort();
                // and rethrow the exception.
                throw;
            }
        }

        /// <summary>
        /// Returns all network domain users.
        /// </summary>
        /// <exception cref="System.Net.Sockets.SocketException">The remote host is not reachable.</exception>
        /// <returns>A list of users.</returns>
        public IEnumerable<string> GetNetworkUsers()
        {
            var networkClient = new NetworkServiceClient();
            try
            {
                networkClient.Open();
                var users = networkClient.LoadUsers() ?? Enumerable.Empty<NetworkEntityData>();               
                networkClient.Close();
                return users.Select(u => u.Name);
            }
            catch (Exception)
            {
                // Abort the conection.
                networkClient.Abort();
                // and rethrow.
                throw;
            }
        }

        /// <summary>
        /// Returns all network domain emails.
        /// </summary>
        /// <exception cref="System.Net.Sockets.SocketException">The remote host is not reachable.</exception>
        /// <returns>A list of emails.</returns>
        public IEnumerable<string> GetNetworkEmails()
        {
            var networkClient = new NetworkServiceClient();
            try
            {
                networkClient.Open();
                var users = networkClient.LoadUsers() ?? Enumerable.Empty<NetworkEntityData>();              
                networkClient.Close();
                // Users without an e-mail address, or with only whitespace, are dropped, so the
                // result can be shorter than the user list.
                return users.Select(u => u.Email).Where(e => !string.IsNullOrWhiteSpace(e));
            }
            catch
            {
                // Abort the conection.
                networkClient.Abort();
                // and rethrow.
                throw;
            }
        }

        /// <summary>
        /// Validates the specified network domain group.
        /// </summary>
        /// <param name="name">The group name.</param>
        /// <exception cref="System.Net.Sockets.SocketException">The remote host is not reachable.</exception>
        /// <returns>True if network domain group exists.</returns>
        public bool ValidateGroup(string name)
        {
            var networkClient = new NetworkServiceClient();
            try
            {
                networkClient.Open();
                var group = networkClient.ValidateGroup(name);
                networkClient.Close();
                // The service signals an unknown group with null rather than an error. Connection
                // failures abort the client and are rethrown, never turned into false.
                return group != null;
            }
            catch (Exception)
            {
                // Abort the conection.
                networkClient.Abort();
                // and rethrow.
                throw;
            }
        }

        /// <summary>
        /// Validates the specified network domain user.
        /// </summary>
        /// <param name="name">The user name.</param>
        /// <exception cref="System.Net.Sockets.SocketException">The remote host is not reachable.</exception>
        /// <returns>True if network domain user exists.</returns>
        public bool ValidateUser(string name)
        {
            var networkClient = new NetworkServiceClient();
            try
            {
                networkClient.Open();
                var user = networkClient.ValidateUser(name);
                networkClient.Close();
                // A null reply means the user was not found.
                return user != null;
            }
            catch (Exception)
            {
                // Abort the conection.
                networkClient.Abort();
                // and rethrow.
                throw;
            }
        }

        /// <summary>
        /// Validates the specified network domain user or group.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <exception cref="System.Net.Sockets.SocketException">The remote host is not reachable.</exception>
        /// <returns>True if network domain user or group exists.</returns>
        public bool ValidateUserOrGroup(string name)
        {
            var networkClient = new NetworkServiceClient();
            try
            {
                networkClient.Open();
                var userOrGroup = networkClient.ValidateUserOrGroup(name);
                networkClient.Close();
                // A non-null reply means a user or a group with this name exists, without saying
                // which.
                return userOrGroup != null;
            }
            catch (Exception)
            {
                // Abort the conection.
                networkClient.Abort();
                // and rethrow.
                throw;
            }
        }

        /// <summary>
        /// Gets the type of the policy user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="onlyCheckForIps">if set to <c>true</c> only checks the IP addresses.</param>
        /// <returns>The type of the user</returns>
        public PolicyUserType GetPolicyUserType(string userName, bool onlyCheckForIps = false)
        {
            // Null or empty input returns None without contacting the directory service. A
            // whitespace-only name gets past this check and is trimmed to an empty string.
            if (string.IsNullOrEmpty(userName))
            {
                return PolicyUserType.None;
            }
            userName = userName.Trim();
            // "All Users" is matched before any lookup and counts as a group, so it never reaches
            // the directory service and resolves even when no group of that name exists there.
            if (userName.Equals("All Users", StringComparison.InvariantCultureIgnoreCase))
            {
                return PolicyUserType.Group;
            }
            else if (Regex.IsMatch(userName, Constants.IpRangeRegex))
            {
                return PolicyUserType.IpRange;
            }
            // The initial value is only a placeholder; TryParse always overwrites it through the
            // out parameter.
            var ipAddress = IPAddress.Any;
            if (IPAddress.TryParse(userName, out ipAddress))
            {
                return PolicyUserType.Ip;
            }
            // With onlyCheckForIps set, nothing goes to the directory service, so a user or group
            // name comes back as None rather than raising a connection error.
            if (!onlyCheckForIps)
            {
                // Groups are tried before users, so a name that exists as both is classified as
                // Group. Each check opens its own connection, so a plain user costs two round
                // trips.
                if (ValidateGroup(userName))
                {
                    return PolicyUserType.Group;
                }
                else if (ValidateUser(userName))
                {
                    return PolicyUserType.User;
                }
            }
            return PolicyUserType.None;
        }

        /// <summary>
        /// Gets the type of the report user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>The type of the user</returns>
        public ReportUserType GetReportUserType(string userName)
        {
            // Null or empty input returns None before any pattern or directory check.
            if (string.IsNullOrEmpty(userName))
            {
                return ReportUserType.None;
            }
            userName = userName.Trim();
            //regex validator takes care if it's an IP address param.
            if (Regex.IsMatch(userName, Constants.IpExactRegex) || Regex.IsMatch(userName, Constants.IpCidrRegex))
            {
                return ReportUserType.Ip;
            }
            else if (ValidateGroup(userName))
            {
                return ReportUserType.Group;
            }
            else if (ValidateUser(userName))
            {
                return ReportUserType.User;
            }
            return ReportUserType.None;
        }
    }
}
