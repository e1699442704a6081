// Message contracts, data and fault types and client of the B2BWriteApi v7 service. Only the
// operations, fields and methods the code uses.
namespace ZALVINIA.Hub.HubB2BWriteApi {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #region Message contracts

    [MessageContract(WrapperName="acceptFiles", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class acceptFiles {
        /// <summary>
        /// auth comes first in the acceptFiles body. This Auth is the write namespace's own type,
        /// so an Auth built for the read client cannot be passed here, even with the same values.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        /// <summary>
        /// One entry per document, each written as a reason child. A Reason pairs a hubId with a
        /// description.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        [XmlArrayItem("reason", IsNullable=false)]
        public Reason[] reasons;

        public acceptFiles() {
        }

        /// <summary>
        /// Stores auth and the reasons array as passed, without copies.
        /// </summary>
        public acceptFiles(Auth auth, Reason[] reasons) {
            this.auth = auth;
            this.reasons = reasons;
        }
    }

    [MessageContract(WrapperName="acceptFiles_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class acceptFilesResponse {
        /// <summary>
        /// The only body part of the reply; the client wrapper returns it unchanged as a string.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string version;

        public acceptFilesResponse() {
        }

        public acceptFilesResponse(string version) {
            this.version = version;
        }
    }

    [MessageContract(WrapperName="rejectFiles", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class rejectFiles {
        /// <summary>
        /// rejectFiles has the same body as acceptFiles, auth then reasons. Only the wrapper name
        /// separates the two operations, so the request class chosen alone decides which one runs.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        /// <summary>
        /// Same reason list layout as in acceptFiles.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        [XmlArrayItem("reason", IsNullable=false)]
        public Reason[] reasons;

        public rejectFiles() {
        }

        public rejectFiles(Auth auth, Reason[] reasons) {
            this.auth = auth;
            this.reasons = reasons;
        }
    }

    [MessageContract(WrapperName="rejectFiles_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class rejectFilesResponse {
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string version;

        public rejectFilesResponse() {
        }

        public rejectFilesResponse(string version) {
            this.version = version;
        }
    }

    [MessageContract(WrapperName="confirmDownloads", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class confirmDownloads {
        /// <summary>
        /// auth first, then the list of hub ids.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        /// <summary>
        /// Each id is written as its own hubId child element inside hubIds.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        [XmlArrayItem("hubId", IsNullable=false)]
        public string[] hubIds;

        public confirmDownloads() {
        }

        public confirmDownloads(Auth auth, string[] hubIds) {
            this.auth = auth;
            this.hubIds = hubIds;
        }
    }

    [MessageContract(WrapperName="confirmDownloads_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class confirmDownloadsResponse {
        /// <summary>
        /// The reply carries only version, as in acceptFiles and rejectFiles.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string version;

        public confirmDownloadsResponse() {
        }

        public confirmDownloadsResponse(string version) {
            this.version = version;
        }
    }

    [MessageContract(WrapperName="uploadFiles", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class uploadFiles {
        /// <summary>
        /// The Order values fix the sequence auth, transmitterId, groupId, uploads inside
        /// uploadFiles.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        /// <summary>
        /// Sent once for the whole request, while each Upload carries its own sender and recipient.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        public string transmitterId;

        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=2)]
        public string groupId;

        /// <summary>
        /// Each entry is an upload child element; one request can carry several uploads, each with
        /// several files.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=3)]
        [XmlArrayItem("upload", IsNullable=false)]
        public Upload[] uploads;

        public uploadFiles() {
        }

        public uploadFiles(Auth auth, string transmitterId, string groupId, Upload[] uploads) {
            this.auth = auth;
            this.transmitterId = transmitterId;
            this.groupId = groupId;
            this.uploads = uploads;
        }
    }

    [MessageContract(WrapperName="uploadFiles_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class uploadFilesResponse {
        /// <summary>
        /// version comes first in the reply, before the documents.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string version;

        /// <summary>
        /// One document element per entry. The wrapper returns this array as deserialized.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        [XmlArrayItem("document", IsNullable=false)]
        public Document[] documents;

        public uploadFilesResponse() {
        }

        public uploadFilesResponse(string version, Document[] documents) {
            this.version = version;
            this.documents = documents;
        }
    }

    [MessageContract(WrapperName="health", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class health {
        /// <summary>
        /// The request is the bare health wrapper, with no body members.
        /// </summary>
        public health() {
        }
    }

    [MessageContract(WrapperName="health_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class healthResponse {
        /// <summary>
        /// Single string body part of the reply.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string health_response;

        public healthResponse() {
        }

        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }

    [MessageContract(WrapperName="sendAction", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class sendAction {
        /// <summary>
        /// The sendAction body is auth, hubId, action and extraData, in that Order.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        public string hubId;

        /// <summary>
        /// action is sent as a plain string; nothing here checks its value.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=2)]
        public string action;

        /// <summary>
        /// Extra name/value pairs, each written as an entry child inside extraData.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=3)]
        [XmlArrayItem("entry", IsNullable=false)]
        public Entry[] extraData;

        public sendAction() {
        }

        public sendAction(Auth auth, string hubId, string action, Entry[] extraData) {
            this.auth = auth;
            this.hubId = hubId;
            this.action = action;
            this.extraData = extraData;
        }
    }

    [MessageContract(WrapperName="sendAction_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class sendActionResponse {
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string version;

        public sendActionResponse() {
        }

        public sendActionResponse(string version) {
            this.version = version;
        }
    }

    /// <summary>
    /// Makes the document hubId available to the subject subjectId (e.g. an accountant's fiscal id).
    /// </summary>
    [MessageContract(WrapperName="shareFile", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class shareFile {
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=1)]
        public string hubId;

        /// <summary>
        /// Sent as a plain string after hubId.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=2)]
        public string subjectId;

        public shareFile() {
        }

        public shareFile(Auth auth, string hubId, string subjectId) {
            this.auth = auth;
            this.hubId = hubId;
            this.subjectId = subjectId;
        }
    }

    [MessageContract(WrapperName="shareFile_response", WrapperNamespace="http://schema.write.b2b.hub.solradex.com/v7", IsWrapped=true)]
    public partial class shareFileResponse {
        /// <summary>
        /// Single version string, returned by the shareFile wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.write.b2b.hub.solradex.com/v7", Order=0)]
        public string version;

        public shareFileResponse() {
        }

        public shareFileResponse(string version) {
            this.version = version;
        }
    }

    #endregion

    #region Data types

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Auth {
        /// <summary>
        /// Same three fields and order as the read service's Auth, but in the write XML namespace,
        /// so the two types are not interchangeable.
        /// </summary>
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string securityToken { get; set; }

        [XmlElement(Order=2)]
        public string appName { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Reason {
        /// <summary>
        /// hubId is written before description; both are plain strings.
        /// </summary>
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string description { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Entry {
        /// <summary>
        /// A name/value pair, name before value, used both in sendAction.extraData and in
        /// Flow.extraData.
        /// </summary>
        [XmlElement(Order=0)]
        public string name { get; set; }

        [XmlElement(Order=1)]
        public string value { get; set; }
    }

    /// <summary>
    /// The channel: type ("B2B", "SDI", "PEC", "EMAIL", "POSTEL", "STORE", "SELFSEND"; on the way
    /// back also "SDIPA", "SDIPR") and name/value entries (e-mail subject, cc, body, digital storage,
    /// courtesy "email").
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Flow {
        [XmlElement(Order=0)]
        public string type { get; set; }

        /// <summary>
        /// Written as an extraData element with one entry child per pair.
        /// </summary>
        [XmlArray(Order=1)]
        [XmlArrayItem("entry", IsNullable=false)]
        public Entry[] extraData { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Attachment {
        [XmlElement(Order=0)]
        public string name { get; set; }

        /// <summary>
        /// The byte array goes out as base64 text, which takes four characters for every three
        /// bytes, so a 300-byte attachment becomes 400 characters.
        /// </summary>
        [XmlElement(DataType="base64Binary", Order=1)]
        public byte[] content { get; set; }

        [XmlElement(Order=2)]
        public string annotation { get; set; }
    }

    /// <summary>
    /// A file to upload: the document's number (id) and issue date, the file name and content, an
    /// annotation and attachments.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class File {
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string id { get; set; }

        /// <summary>
        /// Maps to xs:date and is written only when dateSpecified is true. The time of day is
        /// dropped, so a value at 15:30 goes out as the calendar day alone.
        /// </summary>
        [XmlElement(DataType="date", Order=2)]
        public DateTime date { get; set; }

        /// <summary>
        /// While this is false, the date element is omitted even if date holds a value. Set it to
        /// true together with date.
        /// </summary>
        [XmlIgnore]
        public bool dateSpecified { get; set; }

        [XmlElement(Order=3)]
        public string name { get; set; }

        /// <summary>
        /// The file body, base64-encoded on the wire as with Attachment.content.
        /// </summary>
        [XmlElement(DataType="base64Binary", Order=4)]
        public byte[] content { get; set; }

        [XmlElement(Order=5)]
        public string annotation { get; set; }

        /// <summary>
        /// Each attachment is an attachment child element inside attachments.
        /// </summary>
        [XmlArray(Order=6)]
        [XmlArrayItem("attachment", IsNullable=false)]
        public Attachment[] attachments { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Upload {
        /// <summary>
        /// One sender, one recipient and one flow per Upload; all files listed under it share them
        /// in the request.
        /// </summary>
        [XmlElement(Order=0)]
        public string senderId { get; set; }

        [XmlElement(Order=1)]
        public string recipientId { get; set; }

        [XmlElement(Order=2)]
        public Flow flow { get; set; }

        /// <summary>
        /// One file child element per entry.
        /// </summary>
        [XmlArray(Order=3)]
        [XmlArrayItem("file", IsNullable=false)]
        public File[] files { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Identifier {
        /// <summary>
        /// Same shape as the read service's Identifier, in the write namespace.
        /// </summary>
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string packageId { get; set; }

        [XmlElement(Order=2)]
        public string batchId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Hash {
        [XmlElement(Order=0)]
        public string type { get; set; }

        [XmlElement(Order=1)]
        public string value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Metadata {
        [XmlElement(Order=0)]
        public string id { get; set; }

        /// <summary>
        /// xs:date, so only the calendar day comes back, with the time at midnight.
        /// </summary>
        [XmlElement(DataType="date", Order=1)]
        public DateTime date { get; set; }

        [XmlElement(Order=2)]
        public string name { get; set; }

        /// <summary>
        /// Here hubName sits in Metadata, while the read service carries it on each Status.
        /// </summary>
        [XmlElement(Order=3)]
        public string hubName { get; set; }

        [XmlElement(Order=4)]
        public long size { get; set; }

        [XmlElement(Order=5)]
        public Hash hash { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class ExtStatus {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string name { get; set; }

        [XmlElement(Order=2)]
        public string description { get; set; }

        /// <summary>
        /// Milliseconds since the epoch, the same unit as Status.timestamp.
        /// </summary>
        [XmlElement(Order=3)]
        public long timestamp { get; set; }

        [XmlElement(Order=4)]
        public string source { get; set; }
    }

    /// <summary>
    /// The status of an uploaded document; timestamp counts milliseconds since 1970-01-01 UTC.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class Status {
        [XmlElement(Order=0)]
        public string name { get; set; }

        [XmlElement(Order=1)]
        public string description { get; set; }

        /// <summary>
        /// Milliseconds since the epoch; 60,000 is one minute after it.
        /// </summary>
        [XmlElement(Order=2)]
        public long timestamp { get; set; }

        /// <summary>
        /// Meaningful only when activeSpecified is true; otherwise the reply did not carry the
        /// flag.
        /// </summary>
        [XmlElement(Order=3)]
        public bool active { get; set; }

        /// <summary>
        /// Set by the XmlSerializer when the active element is present.
        /// </summary>
        [XmlIgnore]
        public bool activeSpecified { get; set; }

        /// <summary>
        /// Null when the reply has no extStatus element.
        /// </summary>
        [XmlElement(Order=4)]
        public ExtStatus extStatus { get; set; }
    }

    /// <summary>
    /// A document as the upload returns it, with its hub id and its one current status.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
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
        public Flow flow { get; set; }

        [XmlElement(Order=5)]
        public Metadata metadata { get; set; }

        /// <summary>
        /// A single Status, unlike the read service's Document, whose status is a map of lists.
        /// </summary>
        [XmlElement(Order=6)]
        public Status status { get; set; }
    }

    // Fault details. The DataContract names match the contract's FaultContract names, so a detail
    // reads and writes the same XML through the XmlSerializer and the DataContractSerializer.
    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    [DataContract(Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class GenericError {
        /// <summary>
        /// Same Order under both serializers, so code precedes message whichever one handles the
        /// fault.
        /// </summary>
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    [DataContract(Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    public partial class ValidationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
    [DataContract(Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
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
    /// The contract plus IClientChannel in one interface, as on the read side.
    /// </summary>
    internal interface B2BWriteApiPortType_v7Channel : ZALVINIA.Hub.HubB2BWriteApi.B2BWriteApiPortType_v7, System.ServiceModel.IClientChannel {
    }

    internal partial class B2BWriteApiPortType_v7Client : System.ServiceModel.ClientBase<ZALVINIA.Hub.HubB2BWriteApi.B2BWriteApiPortType_v7>, ZALVINIA.Hub.HubB2BWriteApi.B2BWriteApiPortType_v7 {

        /// <summary>
        /// Address from the application configuration (the endpoint of contract
        /// "HubB2BWriteApi.B2BWriteApiPortType_v7"), binding as HubApiClientFactory builds it.
        /// </summary>
        public B2BWriteApiPortType_v7Client() :
                this(ZALVINIA.Hub.Clients.HubApiClientFactory.CreateHubWriteApiClient(ZALVINIA.Hub.Clients.ConfiguredEndpoint.Address("HubB2BWriteApi.B2BWriteApiPortType_v7")).Endpoint) {
        }

        /// <summary>
        /// Takes only the binding and address of the endpoint HubApiClientFactory built. The new
        /// client gets its own endpoint from these two values.
        /// </summary>
        private B2BWriteApiPortType_v7Client(System.ServiceModel.Description.ServiceEndpoint endpoint) :
                base(endpoint.Binding, endpoint.Address) {
        }

        /// <summary>
        /// Binding and address are given directly, without configuration.
        /// </summary>
        public B2BWriteApiPortType_v7Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Forwards the wrapped request to base.Channel, which ClientBase creates on first use. A
        /// SOAP fault arrives as an exception thrown from here.
        /// </summary>
        acceptFilesResponse B2BWriteApiPortType_v7.acceptFiles(acceptFiles request) {
            return base.Channel.acceptFiles(request);
        }

        /// <summary>
        /// Flattened acceptFiles: wraps auth and reasons, calls through the interface, and returns
        /// only the reply's version.
        /// </summary>
        public string acceptFiles(Auth auth, Reason[] reasons) {
            acceptFiles inValue = new acceptFiles(auth, reasons);
            // The cast reaches the explicit implementation above, which the class type does not
            // expose.
            acceptFilesResponse retVal = ((B2BWriteApiPortType_v7)(this)).acceptFiles(inValue);
            return retVal.version;
        }

        rejectFilesResponse B2BWriteApiPortType_v7.rejectFiles(rejectFiles request) {
            return base.Channel.rejectFiles(request);
        }

        /// <summary>
        /// Same pattern for rejectFiles, returning the reply's version.
        /// </summary>
        public string rejectFiles(Auth auth, Reason[] reasons) {
            rejectFiles inValue = new rejectFiles(auth, reasons);
            rejectFilesResponse retVal = ((B2BWriteApiPortType_v7)(this)).rejectFiles(inValue);
            return retVal.version;
        }

        confirmDownloadsResponse B2BWriteApiPortType_v7.confirmDownloads(confirmDownloads request) {
            return base.Channel.confirmDownloads(request);
        }

        /// <summary>
        /// Flattened confirmDownloads, returning the reply's version.
        /// </summary>
        public string confirmDownloads(Auth auth, string[] hubIds) {
            confirmDownloads inValue = new confirmDownloads(auth, hubIds);
            confirmDownloadsResponse retVal = ((B2BWriteApiPortType_v7)(this)).confirmDownloads(inValue);
            return retVal.version;
        }

        /// <summary>
        /// The whole request, with every file and attachment content, is serialized into this one
        /// message.
        /// </summary>
        uploadFilesResponse B2BWriteApiPortType_v7.uploadFiles(uploadFiles request) {
            return base.Channel.uploadFiles(request);
        }

        /// <summary>
        /// Flattened uploadFiles: returns the documents from the reply and hands version back
        /// through the out parameter.
        /// </summary>
        public Document[] uploadFiles(Auth auth, string transmitterId, string groupId, Upload[] uploads, out string version) {
            uploadFiles inValue = new uploadFiles(auth, transmitterId, groupId, uploads);
            uploadFilesResponse retVal = ((B2BWriteApiPortType_v7)(this)).uploadFiles(inValue);
            // version is assigned only when the call returns; on a fault, the exception leaves
            // before this line.
            version = retVal.version;
            return retVal.documents;
        }

        /// <summary>
        /// health and sendAction have only message-level forms, reached by casting the client to
        /// B2BWriteApiPortType_v7.
        /// </summary>
        healthResponse B2BWriteApiPortType_v7.health(health request) {
            return base.Channel.health(request);
        }

        /// <summary>
        /// Callers build the sendAction message themselves and read version from the
        /// sendActionResponse.
        /// </summary>
        sendActionResponse B2BWriteApiPortType_v7.sendAction(sendAction request) {
            return base.Channel.sendAction(request);
        }

        /// <summary>
        /// Forwards the wrapped shareFile request to the channel.
        /// </summary>
        shareFileResponse B2BWriteApiPortType_v7.shareFile(shareFile request) {
            return base.Channel.shareFile(request);
        }

        /// <summary>
        /// Flattened shareFile: puts the hubId and subjectId into one request and returns the
        /// reply's version.
        /// </summary>
        public string shareFile(Auth auth, string hubId, string subjectId) {
            shareFile inValue = new shareFile(auth, hubId, subjectId);
            shareFileResponse retVal = ((B2BWriteApiPortType_v7)(this)).shareFile(inValue);
            return retVal.version;
        }
    }

    #endregion
}
