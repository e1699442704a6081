/*
 * Chooses the SOAP or the REST sender client from the services address. A tlsVersion of 0 selects
 * the constructor that takes no TLS argument.
 */
namespace ZALVINIA.Hub.Clients
{
    public static class SenderFactory
    {
        public static IHubSenderClient Create(string applicationCode, ServicesAddress servicesAddress, int tlsVersion = 0)
        {
            // Only the REST client receives the application code.
            if (servicesAddress.IsSoap())
            {
                if (tlsVersion != 0)
                {
                    return new HubSenderClient(servicesAddress, tlsVersion);
                }
                else
                {
                    return new HubSenderClient(servicesAddress);
                }
            }
            else
            {
                if(tlsVersion != 0)
                {
                    return new HubSenderClientRest(applicationCode, servicesAddress, tlsVersion);
                }
                else
                {
                    return new HubSenderClientRest(applicationCode, servicesAddress);
                }
            }
        }
    }
}
