/*
 * Always builds the same registry client type and passes tlsVersion through unchanged, 0 included.
 */
using ZALVINIA.Hub.Clients.Registries;

namespace ZALVINIA.Hub.Clients
{
    public static class RegistryFactory
    {
        public static IHubRegistryClient Create(string applicationCode, ServicesAddress servicesAddress, int tlsVersion = 0)
        {
            return new HubRegistryClient(applicationCode, servicesAddress, tlsVersion);
        }
    }
}
