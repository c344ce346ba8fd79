/*
 * Holds a name plus an IsUser flag that marks whether the entry is a user.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
        public class SettingsUser
        {
            public string Name { get; set; }
            public bool IsUser { get; set; }
        }
}
