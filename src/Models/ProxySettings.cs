/*
 * Holds proxy configuration: the server and port, flags for listening on all addresses, WPAD and
 * IP publishing, and authentication; a list of excluded IP strings; and the server, port,
 * credentials and current-credentials flag for a chained proxy.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ProxySettings
    {
        public string Server { get; set; }
        public int Port { get; set; }
        
        public bool ListenOnAll { get; set; }
        public bool UseWpad { get; set; }
        public bool PublishIpInWpad { get; set; }

        public bool ProxyAuthenticationEnabled { get; set; }
        public bool BasicAuthenticationEnabled { get; set; }

        public IEnumerable<string> ExcludedIps { get; set; }

        public bool ChainedProxyEnabled { get; set; }
        public bool ProxyUseCurrentCredentials { get; set; }
        public string ProxyServer { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
    }
}
