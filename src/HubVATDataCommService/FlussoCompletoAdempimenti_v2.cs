// Message contracts, data and fault types and client of the FlussoCompletoAdempimenti v2 service
// (periodic VAT data communications). Only the operations, fields and methods the code uses.
namespace HubVATDataCommService {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #region Message contracts

    [MessageContract(WrapperName="health", WrapperNamespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", IsWrapped=true)]
    public partial class health {
        /// <summary>
        /// An empty wrapper: the request body is only a health element in the v2 namespace, with
        /// nothing inside it.
        /// </summary>
        public health() {
        }
    }

    [MessageContract(WrapperName="health_response", WrapperNamespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", IsWrapped=true)]
    public partial class healthResponse {
        /// <summary>
        /// With no Name set, the body member's element is named after the field, health_response,
        /// inside the health_response wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", Order=0)]
        public string health_response;

        public healthResponse() {
        }

        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }

    [MessageContract(WrapperName="flussoCompletoAdempimenti", WrapperNamespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", IsWrapped=true)]
    public partial class flussoCompletoAdempimentiRequest1 {
        /// <summary>
        /// The whole FlussoCompletoAdempimentiRequest travels as one request element inside the
        /// flussoCompletoAdempimenti wrapper, and its fields become child elements in their
        /// XmlElement Order.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", Order=0)]
        public FlussoCompletoAdempimentiRequest request;

        public flussoCompletoAdempimentiRequest1() {
        }

        /// <summary>
        /// The message keeps a reference to the same request object the caller passed; nothing is
        /// copied.
        /// </summary>
        public flussoCompletoAdempimentiRequest1(FlussoCompletoAdempimentiRequest request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="flussoCompletoAdempimenti_response", WrapperNamespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", IsWrapped=true)]
    public partial class flussoCompletoAdempimentiResponse1 {
        /// <summary>
        /// Read from the response element of the wrapper. If the service sends the wrapper without
        /// that element, this field stays null and the public flussoCompletoAdempimenti returns
        /// null.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", Order=0)]
        public FlussoCompletoAdempimentiResponse response;

        public flussoCompletoAdempimentiResponse1() {
        }

        public flussoCompletoAdempimentiResponse1(FlussoCompletoAdempimentiResponse response) {
            this.response = response;
        }
    }

    [MessageContract(WrapperName="getInvioFileData", WrapperNamespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", IsWrapped=true)]
    public partial class getInvioFileDataRequest {
        /// <summary>
        /// Same shape as the sending request: one request element that carries an InvioFileRequest.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", Order=0)]
        public InvioFileRequest request;

        public getInvioFileDataRequest() {
        }

        public getInvioFileDataRequest(InvioFileRequest request) {
            this.request = request;
        }
    }

    [MessageContract(WrapperName="getInvioFileData_response", WrapperNamespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", IsWrapped=true)]
    public partial class getInvioFileDataResponse {
        /// <summary>
        /// As with the sending response, a missing response element leaves this null for
        /// getInvioFileData to return.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2", Order=0)]
        public InvioFileResponse response;

        public getInvioFileDataResponse() {
        }

        public getInvioFileDataResponse(InvioFileResponse response) {
            this.response = response;
        }
    }

    #endregion

    #region Data types

    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class Auth {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string securityToken { get; set; }

        [XmlElement(Order=2)]
        public string appName { get; set; }
    }

    /// <summary>
    /// A communication to send: the company's codice fiscale, transmitter and sender, the file
    /// (name and base64 content) and the signatory's codice fiscale and PIN.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class FlussoCompletoAdempimentiRequest {
        /// <summary>
        /// In the v4 messages auth is a body member of its own; here the credentials are the first
        /// element inside the request object itself.
        /// </summary>
        [XmlElement(Order=0)]
        public Auth auth { get; set; }

        [XmlElement(Order=1)]
        public string codiceFiscale { get; set; }

        [XmlElement(Order=2)]
        public string transmitterId { get; set; }

        [XmlElement(Order=3)]
        public string senderId { get; set; }

        [XmlElement(Order=4)]
        public string filename { get; set; }

        /// <summary>
        /// This is a string, not a byte array with base64Binary. The serializer writes whatever
        /// text it holds, so the caller must base64-encode the file itself.
        /// </summary>
        [XmlElement(Order=5)]
        public string base64FileContent { get; set; }

        [XmlElement(Order=6)]
        public string codiceFiscaleFirmatario { get; set; }

        [XmlElement(Order=7)]
        public string pinFirmatario { get; set; }
    }

    /// <summary>
    /// The outcome of a sending: hub id and SdI id of the communication, an address to follow it,
    /// isError and a message.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class FlussoCompletoAdempimentiResponse {
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string sdiId { get; set; }

        [XmlElement(Order=2)]
        public string url { get; set; }

        /// <summary>
        /// A bool with no Specified flag: a response that lacks this element reads as false, the
        /// same as an explicit false, so a missing isError does not show up as an error.
        /// </summary>
        [XmlElement(Order=3)]
        public bool isError { get; set; }

        [XmlElement(Order=4)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class InvioFileRequest {
        [XmlElement(Order=0)]
        public Auth auth { get; set; }

        [XmlElement(Order=1)]
        public string hubId { get; set; }
    }

    /// <summary>
    /// The state of a communication sent: its ids, the company's codice fiscale, transmitter,
    /// sender, kind (tipo), file name, year (anno) and period (periodo), state (stato) and the
    /// application that sent it.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class InvioFileResponse {
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string sdiId { get; set; }

        [XmlElement(Order=2)]
        public string codiceFiscale { get; set; }

        [XmlElement(Order=3)]
        public string transmitter { get; set; }

        [XmlElement(Order=4)]
        public string sender { get; set; }

        [XmlElement(Order=5)]
        public string tipo { get; set; }

        [XmlElement(Order=6)]
        public string fileName { get; set; }

        /// <summary>
        /// Year and period come back as strings and are not parsed here.
        /// </summary>
        [XmlElement(Order=7)]
        public string anno { get; set; }

        [XmlElement(Order=8)]
        public string periodo { get; set; }

        /// <summary>
        /// This type gives stato as free text and fixes no set of states.
        /// </summary>
        [XmlElement(Order=9)]
        public string stato { get; set; }

        [XmlElement(Order=10)]
        public string appName { get; set; }
    }

    // Fault details. The operations' XmlSerializerFormat does not set SupportFaults, so the client
    // reads these details with the DataContractSerializer: the DataContract names match the
    // contract's FaultContract names, so both serializers read and write the same XML.
    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    [DataContract(Name="validationException", Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class ValidationException {
        /// <summary>
        /// DataMember Order and XmlElement Order agree, and both take the property names, so code
        /// comes before message under either serializer.
        /// </summary>
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    [DataContract(Name="authenticationException", Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class AuthenticationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    [DataContract(Name="genericException", Namespace="http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public partial class GenericException {
        /// <summary>
        /// This service names its generic fault genericException, where the v4 and v5 namespaces
        /// use genericError. The DataContract Name follows this contract's name.
        /// </summary>
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    #endregion

    #region Client

    /// <summary>
    /// Joins the service contract with IClientChannel, so a single object carries the operations
    /// and can also be opened, closed or aborted as a channel.
    /// </summary>
    internal interface FlussoCompletoAdempimentiPortType_v2Channel : HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2, System.ServiceModel.IClientChannel {
    }

    internal partial class FlussoCompletoAdempimentiPortType_v2Client : System.ServiceModel.ClientBase<HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2>, HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2 {

        /// <summary>
        /// Address from the application configuration (the endpoint of contract
        /// "HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2"), binding as
        /// HubApiClientFactory builds it.
        /// </summary>
        public FlussoCompletoAdempimentiPortType_v2Client() :
                this(ZALVINIA.Hub.Clients.HubApiClientFactory.CreateHubAdempimentiApiClient(ZALVINIA.Hub.Clients.ConfiguredEndpoint.Address("HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2")).Endpoint) {
        }

        /// <summary>
        /// Builds the base client from only the Binding and Address of the endpoint that the
        /// parameterless constructor obtains. Any behaviors attached to that endpoint are not
        /// passed on.
        /// </summary>
        private FlussoCompletoAdempimentiPortType_v2Client(System.ServiceModel.Description.ServiceEndpoint endpoint) :
                base(endpoint.Binding, endpoint.Address) {
        }

        /// <summary>
        /// Skips the configuration and the factory: the caller supplies the binding and address
        /// directly.
        /// </summary>
        public FlussoCompletoAdempimentiPortType_v2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Each explicit interface member sends through ClientBase's Channel, which is created on
        /// first use. Communication errors and faults surface here as exceptions.
        /// </summary>
        healthResponse FlussoCompletoAdempimentiPortType_v2.health(health request) {
            return base.Channel.health(request);
        }

        flussoCompletoAdempimentiResponse1 FlussoCompletoAdempimentiPortType_v2.flussoCompletoAdempimenti(flussoCompletoAdempimentiRequest1 request) {
            return base.Channel.flussoCompletoAdempimenti(request);
        }

        /// <summary>
        /// Wraps the caller's request in the message contract, sends it and unwraps the reply, so
        /// callers work only with the data types and never with the wrapper classes.
        /// </summary>
        public FlussoCompletoAdempimentiResponse flussoCompletoAdempimenti(FlussoCompletoAdempimentiRequest request) {
            flussoCompletoAdempimentiRequest1 inValue = new flussoCompletoAdempimentiRequest1(request);
            // The cast is needed because the explicit implementation can be reached only through
            // the interface type. Calling it keeps a single path to the channel.
            flussoCompletoAdempimentiResponse1 retVal = ((FlussoCompletoAdempimentiPortType_v2)(this)).flussoCompletoAdempimenti(inValue);
            return retVal.response;
        }

        getInvioFileDataResponse FlussoCompletoAdempimentiPortType_v2.getInvioFileData(getInvioFileDataRequest request) {
            return base.Channel.getInvioFileData(request);
        }

        /// <summary>
        /// Same wrap, send and unwrap as flussoCompletoAdempimenti, used to read back the state of
        /// a communication from the hubId in the request.
        /// </summary>
        public InvioFileResponse getInvioFileData(InvioFileRequest request) {
            getInvioFileDataRequest inValue = new getInvioFileDataRequest(request);
            getInvioFileDataResponse retVal = ((FlussoCompletoAdempimentiPortType_v2)(this)).getInvioFileData(inValue);
            // This can be null when the reply carries no response element, so callers that read
            // stato or sdiId must check for it first.
            return retVal.response;
        }
    }

    #endregion
}
