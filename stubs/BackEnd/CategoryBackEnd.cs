// Stand-in for the product's back-end service: a site's categories and reputation, from the category catalogue.
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.CategoryService;

namespace BackEnd
{
    public class CategoryBackEnd : ICategoryService
    {
        /// <summary>The catalogue of data/categories.csv: host, categories (separated by ';'), reputation.</summary>
        private static readonly List<string[]> Sites = Data.Rows("categories.csv");

        /// <summary>The entry of the url's host or of a domain above it; an unknown site has no category and reputation 0.</summary>
        public CategoryData GetCategory(string url)
        {
            var host = new Uri(url.Contains("://") ? url : "http://" + url).Host;
            var site = Sites.FirstOrDefault(s => string.Equals(host, s[0], StringComparison.OrdinalIgnoreCase)
                                                 || host.EndsWith("." + s[0], StringComparison.OrdinalIgnoreCase));
            return site == null
                       ? new CategoryData { Names = new List<string>() }
                       : new CategoryData { Names = site[1].Split(';').ToList(), ReputationIndex = int.Parse(site[2]) };
        }
    }
}
