/*
 * A WCF client for engine state. Two calls return text, one returns an EngineStatus object, and
 * StartUpdateForEngine starts an update. Each call is forwarded unchanged to the channel.
 */
namespace LANDETRO.WebMonitor.UI.Services.EngineStatus {

    public partial class EngineStatusServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.EngineStatus.IEngineStatusService>, LANDETRO.WebMonitor.UI.Services.EngineStatus.IEngineStatusService {

        public string GetEngineStatusString(EngineStatusType type) {
            return base.Channel.GetEngineStatusString(type);
        }

        public EngineStatus GetEngineStatus(EngineType type) {
            return base.Channel.GetEngineStatus(type);
        }

        public string GetEngineUpdateStatus(EngineType type) {
            return base.Channel.GetEngineUpdateStatus(type);
        }

        /// <summary>
        /// Returns nothing. Afterwards the only status this client offers is GetEngineUpdateStatus
        /// for the same EngineType.
        /// </summary>
        public void StartUpdateForEngine(EngineType type) {
            base.Channel.StartUpdateForEngine(type);
        }
    }
}
