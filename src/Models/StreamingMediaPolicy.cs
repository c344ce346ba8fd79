/*
 * Extends AdvancedInternetPolicy with separate on/off flags for streaming media, image and video
 * search, and several named media players.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class StreamingMediaPolicy : AdvancedInternetPolicy
	{
		public bool StreamingMedia { get; set; }
		public bool ImageAndVideoSearch { get; set; }
		public bool ITunes { get; set; }
		public bool QuickTime { get; set; }
		public bool Winamp { get; set; }
		public bool WindowsMediaPlayer { get; set; }
		public bool GenericSiteStreams { get; set; }
	}
}
