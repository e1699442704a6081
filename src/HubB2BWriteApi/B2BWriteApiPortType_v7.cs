namespace ZALVINIA.Hub.HubB2BWriteApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://b2b.hub.solradex.com/v7", ConfigurationName="HubB2BWriteApi.B2BWriteApiPortType_v7")]
    public interface B2BWriteApiPortType_v7 {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        acceptFilesResponse acceptFiles(acceptFiles request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        rejectFilesResponse rejectFiles(rejectFiles request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        confirmDownloadsResponse confirmDownloads(confirmDownloads request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        uploadFilesResponse uploadFiles(uploadFiles request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        healthResponse health(health request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        sendActionResponse sendAction(sendAction request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.write.b2b.hub.solradex.com/v7")]
        shareFileResponse shareFile(shareFile request);
    }
}
