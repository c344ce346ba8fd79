/*
 * Holds one TraceSource for the UI services, created at Warning level and shared through a static
 * read-only property.
 */
using System.Diagnostics;

namespace LANDETRO.WebMonitor.UI.Services
{
    public class Log
    {
        private static TraceSource traceSource = new TraceSource("WebMon.UI.Services", SourceLevels.Warning);

        public static TraceSource Trace
        {
          get
          {
            return traceSource;
          }
        }
    }
}
