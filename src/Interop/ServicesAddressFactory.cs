/*
 * Produces the set of service endpoints for one of four setups, chosen by two flags fixed at
 * construction: staging or production, and REST or SOAP. CreateServiceAddress picks the
 * environment, and each private builder then picks the protocol and returns a new ServicesAddress
 * on every call.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ZALVINIA.Hub.Interop
{
    internal class ServicesAddressFactory
    {
        private bool onStage;
        private bool soap;

        /// <summary>
        /// Both flags default to false, so the parameterless form yields production REST endpoints;
        /// RegistryService passes only onStage and so always gets REST.
        /// </summary>
        public ServicesAddressFactory(bool onStage = false, bool soap = false)
        {
            this.onStage = onStage;
            this.soap = soap;
        }

        public Clients.ServicesAddress CreateServiceAddress()
        {
            if (!onStage)
                return CreateProductionServiceAddress();
            else
                return CreateStageServiceAddress();
        }

        #region Metodi privati

        private Clients.ServicesAddress CreateStageServiceAddress()
        {
            // The REST set fills SubjectServiceAddress and leaves MessageServiceAddress unset; the
            // SOAP set does the reverse.
            if (!soap)
            {
                // Because each call builds a new object, callers may change the result, as
                // InvoiceSender does with SetExtraParameters for REST, without affecting later
                // calls.
                return new Clients.ServicesAddress()
                {
                    AuthenticationServiceAddress = "https://auth-test.einvoice.example/api/v2",
                    SubjectServiceAddress = "https://registry-test.einvoice.example/api/v3",
                    HubReadServiceAddress = "https://read-test.einvoice.example/api/v2",
                    HubWriteServiceAddress = "https://write-test.einvoice.example/api/v2"
                };
            }
            else
                return new Clients.ServicesAddress()
                {
                    AuthenticationServiceAddress = "https://soap-auth-test.einvoice.example/AuthApi_v1/AuthApi.ws",
                    HubReadServiceAddress = "https://soap-docs-test.einvoice.example/B2BReadApi_v7/B2BReadApi.ws",
                    HubWriteServiceAddress = "https://soap-docs-test.einvoice.example/B2BWriteApi_v7/B2BWriteApi.ws",
                    MessageServiceAddress = "https://soap-docs-test.einvoice.example/B2BReadApi_v7/B2BReadApi.ws"
                };
        }

        /// <summary>
        /// Same field layout as the staging builder. In the SOAP staging set the message address
        /// equals the read address, while in production it names a separate message service.
        /// </summary>
        private Clients.ServicesAddress CreateProductionServiceAddress()
        {
            if (!soap)
            {
                return new Clients.ServicesAddress()
                {
                    AuthenticationServiceAddress = "https://auth.einvoice.example/api/v2",
                    SubjectServiceAddress = "https://registry.einvoice.example/api/v3",
                    HubReadServiceAddress = "https://read.einvoice.example/api/v2",
                    HubWriteServiceAddress = "https://write.einvoice.example/api/v2"
                };
            }
            else
                return new Clients.ServicesAddress()
                {
                    AuthenticationServiceAddress = "https://soap-auth.einvoice.example/AuthApi_v1/AuthApi.ws",
                    HubReadServiceAddress = "https://soap-docs.einvoice.example/B2BReadApi_v7/B2BReadApi.ws",
                    HubWriteServiceAddress = "https://soap-docs.einvoice.example/B2BWriteApi_v7/B2BWriteApi.ws",
                    MessageServiceAddress = "https://soap-messages.einvoice.example/MessageApi_v4/MessageApi.ws"
                };
        }

        #endregion
    }
}
