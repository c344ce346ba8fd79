/*
 * Base alert record with an integer id, a name and an active flag.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class Alert
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
    }
}
