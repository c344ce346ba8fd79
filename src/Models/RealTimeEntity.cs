namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Represents an entity of data in the real time chart.
    /// </summary>
    public class RealTimeEntity
    {
        /// <summary>
        /// Label of one series point in the live chart.
        /// </summary>
        public string Name;
        public long Bandwidth;
        public long Requests;
    }
}
