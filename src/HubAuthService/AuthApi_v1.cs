// Message contracts, fault type and client of the AuthApi v1 service. Sign-in goes nonce ->
// digest -> token: getNonce(id) gives a nonce, verifyDigest(id, digest) gives the security token
// when the digest matches, verifyToken(id, token) answers normally when the token is valid. Every
// refusal is an authenticationException fault.
namespace ZALVINIA.Hub.HubAuthService {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #region Message contracts

    [MessageContract(WrapperName="health", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class health {
        public health() {
        }
    }

    [MessageContract(WrapperName="health_response", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class healthResponse {
        /// <summary>
        /// Order=0 puts this element first inside the health_response wrapper. The reply text is
        /// stored in this field as received and is not interpreted.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=0)]
        public string health_response;

        /// <summary>
        /// The serializer uses the parameterless constructors on these message contracts to create
        /// an instance before it fills the members of a reply.
        /// </summary>
        public healthResponse() {
        }

        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }

    [MessageContract(WrapperName="getNonce", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class getNonce {
        /// <summary>
        /// The id whose nonce is requested. The same id must be sent to verifyDigest, because the
        /// digest is checked against the last nonce given to that id.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=0)]
        public string id;

        public getNonce() {
        }

        public getNonce(string id) {
            this.id = id;
        }
    }

    [MessageContract(WrapperName="getNonce_response", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class getNonceResponse {
        /// <summary>
        /// If getNonce is called again for the same id before verifyDigest, this nonce is no longer
        /// the last one given, so a digest built on it stops matching.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=0)]
        public string nonce;

        public getNonceResponse() {
        }

        public getNonceResponse(string nonce) {
            this.nonce = nonce;
        }
    }

    /// <summary>
    /// digest = SHA-256 hex of (SHA-256 hex of lower(id) + lower(password)) + nonce, with the last
    /// nonce given to id.
    /// </summary>
    [MessageContract(WrapperName="verifyDigest", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class verifyDigest {
        /// <summary>
        /// Order=0 and Order=1 set the body order to id and then digest. Swapping these values
        /// changes the XML that the service reads.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=0)]
        public string id;

        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=1)]
        public string digest;

        public verifyDigest() {
        }

        public verifyDigest(string id, string digest) {
            this.id = id;
            this.digest = digest;
        }
    }

    [MessageContract(WrapperName="verifyDigest_response", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class verifyDigestResponse {
        /// <summary>
        /// A refusal arrives as a fault, not as a reply. Reaching this field therefore means the
        /// digest matched.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=0)]
        public string token;

        public verifyDigestResponse() {
        }

        public verifyDigestResponse(string token) {
            this.token = token;
        }
    }

    [MessageContract(WrapperName="verifyToken", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class verifyToken {
        /// <summary>
        /// The body carries the id first and the token second, following the Order values.
        /// </summary>
        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=0)]
        public string id;

        [MessageBodyMember(Namespace="http://schema.auth.hub.solradex.com/v1", Order=1)]
        public string token;

        public verifyToken() {
        }

        public verifyToken(string id, string token) {
            this.id = id;
            this.token = token;
        }
    }

    /// <summary>
    /// Empty: a reply means the token is valid; an invalid token is an authenticationException fault.
    /// </summary>
    [MessageContract(WrapperName="verifyToken_response", WrapperNamespace="http://schema.auth.hub.solradex.com/v1", IsWrapped=true)]
    internal partial class verifyTokenResponse {
        public verifyTokenResponse() {
        }
    }

    #endregion

    #region Fault types

    // The DataContract name matches the contract's FaultContract name, so the detail reads and
    // writes the same XML through the XmlSerializer and the DataContractSerializer.
    [Serializable]
    [XmlType(Namespace="http://schema.auth.hub.solradex.com/v1")]
    [DataContract(Name="authenticationException", Namespace="http://schema.auth.hub.solradex.com/v1")]
    public partial class AuthenticationException {
        /// <summary>
        /// Code and message of the fault detail. The Order values keep the same element order under
        /// both serializers.
        /// </summary>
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
    /// The channel interface combines the service contract with IClientChannel, so one channel
    /// object can carry the calls and also be opened, closed or aborted.
    /// </summary>
    internal interface AuthApiPortType_v1Channel : ZALVINIA.Hub.HubAuthService.AuthApiPortType_v1, System.ServiceModel.IClientChannel {
    }

    internal partial class AuthApiPortType_v1Client : System.ServiceModel.ClientBase<ZALVINIA.Hub.HubAuthService.AuthApiPortType_v1>, ZALVINIA.Hub.HubAuthService.AuthApiPortType_v1 {

        /// <summary>
        /// Address from the application configuration (the endpoint of contract
        /// "HubAuthService.AuthApiPortType_v1"), binding as HubApiClientFactory builds it.
        /// </summary>
        public AuthApiPortType_v1Client() :
                this(ZALVINIA.Hub.Clients.HubApiClientFactory.CreateHubAuthenticationApiClient(ZALVINIA.Hub.Clients.ConfiguredEndpoint.Address("HubAuthService.AuthApiPortType_v1")).Endpoint) {
        }

        /// <summary>
        /// Takes the binding and address from a ServiceEndpoint built by the factory. This lets the
        /// parameterless constructor chain to it in a single expression.
        /// </summary>
        private AuthApiPortType_v1Client(System.ServiceModel.Description.ServiceEndpoint endpoint) :
                base(endpoint.Binding, endpoint.Address) {
        }

        /// <summary>
        /// For callers that supply the binding and address themselves, with no lookup in the
        /// configuration.
        /// </summary>
        public AuthApiPortType_v1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// The explicit implementations send the wrapped message over the Channel that ClientBase
        /// provides. The public overloads with the same names build and unwrap these messages.
        /// </summary>
        healthResponse AuthApiPortType_v1.health(health request) {
            return base.Channel.health(request);
        }

        getNonceResponse AuthApiPortType_v1.getNonce(getNonce request) {
            return base.Channel.getNonce(request);
        }

        public string getNonce(string id) {
            // The cast is required because the explicit member taking a getNonce message can only
            // be reached through the interface type. Without the cast, the call would not resolve
            // to the message overload.
            getNonce inValue = new getNonce(id);
            getNonceResponse retVal = ((AuthApiPortType_v1)(this)).getNonce(inValue);
            return retVal.nonce;
        }

        verifyDigestResponse AuthApiPortType_v1.verifyDigest(verifyDigest request) {
            return base.Channel.verifyDigest(request);
        }

        /// <summary>
        /// Wraps id and digest into a request and returns only the token from the reply. A refusal
        /// surfaces as an exception thrown by the channel call, so no token is returned in that
        /// case.
        /// </summary>
        public string verifyDigest(string id, string digest) {
            verifyDigest inValue = new verifyDigest(id, digest);
            verifyDigestResponse retVal = ((AuthApiPortType_v1)(this)).verifyDigest(inValue);
            return retVal.token;
        }

        verifyTokenResponse AuthApiPortType_v1.verifyToken(verifyToken request) {
            return base.Channel.verifyToken(request);
        }

        /// <summary>
        /// The reply has no members, so it is discarded. Returning without an exception is the only
        /// sign that the token is valid.
        /// </summary>
        public void verifyToken(string id, string token) {
            verifyToken inValue = new verifyToken(id, token);
            ((AuthApiPortType_v1)(this)).verifyToken(inValue);
        }
    }

    #endregion
}
