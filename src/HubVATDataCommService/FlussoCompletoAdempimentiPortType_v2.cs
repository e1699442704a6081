using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace HubVATDataCommService
{
    #region Interfaces

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://digitalcomm.b2b.hub.solradex.com/v2", ConfigurationName = "HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2")]
    public interface FlussoCompletoAdempimentiPortType_v2
    {
        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [XmlSerializerFormatAttribute]
        healthResponse health(health request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(HubVATDataCommService.ValidationException), Action = "", Name = "validationException", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
        [FaultContractAttribute(typeof(HubVATDataCommService.AuthenticationException), Action = "", Name = "authenticationException", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
        [FaultContractAttribute(typeof(HubVATDataCommService.GenericException), Action = "", Name = "genericException", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
        [XmlSerializerFormatAttribute]
        flussoCompletoAdempimentiResponse1 flussoCompletoAdempimenti(flussoCompletoAdempimentiRequest1 request);

        [OperationContractAttribute(Action = "", ReplyAction = "*")]
        [FaultContractAttribute(typeof(HubVATDataCommService.ValidationException), Action = "", Name = "validationException", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
        [FaultContractAttribute(typeof(HubVATDataCommService.AuthenticationException), Action = "", Name = "authenticationException", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
        [FaultContractAttribute(typeof(HubVATDataCommService.GenericException), Action = "", Name = "genericException", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
        [XmlSerializerFormatAttribute]
        getInvioFileDataResponse getInvioFileData(getInvioFileDataRequest request);
    }
    #endregion

    #region Structures
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "httpStatus", Namespace = "http://schema.digitalcomm.b2b.hub.solradex.com/v2")]
    public enum httpStatus
    {

        [EnumMemberAttribute()]
        CONTINUE,
        [EnumMemberAttribute()]
        SWITCHING_PROTOCOLS,
        [EnumMemberAttribute()]
        PROCESSING,
        [EnumMemberAttribute()]
        CHECKPOINT,
        [EnumMemberAttribute()]
        OK,
        [EnumMemberAttribute()]
        CREATED,
        [EnumMemberAttribute()]
        ACCEPTED,
        [EnumMemberAttribute()]
        NON_AUTHORITATIVE_INFORMATION,
        [EnumMemberAttribute()]
        NO_CONTENT,
        [EnumMemberAttribute()]
        RESET_CONTENT,
        [EnumMemberAttribute()]
        PARTIAL_CONTENT,
        [EnumMemberAttribute()]
        MULTI_STATUS,
        [EnumMemberAttribute()]
        ALREADY_REPORTED,
        [EnumMemberAttribute()]
        IM_USED,
        [EnumMemberAttribute()]
        MULTIPLE_CHOICES,
        [EnumMemberAttribute()]
        MOVED_PERMANENTLY,
        [EnumMemberAttribute()]
        FOUND,
        [EnumMemberAttribute()]
        MOVED_TEMPORARILY,
        [EnumMemberAttribute()]
        SEE_OTHER,
        [EnumMemberAttribute()]
        NOT_MODIFIED,
        [EnumMemberAttribute()]
        USE_PROXY,
        [EnumMemberAttribute()]
        TEMPORARY_REDIRECT,
        [EnumMemberAttribute()]
        PERMANENT_REDIRECT,
        [EnumMemberAttribute()]
        BAD_REQUEST,
        [EnumMemberAttribute()]
        UNAUTHORIZED,
        [EnumMemberAttribute()]
        PAYMENT_REQUIRED,
        [EnumMemberAttribute()]
        FORBIDDEN,
        [EnumMemberAttribute()]
        NOT_FOUND,
        [EnumMemberAttribute()]
        METHOD_NOT_ALLOWED,
        [EnumMemberAttribute()]
        NOT_ACCEPTABLE,
        [EnumMemberAttribute()]
        PROXY_AUTHENTICATION_REQUIRED,
        [EnumMemberAttribute()]
        REQUEST_TIMEOUT,
        [EnumMemberAttribute()]
        CONFLICT,
        [EnumMemberAttribute()]
        GONE,
        [EnumMemberAttribute()]
        LENGTH_REQUIRED,
        [EnumMemberAttribute()]
        PRECONDITION_FAILED,
        [EnumMemberAttribute()]
        PAYLOAD_TOO_LARGE,
        [EnumMemberAttribute()]
        REQUEST_ENTITY_TOO_LARGE,
        [EnumMemberAttribute()]
        URI_TOO_LONG,
        [EnumMemberAttribute()]
        REQUEST_URI_TOO_LONG,
        [EnumMemberAttribute()]
        UNSUPPORTED_MEDIA_TYPE,
        [EnumMemberAttribute()]
        REQUESTED_RANGE_NOT_SATISFIABLE,
        [EnumMemberAttribute()]
        EXPECTATION_FAILED,
        [EnumMemberAttribute()]
        I_AM_A_TEAPOT,
        [EnumMemberAttribute()]
        INSUFFICIENT_SPACE_ON_RESOURCE,
        [EnumMemberAttribute()]
        METHOD_FAILURE,
        [EnumMemberAttribute()]
        DESTINATION_LOCKED,
        [EnumMemberAttribute()]
        UNPROCESSABLE_ENTITY,
        [EnumMemberAttribute()]
        LOCKED,
        [EnumMemberAttribute()]
        FAILED_DEPENDENCY,
        [EnumMemberAttribute()]
        UPGRADE_REQUIRED,
        [EnumMemberAttribute()]
        PRECONDITION_REQUIRED,
        [EnumMemberAttribute()]
        TOO_MANY_REQUESTS,
        [EnumMemberAttribute()]
        REQUEST_HEADER_FIELDS_TOO_LARGE,
        [EnumMemberAttribute()]
        UNAVAILABLE_FOR_LEGAL_REASONS,
        [EnumMemberAttribute()]
        INTERNAL_SERVER_ERROR,
        [EnumMemberAttribute()]
        NOT_IMPLEMENTED,
        [EnumMemberAttribute()]
        BAD_GATEWAY,
        [EnumMemberAttribute()]
        SERVICE_UNAVAILABLE,
        [EnumMemberAttribute()]
        GATEWAY_TIMEOUT,
        [EnumMemberAttribute()]
        HTTP_VERSION_NOT_SUPPORTED,
        [EnumMemberAttribute()]
        VARIANT_ALSO_NEGOTIATES,
        [EnumMemberAttribute()]
        INSUFFICIENT_STORAGE,
        [EnumMemberAttribute()]
        LOOP_DETECTED,
        [EnumMemberAttribute()]
        BANDWIDTH_LIMIT_EXCEEDED,
        [EnumMemberAttribute()]
        NOT_EXTENDED,
        [EnumMemberAttribute()]
        NETWORK_AUTHENTICATION_REQUIRED,
    }
    #endregion
}
