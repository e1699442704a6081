using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.HubAnagraficaService
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://anagrafica.b2b.hub.solradex.com/v2", ConfigurationName = "HubAnagraficaService.AnagraficaB2BApiPortType_v2")]
    internal partial interface AnagraficaB2BApiPortType_v2
    {
        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        healthResponse health(ZALVINIA.Hub.HubAnagraficaService.health request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAnagraficaService.AnagraficaException), Action = "", Name = "anagraficaException", Namespace = "http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAnagraficaService.AnagraficaAuthException), Action = "", Name = "anagraficaAuthException", Namespace = "http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        aziendeListResponse aziendeList(ZALVINIA.Hub.HubAnagraficaService.aziendeList request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAnagraficaService.AnagraficaException), Action = "", Name = "anagraficaException", Namespace = "http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAnagraficaService.AnagraficaAuthException), Action = "", Name = "anagraficaAuthException", Namespace = "http://schema.anagrafica.b2b.hub.solradex.com/v2")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        commercialistiListResponse commercialistiList(ZALVINIA.Hub.HubAnagraficaService.commercialistiList request);
    }
}
