namespace ZALVINIA.Hub.HubService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://b2b.hub.solradex.com/v5", ConfigurationName="HubService.B2BApiPortType_v5")]
    internal partial interface B2BApiPortType_v5 {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.acceptFilesResponse acceptFiles(ZALVINIA.Hub.HubService.acceptFiles request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.rejectFilesResponse rejectFiles(ZALVINIA.Hub.HubService.rejectFiles request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.confirmDownloadsResponse confirmDownloads(ZALVINIA.Hub.HubService.confirmDownloads request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.uploadFilesResponse uploadFiles(ZALVINIA.Hub.HubService.uploadFiles request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.downloadFilesResponse downloadFiles(ZALVINIA.Hub.HubService.downloadFiles request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ZALVINIA.Hub.HubService.healthResponse health(ZALVINIA.Hub.HubService.health request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.listFilesResponse listFiles(ZALVINIA.Hub.HubService.listFiles request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.statusDetailResponse statusDetail(ZALVINIA.Hub.HubService.statusDetail request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.listUpdatesFromResponse listUpdatesFrom(ZALVINIA.Hub.HubService.listUpdatesFrom request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.sendActionResponse sendAction(ZALVINIA.Hub.HubService.sendAction request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.ValidationException), Action="", Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZALVINIA.Hub.HubService.GenericError), Action="", Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
        ZALVINIA.Hub.HubService.shareFileResponse shareFile(ZALVINIA.Hub.HubService.shareFile request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="acceptFiles", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class acceptFiles {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("reason", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Reason[] reasons;
        
        public acceptFiles() {
        }
        
        public acceptFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Reason[] reasons) {
            this.auth = auth;
            this.reasons = reasons;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="acceptFiles_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class acceptFilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        public acceptFilesResponse() {
        }
        
        public acceptFilesResponse(string version) {
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="rejectFiles", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class rejectFiles {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("reason", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Reason[] reasons;
        
        public rejectFiles() {
        }
        
        public rejectFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Reason[] reasons) {
            this.auth = auth;
            this.reasons = reasons;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="rejectFiles_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class rejectFilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        public rejectFilesResponse() {
        }
        
        public rejectFilesResponse(string version) {
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="confirmDownloads", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class confirmDownloads {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("hubId", IsNullable=false)]
        public string[] hubIds;
        
        public confirmDownloads() {
        }
        
        public confirmDownloads(ZALVINIA.Hub.HubService.Auth auth, string[] hubIds) {
            this.auth = auth;
            this.hubIds = hubIds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="confirmDownloads_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class confirmDownloadsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        public confirmDownloadsResponse() {
        }
        
        public confirmDownloadsResponse(string version) {
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="uploadFiles", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class uploadFiles {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string transmitterId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string packageId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("upload", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Upload[] uploads;
        
        public uploadFiles() {
        }
        
        public uploadFiles(ZALVINIA.Hub.HubService.Auth auth, string transmitterId, string packageId, ZALVINIA.Hub.HubService.Upload[] uploads) {
            this.auth = auth;
            this.transmitterId = transmitterId;
            this.packageId = packageId;
            this.uploads = uploads;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="uploadFiles_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class uploadFilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("document", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Document[] documents;
        
        public uploadFilesResponse() {
        }
        
        public uploadFilesResponse(string version, ZALVINIA.Hub.HubService.Document[] documents) {
            this.version = version;
            this.documents = documents;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="downloadFiles", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class downloadFiles {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        public ZALVINIA.Hub.HubService.Filter filter;
        
        public downloadFiles() {
        }
        
        public downloadFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Filter filter) {
            this.auth = auth;
            this.filter = filter;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="downloadFiles_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class downloadFilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("documentWithContent", IsNullable=false)]
        public ZALVINIA.Hub.HubService.DocumentWithContent[] documentsWithContent;
        
        public downloadFilesResponse() {
        }
        
        public downloadFilesResponse(string version, ZALVINIA.Hub.HubService.DocumentWithContent[] documentsWithContent) {
            this.version = version;
            this.documentsWithContent = documentsWithContent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="health", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class health {
        public health() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="health_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class healthResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string health_response;
        
        public healthResponse() {
        }
        
        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="listFiles", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class listFiles {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        public ZALVINIA.Hub.HubService.Filter filter;
        
        public listFiles() {
        }
        
        public listFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Filter filter) {
            this.auth = auth;
            this.filter = filter;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="listFiles_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class listFilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("document", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Document[] documents;
        
        public listFilesResponse() {
        }
        
        public listFilesResponse(string version, ZALVINIA.Hub.HubService.Document[] documents) {
            this.version = version;
            this.documents = documents;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="statusDetail", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class statusDetail {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hubId;
        
        public statusDetail() {
        }
        
        public statusDetail(ZALVINIA.Hub.HubService.Auth auth, string hubId) {
            this.auth = auth;
            this.hubId = hubId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="statusDetail_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class statusDetailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Document document;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] raw;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=2)]
        public string version;
        
        public statusDetailResponse() {
        }
        
        public statusDetailResponse(ZALVINIA.Hub.HubService.Document document, byte[] raw, string version) {
            this.document = document;
            this.raw = raw;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="listUpdatesFrom", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class listUpdatesFrom {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        public long timestamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string statusName;
        
        public listUpdatesFrom() {
        }
        
        public listUpdatesFrom(ZALVINIA.Hub.HubService.Auth auth, long timestamp, string statusName) {
            this.auth = auth;
            this.timestamp = timestamp;
            this.statusName = statusName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="listUpdatesFrom_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class listUpdatesFromResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("document", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Document[] documents;
        
        public listUpdatesFromResponse() {
        }
        
        public listUpdatesFromResponse(string version, ZALVINIA.Hub.HubService.Document[] documents) {
            this.version = version;
            this.documents = documents;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendAction_request", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class sendAction {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hubId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public ZALVINIA.Hub.HubService.Entry[] extraData;
        
        public sendAction() {
        }
        
        public sendAction(ZALVINIA.Hub.HubService.Auth auth, string hubId, string action, ZALVINIA.Hub.HubService.Entry[] extraData) {
            this.auth = auth;
            this.hubId = hubId;
            this.action = action;
            this.extraData = extraData;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendAction_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class sendActionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        public sendActionResponse() {
        }
        
        public sendActionResponse(string version) {
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="shareFile_request", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class shareFile {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public ZALVINIA.Hub.HubService.Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hubId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string availableToId;
        
        public shareFile() {
        }
        
        public shareFile(ZALVINIA.Hub.HubService.Auth auth, string hubId, string availableToId) {
            this.auth = auth;
            this.hubId = hubId;
            this.availableToId = availableToId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="shareFile_response", WrapperNamespace="http://schema.b2b.hub.solradex.com/v5", IsWrapped=true)]
    internal partial class shareFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schema.b2b.hub.solradex.com/v5", Order=0)]
        public string version;
        
        public shareFileResponse() {
        }
        
        public shareFileResponse(string version) {
            this.version = version;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface B2BApiPortType_v5Channel : ZALVINIA.Hub.HubService.B2BApiPortType_v5, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class B2BApiPortType_v5Client : System.ServiceModel.ClientBase<ZALVINIA.Hub.HubService.B2BApiPortType_v5>, ZALVINIA.Hub.HubService.B2BApiPortType_v5 {
        
        public B2BApiPortType_v5Client() {
        }
        
        public B2BApiPortType_v5Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.acceptFilesResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.acceptFiles(ZALVINIA.Hub.HubService.acceptFiles request) {
            return base.Channel.acceptFiles(request);
        }
        
        public string acceptFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Reason[] reasons) {
            ZALVINIA.Hub.HubService.acceptFiles inValue = new ZALVINIA.Hub.HubService.acceptFiles();
            inValue.auth = auth;
            inValue.reasons = reasons;
            ZALVINIA.Hub.HubService.acceptFilesResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).acceptFiles(inValue);
            return retVal.version;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.rejectFilesResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.rejectFiles(ZALVINIA.Hub.HubService.rejectFiles request) {
            return base.Channel.rejectFiles(request);
        }
        
        public string rejectFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Reason[] reasons) {
            ZALVINIA.Hub.HubService.rejectFiles inValue = new ZALVINIA.Hub.HubService.rejectFiles();
            inValue.auth = auth;
            inValue.reasons = reasons;
            ZALVINIA.Hub.HubService.rejectFilesResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).rejectFiles(inValue);
            return retVal.version;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.confirmDownloadsResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.confirmDownloads(ZALVINIA.Hub.HubService.confirmDownloads request) {
            return base.Channel.confirmDownloads(request);
        }
        
        public string confirmDownloads(ZALVINIA.Hub.HubService.Auth auth, string[] hubIds) {
            ZALVINIA.Hub.HubService.confirmDownloads inValue = new ZALVINIA.Hub.HubService.confirmDownloads();
            inValue.auth = auth;
            inValue.hubIds = hubIds;
            ZALVINIA.Hub.HubService.confirmDownloadsResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).confirmDownloads(inValue);
            return retVal.version;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.uploadFilesResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.uploadFiles(ZALVINIA.Hub.HubService.uploadFiles request) {
            return base.Channel.uploadFiles(request);
        }
        
        public ZALVINIA.Hub.HubService.Document[] uploadFiles(ZALVINIA.Hub.HubService.Auth auth, string transmitterId, string packageId, ZALVINIA.Hub.HubService.Upload[] uploads, out string version) {
            ZALVINIA.Hub.HubService.uploadFiles inValue = new ZALVINIA.Hub.HubService.uploadFiles();
            inValue.auth = auth;
            inValue.transmitterId = transmitterId;
            inValue.packageId = packageId;
            inValue.uploads = uploads;
            ZALVINIA.Hub.HubService.uploadFilesResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).uploadFiles(inValue);
            version = retVal.version;
            return retVal.documents;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.downloadFilesResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.downloadFiles(ZALVINIA.Hub.HubService.downloadFiles request) {
            return base.Channel.downloadFiles(request);
        }
        
        public ZALVINIA.Hub.HubService.DocumentWithContent[] downloadFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Filter filter, out string version) {
            ZALVINIA.Hub.HubService.downloadFiles inValue = new ZALVINIA.Hub.HubService.downloadFiles();
            inValue.auth = auth;
            inValue.filter = filter;
            ZALVINIA.Hub.HubService.downloadFilesResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).downloadFiles(inValue);
            version = retVal.version;
            return retVal.documentsWithContent;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.healthResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.health(ZALVINIA.Hub.HubService.health request) {
            return base.Channel.health(request);
        }
        
        public string health() {
            ZALVINIA.Hub.HubService.health inValue = new ZALVINIA.Hub.HubService.health();
            ZALVINIA.Hub.HubService.healthResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).health(inValue);
            return retVal.health_response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.listFilesResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.listFiles(ZALVINIA.Hub.HubService.listFiles request) {
            return base.Channel.listFiles(request);
        }
        
        public ZALVINIA.Hub.HubService.Document[] listFiles(ZALVINIA.Hub.HubService.Auth auth, ZALVINIA.Hub.HubService.Filter filter, out string version) {
            ZALVINIA.Hub.HubService.listFiles inValue = new ZALVINIA.Hub.HubService.listFiles();
            inValue.auth = auth;
            inValue.filter = filter;
            ZALVINIA.Hub.HubService.listFilesResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).listFiles(inValue);
            version = retVal.version;
            return retVal.documents;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.statusDetailResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.statusDetail(ZALVINIA.Hub.HubService.statusDetail request) {
            return base.Channel.statusDetail(request);
        }
        
        public ZALVINIA.Hub.HubService.Document statusDetail(ZALVINIA.Hub.HubService.Auth auth, string hubId, out byte[] raw, out string version) {
            ZALVINIA.Hub.HubService.statusDetail inValue = new ZALVINIA.Hub.HubService.statusDetail();
            inValue.auth = auth;
            inValue.hubId = hubId;
            ZALVINIA.Hub.HubService.statusDetailResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).statusDetail(inValue);
            raw = retVal.raw;
            version = retVal.version;
            return retVal.document;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.listUpdatesFromResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.listUpdatesFrom(ZALVINIA.Hub.HubService.listUpdatesFrom request) {
            return base.Channel.listUpdatesFrom(request);
        }
        
        public ZALVINIA.Hub.HubService.Document[] listUpdatesFrom(ZALVINIA.Hub.HubService.Auth auth, long timestamp, string statusName, out string version) {
            ZALVINIA.Hub.HubService.listUpdatesFrom inValue = new ZALVINIA.Hub.HubService.listUpdatesFrom();
            inValue.auth = auth;
            inValue.timestamp = timestamp;
            inValue.statusName = statusName;
            ZALVINIA.Hub.HubService.listUpdatesFromResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).listUpdatesFrom(inValue);
            version = retVal.version;
            return retVal.documents;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.sendActionResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.sendAction(ZALVINIA.Hub.HubService.sendAction request) {
            return base.Channel.sendAction(request);
        }
        
        public string sendAction(ZALVINIA.Hub.HubService.Auth auth, string hubId, string action, ZALVINIA.Hub.HubService.Entry[] extraData) {
            ZALVINIA.Hub.HubService.sendAction inValue = new ZALVINIA.Hub.HubService.sendAction();
            inValue.auth = auth;
            inValue.hubId = hubId;
            inValue.action = action;
            inValue.extraData = extraData;
            ZALVINIA.Hub.HubService.sendActionResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).sendAction(inValue);
            return retVal.version;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALVINIA.Hub.HubService.shareFileResponse ZALVINIA.Hub.HubService.B2BApiPortType_v5.shareFile(ZALVINIA.Hub.HubService.shareFile request) {
            return base.Channel.shareFile(request);
        }
        
        public string shareFile(ZALVINIA.Hub.HubService.Auth auth, string hubId, string availableToId) {
            ZALVINIA.Hub.HubService.shareFile inValue = new ZALVINIA.Hub.HubService.shareFile();
            inValue.auth = auth;
            inValue.hubId = hubId;
            inValue.availableToId = availableToId;
            ZALVINIA.Hub.HubService.shareFileResponse retVal = ((ZALVINIA.Hub.HubService.B2BApiPortType_v5)(this)).shareFile(inValue);
            return retVal.version;
        }
    }
}
