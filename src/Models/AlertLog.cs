/*
 * One logged alert with name, user, message and time, plus IsSecurity and IsMonitoring flags that
 * are set independently.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class AlertLog
	{
		public string Name { get; set; }

		public string User { get; set; }

		public string Message { get; set; }

		public DateTime Time { get; set; }

        public bool IsSecurity { get; set; }

		public bool IsMonitoring { get; set; }
	}
}
