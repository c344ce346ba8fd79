/*
 * Exercises the proxy settings service against the shared back end. Listener settings are written
 * and read back, chaining is probed against a real loopback socket, a CA certificate is taken
 * through creation, save, export and import, and cache settings are round-tripped. Each test
 * checks only what it wrote itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// Membership in the "BackEnd" collection makes xUnit run these tests one at a time with the
    /// other classes in that collection, because they all write the same back-end state.
    /// </summary>
    [Collection("BackEnd")]
    public class ProxySettingsTests
    {
        private readonly ProxySettingsService service = new ProxySettingsService();

        [Fact]
        public void ListenerSettingsRoundTripWithBothAuthenticationAndWpadTypes()
        {
            var ips = service.GetAvailableProxyIps().ToList();
            Assert.NotEmpty(ips);
            // Indexing ips[0] below needs at least one address, and the WPAD names must match the
            // proxy IPs item for item and in the same order.
            Assert.Equal(ips, service.GetWpadAddresses().Select(w => w.Name));

            // Tying the three flags to one loop value checks that each survives as both true and
            // false, and that the second write replaces the first.
            foreach (var basic in new[] { true, false })
            {
                service.SetProxySettings(new Models.ProxySettings
                    {
                        Server = ips[0], Port = 3128, UseWpad = true, PublishIpInWpad = basic,
                        ProxyAuthenticationEnabled = true, BasicAuthenticationEnabled = basic, ExcludedIps = new[] { ips[0] },
                        ChainedProxyEnabled = true, ProxyServer = "localhost", ProxyPort = 8000, ProxyUsername = "u", ProxyUseCurrentCredentials = basic
                    });
                var read = service.GetProxySettings();
                Assert.Equal(basic, read.BasicAuthenticationEnabled);
                Assert.Equal(basic, read.PublishIpInWpad);
                Assert.Equal(basic, read.ProxyUseCurrentCredentials);
                // The other fields are compared as one boxed array, and Single() also demands that
                // exactly one excluded IP comes back.
                Assert.Equal(new object[] { ips[0], 3128, true, true, ips[0], true, "localhost", 8000, "u" },
                    new object[] { read.Server, read.Port, read.UseWpad, read.ProxyAuthenticationEnabled, read.ExcludedIps.Single(),
                        read.ChainedProxyEnabled, read.ProxyServer, read.ProxyPort, read.ProxyUsername });
            }
        }

        [Fact]
        public void ProxyChainingAnswersOnlyWhenTheChainedProxyListens()
        {
            // Port 0 lets the OS choose a free port, which can only be read from LocalEndpoint
            // once Start has bound the socket.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var settings = new Models.ProxySettings { ChainedProxyEnabled = true, ProxyServer = "localhost", ProxyPort = ((IPEndPoint)listener.LocalEndpoint).Port };
            try
            {
                Assert.True(service.TestProxyChaining(settings));
            }
            finally
            {
                listener.Stop();
            }
            // Once the listener is stopped, nothing listens on that port, so the same settings
            // must now test as unreachable.
            Assert.False(service.TestProxyChaining(settings));
        }

        [Fact]
        public void CaCertificatesAreCreatedSavedImportedAndExported()
        {
            var created = service.CreateCACertificate("Proxy Test CA", DateTime.Today, DateTime.Today.AddYears(2));
            Assert.Contains("CN=Proxy Test CA", created.IssuerName);
            Assert.Equal(DateTime.Today.AddYears(2).ToShortDateString(), created.ExpirationDateString);

            var settings = new HttpsScanningSettings { Enabled = true, DisplayWarning = true, AcceptExpired = 7, RevocationCheck = true };
            Assert.True(service.SetHttpsScanningSettings(settings, new CACertificateInformation { RawCACertificate = created.RawCACertificate }));
            // The second save passes an empty certificate object, yet the read-back still names
            // the created certificate, so an empty one leaves the stored certificate as it was.
            // BlockExpiredCertificates is never set and reads back as false.
            service.SetHttpsScanningSettings(settings, new CACertificateInformation());
            var read = service.GetHttpsScanningSettings();
            Assert.Equal(new object[] { true, true, 7, true, false, created.IssuerName, created.ExpirationDateString },
                new object[] { read.Enabled, read.DisplayWarning, read.AcceptExpired, read.RevocationCheck, read.BlockExpiredCertificates,
                    read.CertificateName, read.ExpirationDateStr });

            Assert.Equal(created.RawCACertificate, service.ExportCACertificate(SslCertificateType.Cert));
            Assert.Equal(created.RawCACertificate, service.ExportCustomCACertificate(SslCertificateType.Cert, created.RawCACertificate));
            // Exportable is needed so the private key of this PFX can be exported again when the
            // password-protected file is written below.
            var keyed = new X509Certificate2(service.ExportCustomCACertificate(SslCertificateType.Pfx, created.RawCACertificate), "", X509KeyStorageFlags.Exportable);
            Assert.True(keyed.HasPrivateKey);
            Assert.True(new X509Certificate2(service.ExportCACertificate(SslCertificateType.Pfx), "").HasPrivateKey);

            // GetTempFileName creates both files on disk, so the finally block deletes them even
            // when an assertion fails.
            var der = Path.GetTempFileName();
            var pfx = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(der, created.RawCACertificate);
                File.WriteAllBytes(pfx, keyed.Export(X509ContentType.Pfx, "secret"));
                Assert.Equal(created.RawCACertificate, service.ImportCACertificate(der).RawCACertificate);
                var imported = service.ImportProtectedCACertificate(pfx, "secret");
                Assert.Equal(new[] { created.IssuerName, created.EffectiveDate }, new[] { imported.IssuerName, imported.EffectiveDate });
                // ThrowsAny accepts FaultException or any type derived from it when the wrong
                // password is given.
                Assert.ThrowsAny<FaultException>(() => service.ImportProtectedCACertificate(pfx, "wrong"));
            }
            finally
            {
                File.Delete(der);
                File.Delete(pfx);
            }
        }

        [Fact]
        public void CacheSettingsAreKept()
        {
            service.SetProxyCacheSettings(new ProxyCacheSettingsData { Enabled = true, MaxSizeKb = 2048, Path = "/var/cache/proxy" });
            var read = service.GetProxyCacheSettings();
            Assert.True(read.Enabled);
            Assert.Equal(2048, read.MaxSizeKb);
            Assert.Equal("/var/cache/proxy", read.Path);
        }
    }
}
