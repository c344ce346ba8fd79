/*
 * Uses public fields, not properties: issuer, dates kept as strings, and raw certificate bytes.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class CACertificateInformation
    {
        public string IssuerName;
        public string EffectiveDate;
        public string ExpirationDateString;
        public byte[] RawCACertificate;
    }
}
