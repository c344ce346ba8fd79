// Stand-in for the product's back-end service: the data files it reads instead of its database and directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BackEnd
{
    public static class Data
    {
        private static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>The web-request log; the stand-in's command line may name another file.</summary>
        public static string RequestsFile = Path.Combine(Folder, "requests.csv");

        /// <summary>The rows of a comma-separated file in data/, without its header line.</summary>
        public static List<string[]> Rows(string fileName)
        {
            return ReadRows(Path.Combine(Folder, fileName));
        }

        public static List<string[]> ReadRows(string path)
        {
            return File.ReadAllLines(path).Skip(1)
                       .Where(line => line.Trim().Length > 0)
                       .Select(line => line.Split(',').Select(cell => cell.Trim()).ToArray())
                       .ToList();
        }

        /// <summary>The directory's users, from data/users.csv.</summary>
        public static readonly List<DirectoryUser> Users = Rows("users.csv").Select(r => new DirectoryUser
            {
                Id = long.Parse(r[0]),
                Name = r[1],
                Sid = r[2],
                Email = r[3],
                Groups = r[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList()
            }).ToList();

        public static DirectoryUser FindUser(string name)
        {
            return Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class DirectoryUser
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Sid { get; set; }
        public string Email { get; set; }
        public List<string> Groups { get; set; }
    }
}
