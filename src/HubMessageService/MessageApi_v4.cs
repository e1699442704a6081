// Message contracts, data and fault types and client of the MessageApi v4 service (the SdI
// messages about a document). Only the operations, fields and methods the code uses.
namespace ZALVINIA.Hub.HubMessageService {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #region Message contracts

    /// <summary>
    /// The messages of document hubId, from position index (0: from the first one).
    /// </summary>
    [MessageContract(WrapperName="downloadMessages", WrapperNamespace="http://schema.b2b.hub.solradex.com/v4", IsWrapped=true)]
    internal partial class downloadMessages {
        [MessageBodyMember(Namespace="http://schema.b2b.hub.solradex.com/v4", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.b2b.hub.solradex.com/v4", Order=1)]
        public string hubId;

        [MessageBodyMember(Namespace="http://schema.b2b.hub.solradex.com/v4", Order=2)]
        public long index;

        public downloadMessages() {
        }

        public downloadMessages(Auth auth, string hubId, long index) {
            this.auth = auth;
            this.hubId = hubId;
            this.index = index;
        }
    }

    /// <summary>
    /// The messages found and the index to ask for next time (position after the last one).
    /// </summary>
    [MessageContract(WrapperName="downloadMessages_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v4", IsWrapped=true)]
    internal partial class downloadMessagesResponse {
        [MessageBodyMember(Namespace="http://schema.b2b.hub.solradex.com/v4", Order=0)]
        [XmlArrayItem("message", IsNullable=false)]
        public Message[] messages;

        [MessageBodyMember(Namespace="http://schema.b2b.hub.solradex.com/v4", Order=1)]
        public string expectedIndex;

        public downloadMessagesResponse() {
        }

        public downloadMessagesResponse(Message[] messages, string expectedIndex) {
            this.messages = messages;
            this.expectedIndex = expectedIndex;
        }
    }

    [MessageContract(WrapperName="health", WrapperNamespace="http://schema.b2b.hub.solradex.com/v4", IsWrapped=true)]
    internal partial class health {
        public health() {
        }
    }

    [MessageContract(WrapperName="health_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v4", IsWrapped=true)]
    internal partial class healthResponse {
        [MessageBodyMember(Namespace="http://schema.b2b.hub.solradex.com/v4", Order=0)]
        public string health_response;

        public healthResponse() {
        }

        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }

    #endregion

    #region Data types

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class Auth {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string securityToken { get; set; }

        [XmlElement(Order=2)]
        public string appName { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class Hash {
        [XmlElement(Order=0)]
        public string type { get; set; }

        [XmlElement(Order=1)]
        public string value { get; set; }
    }

    /// <summary>
    /// The SdI side of a message: the SdI's id of the document and the notice type ("RC", "NS",
    /// "MC", "NE", "DT", "AT", "NR" ...).
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class Sdi {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string type { get; set; }
    }

    /// <summary>
    /// One SdI message about the document hubId: its own id and type, file name, description, size,
    /// hash and content, and its SdI data.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class Message {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string hubId { get; set; }

        [XmlElement(Order=2)]
        public string type { get; set; }

        [XmlElement(Order=3)]
        public string name { get; set; }

        [XmlElement(Order=4)]
        public string description { get; set; }

        [XmlElement(Order=5)]
        public long size { get; set; }

        [XmlElement(Order=6)]
        public Hash hash { get; set; }

        [XmlElement(DataType="base64Binary", Order=7)]
        public byte[] content { get; set; }

        [XmlElement(Order=8)]
        public Sdi sdi { get; set; }
    }

    // Fault details. The DataContract names match the contract's FaultContract names, so a detail
    // reads and writes the same XML through the XmlSerializer and the DataContractSerializer.
    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    [DataContract(Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class GenericError {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    [DataContract(Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class ValidationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v4")]
    [DataContract(Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v4")]
    public partial class AuthenticationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    #endregion

    #region Client

    internal interface MessageApiPortType_v4Channel : ZALVINIA.Hub.HubMessageService.MessageApiPortType_v4, System.ServiceModel.IClientChannel {
    }

    internal partial class MessageApiPortType_v4Client : System.ServiceModel.ClientBase<ZALVINIA.Hub.HubMessageService.MessageApiPortType_v4>, ZALVINIA.Hub.HubMessageService.MessageApiPortType_v4 {

        /// <summary>
        /// Address from the application configuration (the endpoint of contract
        /// "HubMessageService.MessageApiPortType_v4"), binding as HubApiClientFactory builds it.
        /// </summary>
        public MessageApiPortType_v4Client() :
                this(ZALVINIA.Hub.Clients.HubApiClientFactory.CreateHubMessageApiClient(ZALVINIA.Hub.Clients.ConfiguredEndpoint.Address("HubMessageService.MessageApiPortType_v4")).Endpoint) {
        }

        private MessageApiPortType_v4Client(System.ServiceModel.Description.ServiceEndpoint endpoint) :
                base(endpoint.Binding, endpoint.Address) {
        }

        public MessageApiPortType_v4Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        downloadMessagesResponse MessageApiPortType_v4.downloadMessages(downloadMessages request) {
            return base.Channel.downloadMessages(request);
        }

        public Message[] downloadMessages(Auth auth, string hubId, long index, out string expectedIndex) {
            downloadMessages inValue = new downloadMessages(auth, hubId, index);
            downloadMessagesResponse retVal = ((MessageApiPortType_v4)(this)).downloadMessages(inValue);
            expectedIndex = retVal.expectedIndex;
            return retVal.messages;
        }

        healthResponse MessageApiPortType_v4.health(health request) {
            return base.Channel.health(request);
        }
    }

    #endregion
}
