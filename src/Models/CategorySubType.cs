/*
 * A category subtype identified by integer ID and name, with its CategoryTypeAction.
 */
using LANDETRO.WebMonitor.UI.Common;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class CategorySubType
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public CategoryTypeAction CategoryTypeAction { get; set; }
    }
}
