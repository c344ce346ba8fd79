/*
 * Plain data holder for a category: a numeric ID, a name and the subtypes under it.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class CategoryType
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public IEnumerable<CategorySubType> Subtypes { get; set; }
    }
}
