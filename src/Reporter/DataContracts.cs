/*
 * Data contracts for report output: ReportDataTables pairs a DataTable with its name, an RDLC path
 * and a subreport name. ReportParam is a name and value pair whose value is a string.
 * ReporterBasicFilter declares no members in this part.
 */
namespace LANDETRO.WebMonitor.UI.Services.Reporter {
    using System.Runtime.Serialization;

    [DataContract(Name="ReporterBasicFilter", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ReporterBasicFilter {
    }

    [DataContract(Name="ReportDataTables", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ReportDataTables {

        [DataMember]
        public System.Data.DataTable DataTable { get; set; }

        [DataMember]
        public string DataTableName { get; set; }

        [DataMember]
        public string RdlcPath { get; set; }

        [DataMember]
        public string SubreportName { get; set; }
    }

    [DataContract(Name="ReportParam", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ReportParam {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
