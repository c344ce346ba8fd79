/*
 * Asks the web-browsing service, through a proxy opened for the single call, to reset browsing
 * data for a policy name and user name.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class WebBrowsingService
    {
        private const string _allUsers = "";

        /// <summary>
        /// When no user name is passed, the _allUsers constant is sent in its place. A failure
        /// aborts the proxy before rethrowing.
        /// </summary>
        public void ResetWebBrowsingData(string policyName, string userName = _allUsers)
        {
            WebBrowsing.WebBrowsingServiceClient serviceProxy = new WebBrowsing.WebBrowsingServiceClient();
            try
            {
                serviceProxy.Open();
                serviceProxy.ResetWebBrowsingData(policyName, userName);
                serviceProxy.Close();
            }
            catch (Exception)
            {
                serviceProxy.Abort();
                throw;
            }
        }
    }
}
