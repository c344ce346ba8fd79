/*
 * Name, Sid and IP address strings for a logged-in user.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class LoginUserIdentity
    {
        public string Name { get; set; }
        public string Sid { get; set; }
        public string IPAddress { get; set; }
    }
}
