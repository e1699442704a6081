namespace ZALVINIA.Hub.HubB2BReadApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://b2b.hub.solradex.com/v7", ConfigurationName="HubB2BReadApi.B2BReadApiPortType_v7")]
    public interface B2BReadApiPortType_v7 {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        downloadFilesResponse downloadFiles(downloadFiles request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        healthResponse health(health request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        listFilesResponse listFiles(listFiles request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenericError), Action="", Name="genericError", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationException), Action="", Name="validationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="", Name="authenticationException", Namespace="http://schema.read.b2b.hub.solradex.com/v7")]
        listChangesFromResponse listChangesFrom(listChangesFrom request);
    }
}
