// Stand-in for the product's back-end service: the web-request log its database would hold, read from Data.RequestsFile.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BackEnd
{
    /// <summary>The kinds of entity a request names; each kind has its own numbering.</summary>
    public enum LogEntity
    {
        User, Ip, Site, Domain, Category, Policy, Virus, SearchEngine, SearchTerm
    }

    /// <summary>
    /// One logged request. Action, PolicyType and BasicPolicyType hold enum member names
    /// (e.g. "WarnedAndContinue", "Security", "ScanEngines"), to be parsed into whichever contract's enum.
    /// Policy, Virus, SearchEngine and SearchTerm are null when the line has none; their ids are then 0.
    /// </summary>
    public class LoggedRequest
    {
        public DateTime Time { get; set; }
        public string User { get; set; }
        public string Ip { get; set; }
        public string Url { get; set; }
        public string Site { get; set; }
        public string Domain { get; set; }
        public string Category { get; set; }
        public string Policy { get; set; }
        public string PolicyType { get; set; }
        public string BasicPolicyType { get; set; }
        public string Action { get; set; }
        public long BytesDown { get; set; }
        public long BytesUp { get; set; }
        public string Virus { get; set; }
        public int Reputation { get; set; }
        public string SearchEngine { get; set; }
        public string SearchTerm { get; set; }

        public string NameOf(LogEntity kind)
        {
            switch (kind)
            {
                case LogEntity.User: return User;
                case LogEntity.Ip: return Ip;
                case LogEntity.Site: return Site;
                case LogEntity.Domain: return Domain;
                case LogEntity.Category: return Category;
                case LogEntity.Policy: return Policy;
                case LogEntity.Virus: return Virus;
                case LogEntity.SearchEngine: return SearchEngine;
                default: return SearchTerm;
            }
        }

        public long IdOf(LogEntity kind)
        {
            return RequestLog.IdOf(kind, NameOf(kind));
        }
    }

    /// <summary>
    /// Reads the request log once. Columns: time, user (a users.csv name), IP, URL, site, domain, category,
    /// policy, policy type, basic policy type, action, bytes down, bytes up, virus, reputation, and optionally
    /// search engine and search term. Users keep their users.csv ids (all of them are known, with or without requests); every other entity (and a user missing
    /// from users.csv) is numbered from 1 in the ordinal order of its name, so ids stay the same for one file.
    /// </summary>
    public static class RequestLog
    {
        private static readonly Lazy<List<LoggedRequest>> records = new Lazy<List<LoggedRequest>>(Load);
        private static readonly Lazy<Dictionary<LogEntity, Dictionary<string, long>>> ids =
            new Lazy<Dictionary<LogEntity, Dictionary<string, long>>>(Number);

        public static List<LoggedRequest> Records
        {
            get { return records.Value; }
        }

        /// <summary>The entity's id, or 0 for a null name or a name the log does not hold.</summary>
        public static long IdOf(LogEntity kind, string name)
        {
            long id;
            return name != null && ids.Value[kind].TryGetValue(name, out id) ? id : 0;
        }

        /// <summary>The entity's name, or null for an unknown id.</summary>
        public static string NameOf(LogEntity kind, long id)
        {
            return ids.Value[kind].Where(p => p.Value == id).Select(p => p.Key).FirstOrDefault();
        }

        private static List<LoggedRequest> Load()
        {
            return Data.ReadRows(Data.RequestsFile).Select(r => new LoggedRequest
                {
                    Time = DateTime.Parse(r[0], CultureInfo.InvariantCulture),
                    User = r[1],
                    Ip = r[2],
                    Url = r[3],
                    Site = r[4],
                    Domain = r[5],
                    Category = r[6],
                    Policy = Cell(r, 7),
                    PolicyType = r[8],
                    BasicPolicyType = r[9],
                    Action = r[10],
                    BytesDown = long.Parse(r[11], CultureInfo.InvariantCulture),
                    BytesUp = long.Parse(r[12], CultureInfo.InvariantCulture),
                    Virus = Cell(r, 13),
                    Reputation = int.Parse(r[14], CultureInfo.InvariantCulture),
                    SearchEngine = Cell(r, 15),
                    SearchTerm = Cell(r, 16)
                }).ToList();
        }

        private static string Cell(string[] row, int index)
        {
            return index < row.Length && row[index].Length > 0 ? row[index] : null;
        }

        private static Dictionary<LogEntity, Dictionary<string, long>> Number()
        {
            var result = new Dictionary<LogEntity, Dictionary<string, long>>();
            foreach (LogEntity kind in Enum.GetValues(typeof(LogEntity)))
            {
                var names = Records.Select(r => r.NameOf(kind)).Where(n => n != null)
                                   .Concat(kind == LogEntity.User ? Data.Users.Select(u => u.Name) : Enumerable.Empty<string>())
                                   .Distinct(StringComparer.OrdinalIgnoreCase)
                                   .OrderBy(n => n, StringComparer.Ordinal).ToList();
                var numbered = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
                long next = kind == LogEntity.User ? Data.Users.Select(u => u.Id).DefaultIfEmpty().Max() + 1 : 1;
                foreach (var name in names)
                {
                    var user = kind == LogEntity.User ? Data.FindUser(name) : null;
                    numbered[name] = user != null ? user.Id : next++;
                }

                result[kind] = numbered;
            }

            return result;
        }
    }
}
