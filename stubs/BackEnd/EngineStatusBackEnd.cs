// Stand-in for the product's back-end service: the scanning engines' status, from data/engines.csv.
using System;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.EngineStatus;
using AutoUpdateEngineType = LANDETRO.WebMonitor.UI.Services.AutoUpdateSettings.EngineType;

namespace BackEnd
{
    public class EngineStatusBackEnd : IEngineStatusService
    {
        /// <summary>The licence is refused, so every engine's licence status reads exactly this.</summary>
        private const string NotLicensed = "Not Licensed.";

        /// <summary>One record per engine type: engine, status, update text.</summary>
        private static readonly string[][] Engines = Data.Rows("engines.csv").ToArray();

        public string GetEngineStatusString(EngineStatusType type)
        {
            var name = type.ToString();
            if (name.EndsWith("LicenceStatus") || name.EndsWith("LicenseStatus"))
            {
                return NotLicensed;
            }
            var engine = Engines.Single(r => name.StartsWith(r[0]));
            var settings = AutoUpdateSettingsBackEnd.Find((AutoUpdateEngineType)Enum.Parse(typeof(AutoUpdateEngineType), engine[0]));
            return string.Format("{0}. Automatic updates {1}.", engine[1],
                                 settings.Enabled ? "on, checked every " + settings.CheckInterval : "off");
        }

        public EngineStatus GetEngineStatus(EngineType type)
        {
            return (EngineStatus)Enum.Parse(typeof(EngineStatus), Find(type)[1]);
        }

        public string GetEngineUpdateStatus(EngineType type)
        {
            return Find(type)[2];
        }

        public void StartUpdateForEngine(EngineType type)
        {
            // Every engine is unlicensed while the licence is refused, and an unlicensed engine does
            // not update: its record stays as it was.
        }

        private static string[] Find(EngineType type)
        {
            return Engines.Single(r => r[0] == type.ToString());
        }
    }
}
