/*
 * Wraps a proxy settings service client so the UI can read and write proxy, chained proxy, WPAD,
 * HTTPS scanning, CA certificate and cache settings in its own model types. Every public method
 * builds a fresh client, opens it, makes one service call, closes it and returns a result mapped
 * between the service types and the Models types. On any exception the client is aborted instead
 * of closed. Each method then rethrows, except TestProxyChaining, which reports false. No state is
 * kept between calls, so methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Models;
using LANDETRO.WebMonitor.UI.Services.ProxySettings;
using WPADIPAddress = LANDETRO.WebMonitor.UI.Services.Models.WPADIPAddress;
using CACertificateInformation = LANDETRO.WebMonitor.UI.Services.Models.CACertificateInformation;
using SslCertificateType = LANDETRO.WebMonitor.UI.Services.Models.SslCertificateType;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// Holds no fields, so an instance carries no state and each call opens and disposes of its own
    /// client.
    /// </summary>
    public class ProxySettingsService
    {
        /// <summary>
        /// Asks the service for its internal IP addresses and returns the service's list as it
        /// arrives, with no filtering or copying.
        /// </summary>
        public IEnumerable<string> GetAvailableProxyIps()
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var ips = client.GetInternalIPs();
                client.Close();

                return ips;
            }
            catch (System.Exception)
            {
                // Abort rather than Close tears the client down after a failure without a graceful
                // shutdown; the original exception is then rethrown unchanged.
                client.Abort();
                throw;
            }
        }


        public Models.ProxySettings GetProxySettings()
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var proxySettingsInfo = client.GetProxySettings();
                client.Close();

                // Several flags are derived rather than copied. BasicAuthenticationEnabled is true
                // only for the Basic type, so NTLM or any other type reads as false.
                // ProxyUseCurrentCredentials is the inverse of UseAlternativeCredentials.
                // PublishIpInWpad is true only for PublishIP. ChainedProxyData is read without a
                // null check, so a null value there throws and aborts the client.
                var proxySettings = new Models.ProxySettings
                {
                    BasicAuthenticationEnabled =
                        (proxySettingsInfo.AuthenticationType == ProxyAuthenticationType.Basic),
                    ChainedProxyEnabled = proxySettingsInfo.ChainedProxyData.Enabled,
                    ExcludedIps = proxySettingsInfo.IPsThatWillNotBeAuthenticated,
                    ListenOnAll = proxySettingsInfo.ListenToAllInterfaces,
                    Port = proxySettingsInfo.Port,
                    ProxyAuthenticationEnabled = proxySettingsInfo.AuthenticationEnabled,
                    ProxyPassword = proxySettingsInfo.ChainedProxyData.Password,
                    ProxyPort = proxySettingsInfo.ChainedProxyData.Port,
                    ProxyServer = proxySettingsInfo.ChainedProxyData.Name,
                    ProxyUseCurrentCredentials = !proxySettingsInfo.ChainedProxyData.UseAlternativeCredentials,
                    ProxyUsername = proxySettingsInfo.ChainedProxyData.Username,
                    PublishIpInWpad = (proxySettingsInfo.WPADType == WPADListeningType.PublishIP),
                    Server = proxySettingsInfo.Interface,
                    UseWpad = proxySettingsInfo.UseWPADService
                };

                return proxySettings;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Inverse of GetProxySettings: it turns each derived flag back into the service's enum or
        /// inverted boolean.
        /// </summary>
        public void SetProxySettings(Models.ProxySettings proxySettings)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                // The request is built before Open, so a mapping error ends the call without any
                // service traffic; the catch still aborts the unopened client.
                var model = new ProxySettingsData
                {
                    AuthenticationEnabled = proxySettings.ProxyAuthenticationEnabled,
                    AuthenticationType = proxySettings.BasicAuthenticationEnabled
                        ? ProxyAuthenticationType.Basic
                        : ProxyAuthenticationType.NTLM,
                    ChainedProxyData = new ChainedProxyData
                    {
                        Enabled = proxySettings.ChainedProxyEnabled,
                        Name = proxySettings.ProxyServer,
                        Password = proxySettings.ProxyPassword,
                        Port = proxySettings.ProxyPort,
                        UseAlternativeCredentials = !proxySettings.ProxyUseCurrentCredentials,
                        Username = proxySettings.ProxyUsername
                    },
                    Interface = proxySettings.Server,
                    IPsThatWillNotBeAuthenticated = proxySettings.ExcludedIps.IsNullOrEmpty()
                                                        ? new List<string>()
                                                        : proxySettings.ExcludedIps.ToList(),
                    ListenToAllInterfaces = proxySettings.ListenOnAll,
                    Port = proxySettings.Port,
                    UseWPADService = proxySettings.UseWpad,
                    WPADType = proxySettings.PublishIpInWpad
                        ? WPADListeningType.PublishIP
                        : WPADListeningType.ProxyServerIP
                };

                // SetProxySettings returns nothing, so success is known only by the absence of an
                // exception.
                client.Open();
                client.SetProxySettings(model);
                client.Close();
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Fetches the WPAD addresses and converts each address type with
        /// ProxySettingsServiceConverter.
        /// </summary>
        public IEnumerable<WPADIPAddress> GetWpadAddresses()
        {

            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var ips = client.GetWPADIPAddresses();
                client.Close();

                // Select is deferred. Each address is built only when the caller enumerates the
                // result, after Close has run, so a converter exception reaches the caller rather
                // than this catch.
                return ips.Select(w => new WPADIPAddress
                {
                    Name = w.Name,
                    WPADIPAddressType = ProxySettingsServiceConverter.ToWPADIPAddressType(w.WPADIPAddressType)
                });
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sends only the chained proxy part of the settings, mapped as in SetProxySettings, and
        /// returns the service's verdict.
        /// </summary>
        public bool TestProxyChaining(Models.ProxySettings proxySettings)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
               var model = new ChainedProxyData
                {
                    Enabled = proxySettings.ChainedProxyEnabled,
                    Name = proxySettings.ProxyServer,
                    Password = proxySettings.ProxyPassword,
                    Port = proxySettings.ProxyPort,
                    UseAlternativeCredentials = !proxySettings.ProxyUseCurrentCredentials,
                    Username = proxySettings.ProxyUsername
                };
                
                client.Open();
                var result = client.TestProxyChaining(model);
                client.Close();

                return result;
            }
            catch (System.Exception)
            {
                // Unlike the other methods this swallows the exception, so a failed connection and
                // a failed chaining test both appear as false.
                client.Abort();
                return false;
            }
        }

        /// <summary>
        /// Maps the service's HTTPS inspection settings; AcceptExpired receives
        /// ExpiredCertExtendedValidityDays.
        /// </summary>
        public HttpsScanningSettings GetHttpsScanningSettings()
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();

                var proxyHttpsSettings = client.GetProxyHttpsSettings();

                // The mapping runs while the client is still open. CertificateName and
                // ExpirationDateStr become empty strings both when no CA certificate is returned
                // and when its issuer or expiration text is null.
                var settings = new HttpsScanningSettings
                                   {
                                       AcceptExpired = proxyHttpsSettings.ExpiredCertExtendedValidityDays,
                                       BlockExpiredCertificates = proxyHttpsSettings.BlockExpiredCertificates,
                                       BlockNonValidated = proxyHttpsSettings.BlockNotYetValidCertificates,
                                       DisplayWarning = proxyHttpsSettings.DisplayWarning,
                                       Enabled = proxyHttpsSettings.InspectionEnabled,
                                       RevocationCheck = proxyHttpsSettings.CheckForCertificateRevocation,
                                       CertificateName = proxyHttpsSettings.CACertificate == null
                                           ? string.Empty
                                           : proxyHttpsSettings.CACertificate.IssuerName ?? string.Empty,
                                       ExpirationDateStr = proxyHttpsSettings.CACertificate == null
                                           ? string.Empty
                                           : proxyHttpsSettings.CACertificate.ExpirationDateString ?? string.Empty
                                   };

                client.Close();

                return settings;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Writes the HTTPS scanning options together with a CA certificate and returns the
        /// service's boolean result.
        /// </summary>
        public bool SetHttpsScanningSettings(HttpsScanningSettings settings, CACertificateInformation certificate)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                // Only the raw certificate bytes are sent; issuer, dates and expiration text from
                // the certificate model are not passed to the service. A null certificate throws
                // here, after Open, so the client is aborted and the exception rethrown.
                var proxyHttpsSettings = new ProxyHttpsSettingsData
                                             {
                                                 BlockExpiredCertificates = settings.BlockExpiredCertificates,
                                                 BlockNotYetValidCertificates = settings.BlockNonValidated,
                                                 CheckForCertificateRevocation = settings.RevocationCheck,
                                                 DisplayWarning = settings.DisplayWarning,
                                                 ExpiredCertExtendedValidityDays = settings.AcceptExpired,
                                                 InspectionEnabled = settings.Enabled,
                                                 CACertificate = new ProxySettings.CACertificateInformation
                                                                     {
                                                                         RawCACertificate =
                                                                             certificate.RawCACertificate
                                                                     }
                                             };
                var result = client.SetProxyHttpsSettings(proxyHttpsSettings);
                client.Close();

                return result;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Has the service import a certificate from the given path; the path is passed as is and
        /// read by the service, not by this class.
        /// </summary>
        public CACertificateInformation ImportCACertificate(string certificatePath)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var result = client.ImportCACertificate(certificatePath);
                client.Close();

                // Copies the four certificate fields into the UI model so callers never hold the
                // service type; the same mapping is repeated in the protected import and in
                // CreateCACertificate.
                var certificate = new CACertificateInformation
                                      {
                                          EffectiveDate = result.EffectiveDate,
                                          ExpirationDateString = result.ExpirationDateString,
                                          IssuerName = result.IssuerName,
                                          RawCACertificate = result.RawCACertificate
                                      };
                return certificate;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Same as ImportCACertificate, but the path comes with a password for protected
        /// certificate files.
        /// </summary>
        public CACertificateInformation ImportProtectedCACertificate(string certificatePath, string certificatePassword)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var result = client.ImportProtectedCACertificate(certificatePath, certificatePassword);
                client.Close();

                var certificate = new CACertificateInformation
                                      {
                                          EffectiveDate = result.EffectiveDate,
                                          ExpirationDateString = result.ExpirationDateString,
                                          IssuerName = result.IssuerName,
                                          RawCACertificate = result.RawCACertificate
                                      };
                return certificate;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Has the service generate a CA certificate for the distinguished name and validity
        /// window; the dates are not checked here.
        /// </summary>
        public CACertificateInformation CreateCACertificate(string distinguishedName, System.DateTime effectiveDate, System.DateTime expirationDate)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var result = client.CreateCACertificate(distinguishedName, effectiveDate, expirationDate);

                 // Unlike the import methods, the result is mapped before Close, so a mapping
                 // failure aborts the still-open client.
                 var certificate = new CACertificateInformation
                                      {
                                          EffectiveDate = result.EffectiveDate,
                                          ExpirationDateString = result.ExpirationDateString,
                                          IssuerName = result.IssuerName,
                                          RawCACertificate = result.RawCACertificate
                                      };
                client.Close();

                return certificate;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Returns the service's exported certificate bytes in the requested format.
        /// </summary>
        public byte[] ExportCACertificate(SslCertificateType type)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                // The type is converted inside the try after Open, so an unsupported value throws
                // ArgumentOutOfRangeException, aborts the client and reaches the caller.
                var result = client.ExportCACertificate(ConvertSslCertificateType(type));
                client.Close();

                return result;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }


        /// <summary>
        /// Like ExportCACertificate, but the service exports the caller-supplied raw certificate
        /// instead of its own.
        /// </summary>
        public byte[] ExportCustomCACertificate(SslCertificateType type, byte[] rawCACertificate)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var result = client.ExportCustomCACertificate(ConvertSslCertificateType(type), rawCACertificate);
                client.Close();

                return result;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }


        /// <summary>
        /// Both cache settings types are named ProxyCacheSettingsData, so full namespaces pick the
        /// Models one returned here and the ProxySettings one sent in SetProxyCacheSettings.
        /// </summary>
        public LANDETRO.WebMonitor.UI.Services.Models.ProxyCacheSettingsData GetProxyCacheSettings()
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                var proxyCacheSettingsInfo = client.GetProxyCacheSettings();
                client.Close();

                // Enabled, MaxSizeKb and Path are copied one-for-one with no unit or range checks.
                var proxyCacheSettings = new LANDETRO.WebMonitor.UI.Services.Models.ProxyCacheSettingsData
                {
                    Enabled = proxyCacheSettingsInfo.Enabled,
                    MaxSizeKb = proxyCacheSettingsInfo.MaxSizeKb,
                    Path = proxyCacheSettingsInfo.Path
                };

                return proxyCacheSettings;
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }

        public void SetProxyCacheSettings(LANDETRO.WebMonitor.UI.Services.Models.ProxyCacheSettingsData proxySettings)
        {
            var client = new ProxySettingsServiceClient();
            try
            {
                client.Open();
                // The request object is built after Open, so a null proxySettings throws with the
                // client open and is handled by Abort.
                client.SetProxyCacheSettings(new LANDETRO.WebMonitor.UI.Services.ProxySettings.ProxyCacheSettingsData()
                {
                    Enabled = proxySettings.Enabled,
                    MaxSizeKb = proxySettings.MaxSizeKb,
                    Path = proxySettings.Path
                });
                client.Close();
            }
            catch (System.Exception)
            {
                client.Abort();
                throw;
            }
        }


        /// <summary>
        /// Maps the UI certificate format to the service enum. Only Cert and Pfx are known; for
        /// example Pfx becomes the service's Pfx, and any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ProxySettings.SslCertificateType ConvertSslCertificateType(SslCertificateType type)
        {
            switch (type)
            {
                case SslCertificateType.Cert:
                    return ProxySettings.SslCertificateType.Cert;
                case SslCertificateType.Pfx:
                    return ProxySettings.SslCertificateType.Pfx;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

    }
}
