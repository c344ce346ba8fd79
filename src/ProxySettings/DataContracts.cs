/*
 * Defines three proxy-settings enums for DataContractSerializer, each with members 0 and 1 that
 * are written by name on the wire.
 */
namespace LANDETRO.WebMonitor.UI.Services.ProxySettings {
    using System.Runtime.Serialization;

    /// <summary>
    /// Each enum's default is its 0 member, so an unset field of these types serializes as Basic,
    /// PublishIP or DNS rather than failing.
    /// </summary>
    [DataContract(Name="ProxyAuthenticationType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum ProxyAuthenticationType : int {

        [EnumMember]
        Basic = 0,

        [EnumMember]
        NTLM = 1,
    }

    [DataContract(Name="WPADListeningType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum WPADListeningType : int {

        [EnumMember]
        PublishIP = 0,

        [EnumMember]
        ProxyServerIP = 1,
    }

    [DataContract(Name="WPADIPAddressType", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public enum WPADIPAddressType : int {

        [EnumMember]
        DNS = 0,

        [EnumMember]
        DHCP = 1,
    }
}
