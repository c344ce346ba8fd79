namespace LANDETRO.WebMonitor.UI.Services.Models
{
    /// <summary>
    /// Represents a connection with the proxy stripped down to be used by an ajax call.
    /// </summary>
    public class RealTimeConnection
    {
        /// <summary>
        /// Represents the connection unique ID.
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Represents the connection password needed for disconnecting.
        /// </summary>
        public uint KillPass { get; set; }

        /// <summary>
        /// Represents the IP address of the connection.
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// Represents the username of the connection.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Represents the amount of downloaded data on the current connection.
        /// </summary>
        public long Downloaded { get; set; }

        /// <summary>
        /// Represents the amount of uploaded data on the current connection.
        /// </summary>
        public long Uploaded { get; set; }

        /// <summary>
        /// Represents the connection current URL.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Represents the request status from the current connection.
        /// </summary>
        public string RequestStatus { get; set; }

        /// <summary>
        /// Represents a string containing User and IP of the client, alongside current status.
        /// </summary>
        public string IPUser { get; set; }
    }
}
