/*
 * Holds proxy cache settings as three plain settable values: an on/off flag, a size in kilobytes
 * and a path, none of which is checked here.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ProxyCacheSettingsData
    {
        public bool Enabled
		{
			get;
			set;
		}

        public int MaxSizeKb
		{
			get;
			set;
		}

        public string Path
		{
			get;
			set;
		}
    }
}
