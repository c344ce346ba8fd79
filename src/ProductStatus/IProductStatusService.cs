/*
 * Declares the service contract for reading product status and the ProductStatus data contract it
 * returns. ProductStatusServiceClient implements the contract by forwarding over a channel.
 */
namespace LANDETRO.WebMonitor.UI.Services.ProductStatus {
    using System.Runtime.Serialization;

    /// <summary>
    /// ConfigurationName is the contract name that a client endpoint in configuration must use to
    /// bind to this interface.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.landetro.com/WebMonitor/Services/", ConfigurationName="ProductStatus.IProductStatusService")]
    public interface IProductStatusService {

        /// <summary>
        /// Action and ReplyAction must match the service's values exactly, or the request isn't
        /// dispatched to this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.landetro.com/WebMonitor/Services/IProductStatusService/GetProductStatus", ReplyAction="http://www.landetro.com/WebMonitor/Services/IProductStatusService/GetProductStatusResponse")]
        LANDETRO.WebMonitor.UI.Services.ProductStatus.ProductStatus GetProductStatus();
    }

    [DataContract(Name="ProductStatus", Namespace="http://www.landetro.com/WebMonitor/Services/")]
    public partial class ProductStatus {

        [DataMember]
        public bool NewBuildAvailable { get; set; }

        [DataMember]
        public bool NewBuildIsMajor { get; set; }

        /// <summary>
        /// Version fields are strings, so no version parsing or comparison happens on this side.
        /// </summary>
        [DataMember]
        public string NewBuildProductVersion { get; set; }

        [DataMember]
        public string NewBuildVersion { get; set; }

        [DataMember]
        public string NewBuildUrl { get; set; }
    }
}
