namespace LANDETRO.WebMonitor.UI.Services.ReportSettings
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;
using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    public class ReportSettingsServiceClient : ClientBase<IReportSettingsService>, IReportSettingsService
    {
        
        public ReportSettingsServiceClient()
        {
        }

        public ReportSettingsServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ReportSettingsServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ReportSettingsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ReportSettingsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public List<ReportEntry> GetReportEntries()
        {
            return this.Channel.GetReportEntries();
        }

        public bool AddReport(ReportData reportData, bool isCallFromXmlGenerator)
        {
            return this.Channel.AddReport(reportData, isCallFromXmlGenerator);
        }
        
        public bool UpdateReport(ReportData reportData)
        {
           return this.Channel.UpdateReport(reportData);
        }
        
        public bool RemoveReport(string reportId)
        {
            return this.Channel.RemoveReport(reportId);
        }
        
        public ReportData GetReportData(string reportId)
        {
            return this.Channel.GetReportData(reportId);
        }

        public bool SetFavorite(string reportId, bool favorite)
        {
            return this.Channel.SetFavorite(reportId, favorite);
        }

        public ReportHistory GetReportHistory(string reportId)
        {
            return this.Channel.GetReportHistory(reportId);
        }

        public void AddReportHistoryItem(string reportId, HistoryItem historyItem)
        {
             this.Channel.AddReportHistoryItem(reportId, historyItem);
        }
    }
}
