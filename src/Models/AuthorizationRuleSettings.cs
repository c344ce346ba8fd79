/*
 * Named rule keyed by a Guid; unlike AuthorizationRule, it can apply to several accounts and lists
 * ViewDataFor as WindowsAccount objects rather than numeric ids.
 */
using System;
using System.Collections.Generic;
using LANDETRO.WebMonitor.UI.Common;
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class AuthorizationRuleSettings
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public IEnumerable<WindowsAccount> ApplyTo { get; set; }

        public IEnumerable<WindowsAccount> ViewDataFor { get; set; }

        public AuthorizationAccess AuthorizationAccess { get; set; }

    }
}
