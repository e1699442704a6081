namespace ZALVINIA.Hub.HubAnagraficaService {
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://anagrafica.b2b.hub.solradex.com/v2", ConfigurationName="HubAnagraficaService.AnagraficaB2BApiPortType_v2")]
    internal interface AnagraficaB2BApiPortType_v2 {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        healthResponse health(health request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(AnagraficaAuthException), Action="", Name="anagraficaAuthException", Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        [System.ServiceModel.FaultContractAttribute(typeof(AnagraficaException), Action="", Name="anagraficaException", Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        aziendeListResponse aziendeList(aziendeList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(AnagraficaAuthException), Action="", Name="anagraficaAuthException", Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        [System.ServiceModel.FaultContractAttribute(typeof(AnagraficaException), Action="", Name="anagraficaException", Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        commercialistiListResponse commercialistiList(commercialistiList request);
    }
}
