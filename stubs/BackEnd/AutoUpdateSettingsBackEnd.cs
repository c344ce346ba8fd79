// Stand-in for the product's back-end service: the engines' auto-update settings, kept in memory.
using System.Collections.Generic;
using LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings;

namespace BackEnd
{
    public class AutoUpdateSettingsBackEnd : IAutoUpdateSettingsService
    {
        private static readonly Dictionary<EngineType, EngineAutoUpdateSettings> Settings = new Dictionary<EngineType, EngineAutoUpdateSettings>();

        public EngineAutoUpdateSettings GetAutoUpdateSettings(EngineType engineType)
        {
            return Find(engineType);
        }

        public bool SetAutoUpdateSettings(EngineType engineType, EngineAutoUpdateSettings settings)
        {
            lock (Settings)
            {
                Settings[engineType] = settings;
            }
            return true;
        }

        /// <summary>The engine's saved settings, or the defaults for an engine never set; the engine status stand-in reads them too.</summary>
        internal static EngineAutoUpdateSettings Find(EngineType engineType)
        {
            lock (Settings)
            {
                EngineAutoUpdateSettings settings;
                return Settings.TryGetValue(engineType, out settings)
                           ? settings
                           : new EngineAutoUpdateSettings { Enabled = true, CheckInterval = 60, NotifySuccessfullUpdates = false };
            }
        }
    }
}
