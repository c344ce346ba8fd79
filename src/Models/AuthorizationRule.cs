/*
 * Ties one Windows account to its access flags and to the numeric ids in ViewDataForUsers.
 */
using System.Collections.Generic;
using LANDETRO.WebMonitor.UI.Common;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class AuthorizationRule
    {
        public WindowsAccount User { get; set; }

        public AuthorizationAccess AuthorizationAccess { get; set; }

        public IEnumerable<long> ViewDataForUsers { get; set; }


    }
}
