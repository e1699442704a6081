/*
 * Always returns the REST client and passes the identity parts explicitly along with the
 * addresses; unlike the sender and receiver factories, it makes no SOAP choice.
 */
namespace ZALVINIA.Hub.Clients
{
    public static class VATDataCommSenderClientFactory
    {
        public static IVATDataCommSenderClient Create(string applicationCode, string userAgent, string applicationVersion, string itemId, ServicesAddress servicesAddress)
        {
            return new VATDataCommSenderClientRest(applicationCode, userAgent, applicationVersion, itemId, servicesAddress);
        }
    }
}
