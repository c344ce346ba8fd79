/*
 * Minimal pair of a long Id and a display Name for any entity.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class EntityInfo
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
