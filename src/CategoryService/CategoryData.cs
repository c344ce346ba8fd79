/*
 * Holds what GetCategory returns for one URL: a list of category names and one integer reputation
 * index, both filled by the service.
 */
namespace LANDETRO.WebMonitor.UI.Services.CategoryService {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="CategoryData", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class CategoryData {

        [DataMember]
        public List<string> Names { get; set; }

        [DataMember]
        public int ReputationIndex { get; set; }
    }
}
