/*
 * One logged search: the term, when it happened, who searched and on which search engine.
 */
using System.ServiceModel;
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class SearchTermLogItem
    {
        public string SearchTerm { get; set; }
        public DateTime Time { get; set; }
        public string User { get; set; }
        public string SearchEngine { get; set; }
    }

}
