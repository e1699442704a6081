using System;
using System.Collections.Generic;

using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Sending-side wrapper over one owned Hub. Every constructor turns off operation call tracing.
    /// </summary>
    public class HubSenderClient : IHubSenderClient, IDisposable
    {
        public HubSenderClient() { hub = new Hub { EnableOperationsCallsTrace = false }; }

        public HubSenderClient(ServicesAddress servicesAddress) { hub = new Hub(servicesAddress) { EnableOperationsCallsTrace = false }; }

        public HubSenderClient(ServicesAddress servicesAddress, Int32 tlsVersion) { hub = new Hub(servicesAddress, tlsVersion) { EnableOperationsCallsTrace = false }; }


        public String Authenticate(Credential credential, String applicationName) { return hub.Authenticate(credential, applicationName); }

        public void SetAuthentication(Credential credential, String securityToken, String applicationName) { hub.SetAuthentication(credential, securityToken, applicationName); }


        public UploadDocumentBundleResult UploadDocumentBundle(DocumentBundle bundle) { return hub.UploadDocumentBundle(bundle); }

        public UploadDocumentResult UploadDocument(Transmitter transmitter, Sender sender, Recipient recipient, Document document, Flow flow)
        {
            // The hub result is wrapped in UploadDocumentResult before it is returned.
            return new UploadDocumentResult(hub.UploadDocument(transmitter, sender, recipient, document, flow));
        }


        public DocumentState GetDocumentState(DocumentIdentity documentIdentity) { return hub.GetDocumentState(documentIdentity); }

        /// <summary>
        /// Unlike the receiver client, the hub's sequence is returned as is, without being copied
        /// to a list.
        /// </summary>
        public IEnumerable<DocumentState> GetDocumentsStatesChangedFrom(DocumentFilter filter, DateTime fromDate)
        {
            return hub.GetDocumentsStatesChangedFrom(filter, fromDate);
        }

        public Document DownloadDocument(DocumentIdentity documentiIdentity) { return hub.DownloadDocument(documentiIdentity); }

        public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity) { return hub.DownloadMessages(documentIdentity); }
      
        /// <summary>
        /// The paging values and a null lastChangeDate are passed unchanged to the hub.
        /// </summary>
        public IEnumerable<Company> GetSignedUpCompanies(IEnumerable<String> companiesIdentities, DateTime? lastChangeDate, Int32 pageNumber, Int32 pageSize) 
        { return hub.GetSignedUpCompanies(companiesIdentities, lastChangeDate, pageNumber, pageSize); }

        public IEnumerable<Accountant> GetSignedUpAccountants(String companyIdentity) { return hub.GetSignedUpAccountants(companyIdentity); }

        public string ConvertInvoiceInHtmlFormat(byte[] fileContent) { return hub.ConvertInvoiceInHtmlFormat(fileContent); }

        /// <summary>
        /// Same as Dispose. Calls after closing hit a null hub.
        /// </summary>
        public void Close() { Dispose(); }

        private Hub hub;

        #region IDisposable Members

        private Boolean disposed;

        protected virtual void Dispose(Boolean disposing)
        {
            if (!this.disposed)
            {
                if (disposing) if (hub != null) { hub.Dispose(); hub = null; }
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
