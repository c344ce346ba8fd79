using System;
using ProxySettingsModel = LANDETRO.WebMonitor.UI.Services.ProxySettings;
using WebServiceModel = LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services.Converters
{
    /// <summary>
    /// Converts between the Web service layer and the web service contract layer.
    /// </summary>
    public static class ProxySettingsServiceConverter
    {
        
        /// <summary>
        /// Converts from the backend layer to the web layer.
        /// </summary>
        /// <param name="type">The WPAD type.</param>
        /// <returns>The web service WPAD type.</returns>
        public static WebServiceModel.WPADIPAddressType ToWPADIPAddressType(ProxySettingsModel.WPADIPAddressType type)
        {
                // Only DNS and DHCP discovery are mapped; a backend value outside these two is not
                // passed through.
                switch (type)
                {
                    case ProxySettingsModel.WPADIPAddressType.DNS:
                        return WebServiceModel.WPADIPAddressType.DNS;

                    case ProxySettingsModel.WPADIPAddressType.DHCP:
                        return WebServiceModel.WPADIPAddressType.DHCP;

                    default:
                        // Undefined or new discovery methods throw here.
                        throw new ArgumentOutOfRangeException();
                }
            }
    }
}
