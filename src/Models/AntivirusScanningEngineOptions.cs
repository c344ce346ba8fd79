/*
 * Three independent switches for triggering an action on suspicious, corrupted or hidden files;
 * each defaults to false.
 */
using System;
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class AntivirusScanningEngineOptions
    {
        public Boolean IsTriggerActionForSuspiciousFilesEnabled { get; set; }

        public Boolean IsTriggerActionForCorruptedFilesEnabled { get; set; }
        
        public Boolean IsTriggerActionForHiddenFilesEnabled { get; set; }
    }
}
