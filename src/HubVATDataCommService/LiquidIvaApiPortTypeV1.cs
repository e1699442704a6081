namespace HubVATDataCommService {
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.Threading.Tasks;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://digitalcomm.b2b.hub.solradex.com/v1", ConfigurationName="HubVATDataCommService.LiquidIvaApiPortTypeV1")]
    public interface LiquidIvaApiPortTypeV1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(HubVATDataCommService.ValidationException), Action="", Name="ValidationException")]
        [System.ServiceModel.FaultContractAttribute(typeof(HubVATDataCommService.AuthenticationException), Action="", Name="AuthenticationException")]
        [System.ServiceModel.FaultContractAttribute(typeof(HubVATDataCommService.GenericException), Action="", Name="GenericException")]
        HubVATDataCommService.sendLiquidazioneIVAResponse sendLiquidazioneIVA(HubVATDataCommService.sendLiquidazioneIVA request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Task<HubVATDataCommService.sendLiquidazioneIVAResponse> sendLiquidazioneIVAAsync(HubVATDataCommService.sendLiquidazioneIVA request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        HubVATDataCommService.healthResponse health(HubVATDataCommService.health request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Task<HubVATDataCommService.healthResponse> healthAsync(HubVATDataCommService.health request);
    }
}
