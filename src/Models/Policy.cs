/*
 * Base fields shared by InternetPolicy and its subclass: Guid ID, enabled and default flags, name,
 * description and integer order.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class Policy
	{
        public Guid ID { get; set; }

        public bool Enabled { get; set; }

        public bool Default { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Order { get; set; }

	}
}
