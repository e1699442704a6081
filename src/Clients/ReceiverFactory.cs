/*
 * Chooses the SOAP or the REST receiver client from the services address. A tlsVersion of 0
 * selects the constructor that takes no TLS argument.
 */
namespace ZALVINIA.Hub.Clients
{
    public static class ReceiverFactory
    {
        public static IHubReceiverClient Create(string applicationCode, ServicesAddress servicesAddress, int tlsVersion = 0)
        {
            // Only the REST client receives the application code.
            if (servicesAddress.IsSoap())
            {
                if(tlsVersion != 0)
                {
                    return new HubReceiverClient(servicesAddress, tlsVersion);
                }
                else
                {
                    return new HubReceiverClient(servicesAddress);
                }
            }
            else
            {
                if (tlsVersion != 0)
                {
                    return new HubReceiverClientRest(applicationCode, servicesAddress, tlsVersion);
                }
                else
                {
                    return new HubReceiverClientRest(applicationCode, servicesAddress);
                }
            }
        }
    }
}
