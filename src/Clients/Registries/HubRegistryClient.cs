/*
 * Exposes registry operations through IHubRegistryClient by forwarding each call to one HubRest
 * instance created in the constructor. Which HubRest constructor is used depends on what is
 * supplied: identity strings, a services address, or an address plus a TLS version. Close and
 * Dispose both release that instance through the same guarded path.
 */
using System;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients.Registries
{
    public class HubRegistryClient : IHubRegistryClient, IDisposable
    {
        private HubRest hubRest;

        public HubRegistryClient(String applicationCode, String userAgent, String applicationVersion, String itemId)
        {
            this.hubRest = new HubRest(applicationCode, userAgent, applicationVersion, itemId);
        }

        public HubRegistryClient(String applicationCode, ServicesAddress servicesAddress)
        {
            this.hubRest = new HubRest(applicationCode, servicesAddress);
        }

        public HubRegistryClient(String applicationCode, ServicesAddress servicesAddress, int tlsVersion)
        {
            this.hubRest = new HubRest(applicationCode, servicesAddress, tlsVersion);
        }

        /// <summary>
        /// Implemented explicitly, so these members can be reached only through an
        /// IHubRegistryClient reference.
        /// </summary>
        String IHubRegistryClient.GetTsDigitalCompanyId(String fiscalId)
        {
            return this.hubRest.GetTsDigitalCompanyId(fiscalId);
        }

        string IHubRegistryClient.Authenticate(Credential credential)
        {
            return this.hubRest.Authenticate(credential);
        }

        void IHubRegistryClient.SetAuthentication(string securityToken)
        {
            this.hubRest.SetAuthentication(securityToken);
        }

        void IHubRegistryClient.Close()
        {
            Dispose(true);
        }

        #region IDisposable Support
        /// <summary>
        /// Set after the first release, so repeated Close or Dispose calls do not call
        /// HubRest.Close again.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the disposing path closes HubRest, and every call inside this class passes
                // true.
                if (disposing)
                {
                    this.hubRest.Close();
                }

                disposedValue = true;
            }
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
