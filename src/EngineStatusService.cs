namespace LANDETRO.WebMonitor.UI.Services
{
    using System;
    using Converters;
    using Models;

    /// <summary>
    /// Provides all the method neccessary to retrieve Status information for engines.
    /// </summary>
    public class EngineStatusService
    {
        /// <summary>
        /// Gets the engine status string represantation based on the provided engine type.
        /// </summary>
        /// <param name="type">The engine type.</param>
        /// <returns>The engine status in the form of a string.</returns>
        public string GetEngineStatusString(EngineStatusType type)
        {
            // A new client is created for every call and is closed or aborted before returning, so
            // no channel outlives a single request.
            var client = new EngineStatus.EngineStatusServiceClient();
            try
            {
                client.Open();
                var result = client.GetEngineStatusString(type.ToEngineStatusType());
                client.Close();
                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the status of the provided engine.
        /// </summary>
        /// <param name="type">The engine type.</param>
        /// <returns>A status value.</returns>
        public Models.EngineStatus GetEngineStatus(EngineType type)
        {
            var client = new EngineStatus.EngineStatusServiceClient();
            try
            {
                client.Open();
                var engineStatus = client.GetEngineStatus(type.ToEngineType());
                client.Close();
                // The service status type is converted to the model type only after the channel is
                // closed, so a conversion failure does not leave the channel open.
                return engineStatus.ToEngineStatus();
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the engine update progress.
        /// </summary>
        /// <param name="type">The engine type.</param>
        /// <returns> Engine update progress.</returns>
        public string GetEngineUpdateStatus(EngineType type)
        {
            var client = new EngineStatus.EngineStatusServiceClient();
            try
            {
                client.Open();
                var result = client.GetEngineUpdateStatus(type.ToEngineType());
                client.Close();
                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Begins the updata for the particular engine.
        /// </summary>
        /// <param name="type">The engine type.</param>
        public void StartUpdateForEngine(EngineType type)
        {
            var client = new EngineStatus.EngineStatusServiceClient();
            try
            {
                client.Open();
                client.StartUpdateForEngine(type.ToEngineType());
                client.Close();
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Determines whether the engine is licensed or not.
        /// </summary>
        /// <param name="type">The engine type.</param>
        /// <returns>Indicates if engine is licensed or not.</returns>
        public bool GetIsEngineNotLicensed(EngineStatusType type)
        {
            // This reuses the status string call and compares it to the literal "Not Licensed.",
            // ignoring case. Any other text, including a different wording or punctuation, yields
            // false.
            var client = new EngineStatus.EngineStatusServiceClient();
            try
            {
                client.Open();
                var statusStr = client.GetEngineStatusString(type.ToEngineStatusType());
                client.Close();
                // Equals is called on the returned string, so a null status would throw. In that
                // case the catch aborts the client and rethrows the exception.
                return statusStr.Equals("Not Licensed.", StringComparison.InvariantCultureIgnoreCase);
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }
    }
}
