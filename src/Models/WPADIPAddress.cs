namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Represents a possible WPAD entry point.
    /// </summary>
    public class WPADIPAddress
    {
        /// <summary>
        /// Gets or sets the IP address.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the IP address is a custom IP.
        /// </summary>
        /// <value>The custom IP type.</value>
        public WPADIPAddressType WPADIPAddressType { get; set; }
    }
}
