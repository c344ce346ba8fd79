using System;

namespace LANDETRO.WebMonitor.UI.Common.Attributes
{
    /// <summary>
    /// Marks a data-provider method whose duration is worth profiling.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ProfileAttribute : Attribute
    {
    }
}
