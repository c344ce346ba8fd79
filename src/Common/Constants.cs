namespace LANDETRO.WebMonitor.UI.Common
{
    public static class Constants
    {
        private const string IpPart = @"(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)";
        private const string Ip = IpPart + @"\." + IpPart + @"\." + IpPart + @"\." + IpPart;

        /// <summary>Two IPv4 addresses joined by a dash, e.g. 10.0.0.1-10.0.0.50.</summary>
        public const string IpRangeRegex = @"^" + Ip + @"\s*-\s*" + Ip + @"$";

        /// <summary>One IPv4 address, e.g. 10.0.0.1.</summary>
        public const string IpExactRegex = @"^" + Ip + @"$";

        /// <summary>An IPv4 network in CIDR notation, e.g. 10.0.0.0/24.</summary>
        public const string IpCidrRegex = @"^" + Ip + @"/(3[0-2]|[12]?\d)$";
    }
}
