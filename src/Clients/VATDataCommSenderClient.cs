/*
 * Exposes VAT data communication operations by forwarding each call to one Hub instance, which the
 * constructor creates with default or given service addresses. Close and Dispose dispose that Hub
 * once and clear the field, so a second call does nothing.
 */
using System;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public class VATDataCommSenderClient : IVATDataCommSenderClient, IDisposable
    {
        private Hub hub;
        private bool disposed = false;

        public VATDataCommSenderClient()
        {
            this.hub = new Hub();
        }

        public VATDataCommSenderClient(ServicesAddress servicesAddress)
        {
            this.hub = new Hub(servicesAddress);
        }
        public void ActivateTraceSoapMessage()
        {
            this.hub.ActivateTraceSoapMessage();
        }
        public string Authenticate(Credential credential, string applicationName)
        {
            return this.hub.Authenticate(credential, applicationName);
        }

        public System.Collections.Generic.IEnumerable<SendingVATDataCommResult> SendVATDataCommBundle(VATDataCommBundle bundle)
        {
            return this.hub.SendVATDataCommBundle(bundle);
        }

        public SendingVATDataCommResult SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm)
        {
            return this.hub.SendVATDataComm(transmitter, sender, vatDataComm);
        }

        public VATDataCommState GetVATDataCommState(string hubId)
        {
            return this.hub.GetVATDataCommState(hubId);
        }

        public void Close()
        {
            Dispose();
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // After disposal the field is null, so any later forwarded call throws
                // NullReferenceException.
                if (disposing && this.hub != null)
                {
                    this.hub.Dispose();
                    this.hub = null;
                }

                // Indicate that the instance has been disposed.
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
