using System.CodeDom.Compiler;
using System.ServiceModel;

namespace ZALVINIA.Hub.HubAuthService
{
#pragma warning disable 1591

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://auth.hub.solradex.com/v1", ConfigurationName = "HubAuthService.AuthApiPortType_v1")]
    internal partial interface AuthApiPortType_v1
    {
        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        healthResponse health(ZALVINIA.Hub.HubAuthService.health request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAuthService.AuthenticationException), Action = "", Name = "authenticationException", Namespace = "http://schema.auth.hub.solradex.com/v1")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ZALVINIA.Hub.HubAuthService.verifyDigestResponse verifyDigest(ZALVINIA.Hub.HubAuthService.verifyDigest request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAuthService.AuthenticationException), Action = "", Name = "authenticationException", Namespace = "http://schema.auth.hub.solradex.com/v1")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ZALVINIA.Hub.HubAuthService.verifyTokenResponse verifyToken(ZALVINIA.Hub.HubAuthService.verifyToken request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(ZALVINIA.Hub.HubAuthService.AuthenticationException), Action = "", Name = "authenticationException", Namespace = "http://schema.auth.hub.solradex.com/v1")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ZALVINIA.Hub.HubAuthService.getNonceResponse getNonce(ZALVINIA.Hub.HubAuthService.getNonce request);
    }
#pragma warning restore 1591
}
