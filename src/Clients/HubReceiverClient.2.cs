using System;
using System.Collections.Generic;

using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Thin wrapper that forwards receiving operations to one Hub instance it owns and disposes.
    /// </summary>
    public class HubReceiverClient : IHubReceiverClient, IDisposable
    {
        public HubReceiverClient() { hub = new Hub(); }

        public HubReceiverClient(ServicesAddress servicesAddress) { hub = new Hub(servicesAddress); }

        /// <summary>
        /// tlsVersion is passed as is to Hub.
        /// </summary>
        public HubReceiverClient(ServicesAddress servicesAddress, Int32 tlsVersion) { hub = new Hub(servicesAddress, tlsVersion); }

        public String Authenticate(Model.Credential credentials, String applicationName) { return hub.Authenticate(credentials, applicationName); }

        public void SetAuthentication(Credential credential, String securityToken, String applicationName) { hub.SetAuthentication(credential, securityToken, applicationName); }

        public Document DownloadDocument(DocumentIdentity documentIdentity) { return hub.DownloadDocument(documentIdentity); }

        public File DownloadFile(DocumentIdentity documentIdentity) { return hub.DownloadFile(documentIdentity); }

        public void ConfirmDocumentDownload(DocumentIdentity documentIdentity) { hub.ConfirmDocumentDownload(documentIdentity); }

        public void AcceptDocument(DocumentIdentity documentiIdentity, String reason) { hub.AcceptDocument(documentiIdentity, reason); }

        public void RejectDocument(DocumentIdentity documentiIdentity, String reason) { hub.RejectDocument(documentiIdentity, reason); }

        /// <summary>
        /// The states are copied into a list, so the whole result is read before returning.
        /// </summary>
        public IEnumerable<DocumentState> GetDocumentsChangedFrom(DocumentFilter filter, DateTime fromDate)
        {
            List<DocumentState> documents = new List<DocumentState>();

            documents.AddRange(hub.GetDocumentsStatesChangedFrom(filter, fromDate));

            return documents;
        }

        public Boolean DocumentExists(DocumentIdentity documentIdentity) { return hub.DocumentExists(documentIdentity); }

        public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity) { return hub.DownloadMessages(documentIdentity); }

        public string ConvertInvoiceInHtmlFormat(byte[] fileContent) { return hub.ConvertInvoiceInHtmlFormat(fileContent); }

        /// <summary>
        /// Close and Dispose are the same. After either one the inner hub is null, and later calls
        /// throw NullReferenceException.
        /// </summary>
        public void Close() { Dispose(); }

        private Hub hub;

        # region IDisposable Members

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
