/*
 * Data shapes for a download policy: per-file-type entries and custom content-type entries, each
 * with its own policy action, gathered on a subclass of InternetPolicy.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class FileType
	{
		public int ID;
		public string ContentType;
		public string Name;
		public string Description;
		public bool IsScanned;
		public bool ShowDownloadWindow;
		public PolicyActionType PolicyAction;
	}

	public class CustomDownloadPolicyEntity
	{
		public string ContentType;
		public string Description;
		public PolicyActionType PolicyAction;
	}

	public class DownloadPolicy : InternetPolicy
	{
		public IEnumerable<FileType> EntityPolicyList;
		/// <summary>
		/// Neither list gets a default collection, so either may be null until assigned.
		/// </summary>
		public IEnumerable<CustomDownloadPolicyEntity> CustomEntityPolicyList;
	}
}
