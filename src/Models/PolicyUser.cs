/*
 * Pairs a value string with its PolicyUserType.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class PolicyUser
    {
        public string Value { get; set; }
        public PolicyUserType Type { get; set; }
    }
}
