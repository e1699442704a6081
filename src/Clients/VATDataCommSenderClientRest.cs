using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Questa classe permette di inviare le comunicazioni dati IVA e di leggerne lo stato.
    /// </summary>
    public class VATDataCommSenderClientRest : IVATDataCommSenderClient, IDisposable
    {
        private HubRest hubRest;
        private Boolean disposed;

        /// <summary>
        /// The caller's ServicesAddress is modified: its extra parameters become this client's, so
        /// the authentication address reads with this client's suffix once.
        /// </summary>
        public VATDataCommSenderClientRest(
            string applicationCode,
            string userAgent,
            string applicationVersion,
            string itemId,
            ServicesAddress servicesAddress)
        {
            // Gestione AuthenticationServiceAddress, serve perchè è una proprietà calcolata
            servicesAddress.SetExtraParameters(userAgent, applicationVersion, itemId);

            hubRest = new HubRest(applicationCode, servicesAddress);
        }

        string IVATDataCommSenderClient.Authenticate(Credential credential, string applicationName)
        {
            // applicationName is not forwarded to the REST authentication.
            return hubRest.Authenticate(credential);
        }

        VATDataCommState IVATDataCommSenderClient.GetVATDataCommState(string hubId)
        {
            return hubRest.GetVATDataCommState(hubId);
        }

        SendingVATDataCommResult IVATDataCommSenderClient.SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm)
        {
            return hubRest.SendVATDataComm(transmitter, sender, vatDataComm);
        }

        IEnumerable<SendingVATDataCommResult> IVATDataCommSenderClient.SendVATDataCommBundle(VATDataCommBundle bundle)
        {
            return hubRest.SendVATDataCommBundle(bundle);
        }

        /// <summary>
        /// Repeated calls are no-ops after the first. The hub is closed only when disposing is
        /// true.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (hubRest != null)
                    {
                        hubRest.Close();
                        hubRest = null;
                    }
                }

                disposed = true;
            }
        }

        # region IDisposable Members
        void IDisposable.Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
