/*
 * Flat record of one connection: user and IP, traffic totals, status, the requested URL, domain
 * and site, category, reputation and timing.
 */
using System.ServiceModel;
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ConnectionData
    {
        public string User { get; set; }
        public string IP { get; set; }
        /// <summary>
        /// Traffic totals are unsigned 64-bit, so they can never be negative.
        /// </summary>
        public UInt64 BytesReceived { get; set; }
        public UInt64 BytesSent { get; set; }
        public string Status { get; set; }
        public string URL { get; set; }
        public string Domain { get; set; }
        public string Site { get; set; }
        public UInt32 Order { get; set; }
        public DateTime EndTime { get; set; }
        public UInt32 KillID { get; set; }
        public UInt32 KillPass { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Stored as a single byte, so it ranges from 0 to 255.
        /// </summary>
        public byte ReputationIndex { get; set; }
        public bool IsActive { get; set; }
        public string IPUser { get; set; }
    }
}
