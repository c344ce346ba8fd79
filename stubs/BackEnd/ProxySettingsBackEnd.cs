// Stand-in for the product's back-end service: the proxy's listener, chaining, HTTPS scanning and cache settings, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.ProxySettings;
using Mono.Security.X509.Extensions;

namespace BackEnd
{
    public class ProxySettingsBackEnd : IProxySettingsService
    {
        private ProxySettingsData settings = new ProxySettingsData
            {
                Port = 8080,
                AuthenticationType = ProxyAuthenticationType.NTLM,
                WPADType = WPADListeningType.ProxyServerIP,
                ChainedProxyData = new ChainedProxyData(),
                IPsThatWillNotBeAuthenticated = new List<string>()
            };

        private ProxyCacheSettingsData cache = new ProxyCacheSettingsData();

        private ProxyHttpsSettingsData https = new ProxyHttpsSettingsData
            {
                DomainsExcepted = new List<string>(),
                IPsExcepted = new List<string>(),
                UsersExcepted = new List<string>(),
                SslProtocolForRemoteServers = System.Security.Authentication.SslProtocols.Tls12
            };

        /// <summary>The current CA certificate, with its key when one is known.</summary>
        private X509Certificate2 caCertificate;

        /// <summary>Certificates with their keys (imported from PFX or created), by thumbprint.</summary>
        private readonly Dictionary<string, X509Certificate2> keys = new Dictionary<string, X509Certificate2>();

        public ProxySettingsData GetProxySettings()
        {
            return settings;
        }

        public bool SetProxySettings(ProxySettingsData config)
        {
            settings = config;
            return true;
        }

        public ProxyCacheSettingsData GetProxyCacheSettings()
        {
            return cache;
        }

        public bool SetProxyCacheSettings(ProxyCacheSettingsData config)
        {
            cache = config;
            return true;
        }

        public ProxyHttpsSettingsData GetProxyHttpsSettings()
        {
            return https;
        }

        public bool SetProxyHttpsSettings(ProxyHttpsSettingsData config)
        {
            var raw = config.CACertificate == null ? null : config.CACertificate.RawCACertificate;
            if (raw != null && raw.Length > 0)
            {
                caCertificate = Keyed(raw);
            }
            config.CACertificate = caCertificate == null ? null : Information(caCertificate);
            config.DomainsExcepted = https.DomainsExcepted;
            config.IPsExcepted = https.IPsExcepted;
            config.UsersExcepted = https.UsersExcepted;
            config.SslProtocolForRemoteServers = https.SslProtocolForRemoteServers;
            https = config;
            return true;
        }

        public bool TestProxyChaining(ChainedProxyData proxyData)
        {
            using (var client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(proxyData.Name, proxyData.Port).Wait(TimeSpan.FromSeconds(5));
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }

        public bool CheckPort80()
        {
            throw new FaultException("Not available in the stand-in.");
        }

        public List<WPADIPAddress> GetWPADIPAddresses()
        {
            return (from ni in NetworkInterface.GetAllNetworkInterfaces()
                    let properties = ni.GetIPProperties()
                    from address in IPv4(properties)
                    select new WPADIPAddress
                        {
                            Name = address,
                            WPADIPAddressType = properties.GetIPv4Properties().IsDhcpEnabled
                                ? WPADIPAddressType.DHCP
                                : WPADIPAddressType.DNS
                        }).ToList();
        }

        public List<string> GetInternalIPs()
        {
            return NetworkInterface.GetAllNetworkInterfaces().SelectMany(ni => IPv4(ni.GetIPProperties())).ToList();
        }

        public CACertificateInformation ImportCACertificate(string certificatePath)
        {
            return Information(new X509Certificate2(certificatePath));
        }

        public CACertificateInformation ImportProtectedCACertificate(string certificatePath, string certificatePassword)
        {
            return Store(new X509Certificate2(certificatePath, certificatePassword, X509KeyStorageFlags.Exportable));
        }

        public CACertificateInformation CreateCACertificate(string distinguishedName, DateTime effectiveDate, DateTime expirationDate)
        {
            var name = distinguishedName.Contains("=") ? distinguishedName : "CN=" + distinguishedName;
            var key = new RSACryptoServiceProvider(2048);
            var builder = new Mono.Security.X509.X509CertificateBuilder(3)
                {
                    SerialNumber = Guid.NewGuid().ToByteArray(),
                    IssuerName = name,
                    SubjectName = name,
                    NotBefore = effectiveDate,
                    NotAfter = expirationDate,
                    SubjectPublicKey = key,
                    Hash = "SHA256"
                };
            builder.Extensions.Add(new BasicConstraintsExtension { CertificateAuthority = true });
            builder.Extensions.Add(new KeyUsageExtension { KeyUsage = KeyUsages.keyCertSign | KeyUsages.cRLSign });
            // Mono cannot attach a key to an X509Certificate2, so the certificate and key go through a PFX.
            var pfx = new Mono.Security.X509.PKCS12 { Password = string.Empty };
            pfx.AddCertificate(new Mono.Security.X509.X509Certificate(builder.Sign(key)));
            pfx.AddPkcs8ShroudedKeyBag(key);
            return Store(new X509Certificate2(pfx.GetBytes(), string.Empty, X509KeyStorageFlags.Exportable));
        }

        public byte[] ExportCACertificate(SslCertificateType type)
        {
            if (caCertificate == null)
            {
                throw new FaultException("No CA certificate is set.");
            }
            return Export(caCertificate, type);
        }

        public byte[] ExportCustomCACertificate(SslCertificateType type, byte[] rawCACertificate)
        {
            return Export(Keyed(rawCACertificate), type);
        }

        private static IEnumerable<string> IPv4(IPInterfaceProperties properties)
        {
            return properties.UnicastAddresses
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.Address.ToString());
        }

        /// <summary>The certificate of these bytes, with its key when the key store has it.</summary>
        private X509Certificate2 Keyed(byte[] raw)
        {
            var certificate = new X509Certificate2(raw);
            lock (keys)
            {
                X509Certificate2 keyed;
                return keys.TryGetValue(certificate.Thumbprint, out keyed) ? keyed : certificate;
            }
        }

        private CACertificateInformation Store(X509Certificate2 certificate)
        {
            lock (keys)
            {
                keys[certificate.Thumbprint] = certificate;
            }
            return Information(certificate);
        }

        private static CACertificateInformation Information(X509Certificate2 certificate)
        {
            return new CACertificateInformation
                {
                    IssuerName = certificate.Issuer,
                    EffectiveDate = certificate.NotBefore.ToShortDateString(),
                    ExpirationDateString = certificate.NotAfter.ToShortDateString(),
                    RawCACertificate = certificate.RawData
                };
        }

        /// <summary>DER, or PFX with an empty password (Mono cannot read back a PFX exported with none).</summary>
        private static byte[] Export(X509Certificate2 certificate, SslCertificateType type)
        {
            return type == SslCertificateType.Pfx
                ? certificate.Export(X509ContentType.Pfx, string.Empty)
                : certificate.Export(X509ContentType.Cert);
        }
    }
}
