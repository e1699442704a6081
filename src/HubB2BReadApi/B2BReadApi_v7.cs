// Message contracts, data and fault types and client of the B2BReadApi v7 service. Only the
// operations, fields and methods the code uses.
namespace ZALVINIA.Hub.HubB2BReadApi {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #region Message contracts

    [MessageContract(WrapperName="downloadFiles", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class downloadFiles {
        /// <summary>
        /// The Order values, not the order of the fields in the class, decide the sequence in which
        /// auth, filter and pagination are written inside the downloadFiles wrapper element.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=1)]
        public Filter filter;

        /// <summary>
        /// Asks for a single page. With size 100, the second hundred documents are page 1, because
        /// page numbers start at zero.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=2)]
        public Pagination pagination;

        /// <summary>
        /// WCF creates the message through this constructor when it reads a body and then fills the
        /// fields. Until then each field is null.
        /// </summary>
        public downloadFiles() {
        }

        /// <summary>
        /// The three parts are stored as passed, with no copies or null checks.
        /// </summary>
        public downloadFiles(Auth auth, Filter filter, Pagination pagination) {
            this.auth = auth;
            this.filter = filter;
            this.pagination = pagination;
        }
    }

    [MessageContract(WrapperName="downloadFiles_response", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class downloadFilesResponse {
        /// <summary>
        /// Under the XmlSerializer, each array entry is a child element named document inside
        /// documents. IsNullable=false means entries are never written as xsi:nil.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        [XmlArrayItem("document", IsNullable=false)]
        public Document[] documents;

        /// <summary>
        /// Tells which page came back and how many pages exist. To read everything, ask for number
        /// + 1 while it stays below totalPages; totalPages 3 gives pages 0, 1 and 2.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=1)]
        public Page page;

        public downloadFilesResponse() {
        }

        /// <summary>
        /// Used when a response object is built by hand. Both values are stored as given.
        /// </summary>
        public downloadFilesResponse(Document[] documents, Page page) {
            this.documents = documents;
            this.page = page;
        }
    }

    [MessageContract(WrapperName="health", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class health {
        /// <summary>
        /// The request body is only the empty health wrapper element, since the class declares no
        /// body members.
        /// </summary>
        public health() {
        }
    }

    [MessageContract(WrapperName="health_response", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class healthResponse {
        /// <summary>
        /// The single body part of the reply, kept as the raw string the service returns.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        public string health_response;

        public healthResponse() {
        }

        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }

    [MessageContract(WrapperName="listFiles", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class listFiles {
        /// <summary>
        /// listFiles carries the same three parts in the same order as downloadFiles. Only the
        /// wrapper name differs, so one set of Auth, Filter and Pagination objects serves both.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=1)]
        public Filter filter;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=2)]
        public Pagination pagination;

        public listFiles() {
        }

        public listFiles(Auth auth, Filter filter, Pagination pagination) {
            this.auth = auth;
            this.filter = filter;
            this.pagination = pagination;
        }
    }

    [MessageContract(WrapperName="listFiles_response", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class listFilesResponse {
        /// <summary>
        /// Uses the same document element naming as downloadFilesResponse. Both responses hold the
        /// same Document type.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        [XmlArrayItem("document", IsNullable=false)]
        public Document[] documents;

        /// <summary>
        /// Same paging rule as downloadFilesResponse.page: the last page has number totalPages - 1.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=1)]
        public Page page;

        public listFilesResponse() {
        }

        public listFilesResponse(Document[] documents, Page page) {
            this.documents = documents;
            this.page = page;
        }
    }

    /// <summary>
    /// Documents whose status changed between two timestamps (milliseconds since 1970-01-01 UTC),
    /// optionally restricted to a status name, a transmitter, senders and recipients (a null or
    /// empty value does not restrict).
    /// </summary>
    [MessageContract(WrapperName="listChangesFrom", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class listChangesFrom {
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        /// <summary>
        /// Start of the window in milliseconds since the epoch. A one-hour window has to - from =
        /// 3,600,000.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=1)]
        public long from;

        /// <summary>
        /// End of the window, in the same unit as from.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=2)]
        public long to;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=3)]
        public string statusName;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=4)]
        public string transmitterId;

        /// <summary>
        /// Each sender id is written as its own senderId child element inside senderIds.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=5)]
        [XmlArrayItem("senderId", IsNullable=false)]
        public string[] senderIds;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=6)]
        [XmlArrayItem("recipientId", IsNullable=false)]
        public string[] recipientIds;

        /// <summary>
        /// Pages over the changed documents, with the same zero-based numbering as listFiles.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=7)]
        public Pagination pagination;

        public listChangesFrom() {
        }

        /// <summary>
        /// The parameters follow body Order 0 to 7, so a positional call lines up with the element
        /// sequence on the wire.
        /// </summary>
        public listChangesFrom(Auth auth, long from, long to, string statusName, string transmitterId, string[] senderIds, string[] recipientIds, Pagination pagination) {
            this.auth = auth;
            this.from = from;
            this.to = to;
            this.statusName = statusName;
            this.transmitterId = transmitterId;
            this.senderIds = senderIds;
            this.recipientIds = recipientIds;
            this.pagination = pagination;
        }
    }

    [MessageContract(WrapperName="listChangesFrom_response", WrapperNamespace="http://schema.read.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class listChangesFromResponse {
        /// <summary>
        /// Documents whose status changed in the window, one document element each.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=0)]
        [XmlArrayItem("document", IsNullable=false)]
        public Document[] documents;

        [MessageBodyMember(Namespace="http://schema.read.b2b.hub.solradex.com/v7", Order=1)]
        public Page page;

        public listChangesFromResponse() {
        }

        public listChangesFromResponse(Document[] documents, Page page) {
            this.documents = documents;
            this.page = page;
        }
    }

    #endregion

    #region Data types

    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Auth {
        /// <summary>
        /// id, securityToken and appName are written in this order inside auth. Every request type
        /// here except health carries one Auth.
        /// </summary>
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string securityToken { get; set; }

        [XmlElement(Order=2)]
        public string appName { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Identifier {
        /// <summary>
        /// Identifier is the key type both in Filter.identifiers and in each returned Document, so
        /// a value read from a listing can be placed in a filter without conversion.
        /// </summary>
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string packageId { get; set; }

        [XmlElement(Order=2)]
        public string batchId { get; set; }
    }

    /// <summary>
    /// Selects documents: by identifiers, or by transmitter, senders, recipients, status name,
    /// flow type and active flag (a null or empty value does not restrict).
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Filter {
        /// <summary>
        /// Written as an identifiers element with one identifier child per entry.
        /// </summary>
        [XmlArray(Order=0)]
        [XmlArrayItem("identifier", IsNullable=false)]
        public Identifier[] identifiers { get; set; }

        [XmlElement(Order=1)]
        public string transmitterId { get; set; }

        [XmlArray(Order=2)]
        [XmlArrayItem("senderId", IsNullable=false)]
        public string[] senderIds { get; set; }

        [XmlArray(Order=3)]
        [XmlArrayItem("recipientId", IsNullable=false)]
        public string[] recipientIds { get; set; }

        [XmlElement(Order=4)]
        public string statusName { get; set; }

        [XmlElement(Order=5)]
        public string flowType { get; set; }

        /// <summary>
        /// Sent only when statusActiveSpecified is true. Setting this to true or false on its own
        /// changes nothing on the wire.
        /// </summary>
        [XmlElement(Order=6)]
        public bool statusActive { get; set; }

        /// <summary>
        /// Follows the XmlSerializer Specified convention: while this is false, statusActive is
        /// left out, so the filter does not restrict on the active flag.
        /// </summary>
        [XmlIgnore]
        public bool statusActiveSpecified { get; set; }
    }

    /// <summary>
    /// The page asked for: zero-based page number and page size.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Pagination {
        /// <summary>
        /// Zero-based number of the page asked for.
        /// </summary>
        [XmlElement(Order=0)]
        public int page { get; set; }

        /// <summary>
        /// Number of documents per page.
        /// </summary>
        [XmlElement(Order=1)]
        public int size { get; set; }
    }

    /// <summary>
    /// The page returned: its zero-based number and the total number of pages.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Page {
        [XmlElement(Order=0)]
        public int number { get; set; }

        /// <summary>
        /// Total page count for the query; number runs from 0 to totalPages - 1.
        /// </summary>
        [XmlElement(Order=1)]
        public int totalPages { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Hash {
        [XmlElement(Order=0)]
        public string type { get; set; }

        [XmlElement(Order=1)]
        public string value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Metadata {
        [XmlElement(Order=0)]
        public string id { get; set; }

        /// <summary>
        /// DataType date maps to xs:date. The time of day is dropped when the value is written and
        /// is midnight when it is read.
        /// </summary>
        [XmlElement(DataType="date", Order=1)]
        public DateTime date { get; set; }

        [XmlElement(Order=2)]
        public string name { get; set; }

        [XmlElement(Order=3)]
        public long size { get; set; }

        [XmlElement(Order=4)]
        public Hash hash { get; set; }

        [XmlElement(Order=5)]
        public string annotation { get; set; }
    }

    /// <summary>
    /// One status of a document. timestamp counts milliseconds since 1970-01-01 UTC; hubName is the
    /// name the hub gave the file; extId, code and type identify the status at an external source
    /// (e.g. the SdI id, its outcome code and "SDI").
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Status {
        [XmlElement(Order=0)]
        public string name { get; set; }

        [XmlElement(Order=1)]
        public string description { get; set; }

        /// <summary>
        /// Milliseconds since the epoch. DateTimeOffset.FromUnixTimeMilliseconds turns it into an
        /// instant; 1000 is one second past the epoch. GetCurrentStatus and GetHubCurrentStatus
        /// compare this value to pick the latest status.
        /// </summary>
        [XmlElement(Order=2)]
        public long timestamp { get; set; }

        [XmlElement(Order=3)]
        public string hubName { get; set; }

        [XmlElement(Order=4)]
        public string extId { get; set; }

        [XmlElement(Order=5)]
        public string code { get; set; }

        [XmlElement(Order=6)]
        public string type { get; set; }

        /// <summary>
        /// Meaningful only when activeSpecified is true; IsActive returns null otherwise.
        /// </summary>
        [XmlElement(Order=7)]
        public bool active { get; set; }

        /// <summary>
        /// Set by the XmlSerializer when the active element is present in the reply.
        /// </summary>
        [XmlIgnore]
        public bool activeSpecified { get; set; }
    }

    /// <summary>
    /// The statuses of a document from one source (key, e.g. "HUB"), oldest first.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class MapStatusListItem {
        [XmlElement(Order=0)]
        public string key { get; set; }

        /// <summary>
        /// Each status in the list is a status child element.
        /// </summary>
        [XmlArray(Order=1)]
        [XmlArrayItem("status", IsNullable=false)]
        public Status[] value { get; set; }
    }

    /// <summary>
    /// A document as listed or downloaded. status maps each source to its statuses; receiptDate is
    /// the delivery date, when there is one; content is filled by downloadFiles only.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class Document {
        [XmlElement(Order=0)]
        public Identifier identifier { get; set; }

        [XmlElement(Order=1)]
        public string transmitterId { get; set; }

        [XmlElement(Order=2)]
        public string senderId { get; set; }

        [XmlElement(Order=3)]
        public string recipientId { get; set; }

        [XmlElement(Order=4)]
        public string flowType { get; set; }

        [XmlElement(Order=5)]
        public Metadata metadata { get; set; }

        /// <summary>
        /// Each map entry is an item child element. GetCurrentStatus and GetHubCurrentStatus walk
        /// these entries.
        /// </summary>
        [XmlArray(Order=6)]
        [XmlArrayItem("item", IsNullable=false)]
        public MapStatusListItem[] status { get; set; }

        /// <summary>
        /// When the element is absent, this keeps its default value, DateTime.MinValue. Read it
        /// through receiptDateSpecified or GetReceiptDate.
        /// </summary>
        [XmlElement(Order=7)]
        public DateTime receiptDate { get; set; }

        [XmlIgnore]
        public bool receiptDateSpecified { get; set; }

        /// <summary>
        /// The serializer decodes the base64 text into this array, so the whole file is held in
        /// memory.
        /// </summary>
        [XmlElement(DataType="base64Binary", Order=8)]
        public byte[] content { get; set; }
    }

    // Fault details. The DataContract names match the contract's FaultContract names, so a detail
    // reads and writes the same XML through the XmlSerializer and the DataContractSerializer.
    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    [DataContract(Name="genericError", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class GenericError {
        /// <summary>
        /// XmlElement and DataMember carry the same Order, so code comes before message under
        /// either serializer.
        /// </summary>
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    [DataContract(Name="validationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    public partial class ValidationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
    [DataContract(Name="authenticationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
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

    /// <summary>
    /// Joins the service contract with IClientChannel, so one reference can call the operations and
    /// also be opened, closed or aborted.
    /// </summary>
    internal interface B2BReadApiPortType_v7Channel : ZALVINIA.Hub.HubB2BReadApi.B2BReadApiPortType_v7, System.ServiceModel.IClientChannel {
    }

    internal partial class B2BReadApiPortType_v7Client : System.ServiceModel.ClientBase<ZALVINIA.Hub.HubB2BReadApi.B2BReadApiPortType_v7>, ZALVINIA.Hub.HubB2BReadApi.B2BReadApiPortType_v7 {

        /// <summary>
        /// Address from the application configuration (the endpoint of contract
        /// "HubB2BReadApi.B2BReadApiPortType_v7"), binding as HubApiClientFactory builds it.
        /// </summary>
        public B2BReadApiPortType_v7Client() :
                this(ZALVINIA.Hub.Clients.HubApiClientFactory.CreateHubReadApiClient(ZALVINIA.Hub.Clients.ConfiguredEndpoint.Address("HubB2BReadApi.B2BReadApiPortType_v7")).Endpoint) {
        }

        /// <summary>
        /// Builds the client from the binding and address of an endpoint made by
        /// HubApiClientFactory. Only those two values are taken over from that endpoint.
        /// </summary>
        private B2BReadApiPortType_v7Client(System.ServiceModel.Description.ServiceEndpoint endpoint) :
                base(endpoint.Binding, endpoint.Address) {
        }

        /// <summary>
        /// Uses the binding and address given, with no lookup in configuration.
        /// </summary>
        public B2BReadApiPortType_v7Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit implementation of the contract: hands the wrapped request to base.Channel,
        /// which ClientBase creates on first use. A SOAP fault comes back as a thrown exception,
        /// not as a response.
        /// </summary>
        downloadFilesResponse B2BReadApiPortType_v7.downloadFiles(downloadFiles request) {
            return base.Channel.downloadFiles(request);
        }

        /// <summary>
        /// Flattened form of downloadFiles: wraps the three arguments in a request, calls the
        /// service, and splits the reply into the documents (returned) and the page (out).
        /// </summary>
        public Document[] downloadFiles(Auth auth, Filter filter, Pagination pagination, out Page page) {
            downloadFiles inValue = new downloadFiles(auth, filter, pagination);
            // The cast is needed because the message-level method is an explicit interface
            // implementation, reachable only through the interface type.
            downloadFilesResponse retVal = ((B2BReadApiPortType_v7)(this)).downloadFiles(inValue);
            // page is assigned only if the call returns; a fault throws before this line. The
            // documents array is returned as deserialized and is not replaced with an empty one.
            page = retVal.page;
            return retVal.documents;
        }

        /// <summary>
        /// health has only this message-level form, so callers reach it through the
        /// B2BReadApiPortType_v7 interface.
        /// </summary>
        healthResponse B2BReadApiPortType_v7.health(health request) {
            return base.Channel.health(request);
        }

        listFilesResponse B2BReadApiPortType_v7.listFiles(listFiles request) {
            return base.Channel.listFiles(request);
        }

        /// <summary>
        /// Same flattening as downloadFiles, applied to listFiles.
        /// </summary>
        public Document[] listFiles(Auth auth, Filter filter, Pagination pagination, out Page page) {
            listFiles inValue = new listFiles(auth, filter, pagination);
            listFilesResponse retVal = ((B2BReadApiPortType_v7)(this)).listFiles(inValue);
            page = retVal.page;
            return retVal.documents;
        }

        listChangesFromResponse B2BReadApiPortType_v7.listChangesFrom(listChangesFrom request) {
            return base.Channel.listChangesFrom(request);
        }

        /// <summary>
        /// Flattened listChangesFrom: the eight arguments go into the request in body order, and
        /// the reply is split into documents and page as in the other list calls.
        /// </summary>
        public Document[] listChangesFrom(Auth auth, long from, long to, string statusName, string transmitterId, string[] senderIds, string[] recipientIds, Pagination pagination, out Page page) {
            listChangesFrom inValue = new listChangesFrom(auth, from, to, statusName, transmitterId, senderIds, recipientIds, pagination);
            listChangesFromResponse retVal = ((B2BReadApiPortType_v7)(this)).listChangesFrom(inValue);
            page = retVal.page;
            return retVal.documents;
        }
    }

    #endregion
}
