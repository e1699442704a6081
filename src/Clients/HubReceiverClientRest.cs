/*
 * Exposes the receiver operations over a single HubRest instance that each constructor creates and
 * the class then owns. Implemented members pass their arguments straight to the matching HubRest
 * call and return its result unchanged. The listing-by-status, accountant and sharing members
 * throw NotSupportedException instead. Close and Dispose both lead to Dispose(bool), which closes
 * HubRest once and clears the field, so every forwarding member must be called before either of
 * them.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public class HubReceiverClientRest : IHubReceiverClient, IDisposable
    {
        /// <summary>
        /// Becomes true on the first Dispose(bool) call, so later Close or Dispose calls do
        /// nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Owned REST connection, set only by the constructors and set to null once it has been
        /// closed.
        /// </summary>
        private HubRest hubRest;

        /// <summary>
        /// Passes the four values to HubRest in the same order; no ServicesAddress is supplied on
        /// this path.
        /// </summary>
        public HubReceiverClientRest(string applicationCode, string userAgent, string applicationVersion, string itemId)
        {
            this.hubRest = new HubRest(applicationCode, userAgent, applicationVersion, itemId);
        }

        /// <summary>
        /// Takes the endpoints from servicesAddress, such as one built by ServicesAddressFactory.
        /// </summary>
        public HubReceiverClientRest(string applicationCode, ServicesAddress servicesAddress)
        {
            this.hubRest = new HubRest(applicationCode, servicesAddress);
        }

        /// <summary>
        /// As the two-argument form, with tlsVersion handed to HubRest unchanged.
        /// </summary>
        public HubReceiverClientRest(string applicationCode, ServicesAddress servicesAddress, int tlsVersion)
        {
            this.hubRest = new HubRest(applicationCode, servicesAddress, tlsVersion);
        }

        #region IHubReceiverClient Members

		void IHubReceiverClient.AcceptDocument(DocumentIdentity documentiIdentity, string reason)
		{
            this.hubRest.AcceptDocument(documentiIdentity, reason);
		}

        /// <summary>
        /// applicationName is accepted for the interface but not passed on; only the credentials
        /// reach HubRest, and its token string is returned as is.
        /// </summary>
        string IHubReceiverClient.Authenticate(Credential credentials, string applicationName)
        {
            return this.hubRest.Authenticate(credentials);
        }

        /// <summary>
        /// Unlike Authenticate, this forwards applicationName too, along with a token the caller
        /// already holds.
        /// </summary>
        void IHubReceiverClient.SetAuthentication(Credential credential, string securityToken, string applicationName)
        {
            this.hubRest.SetAuthentication(credential, securityToken, applicationName);
        }

		void IHubReceiverClient.ConfirmDocumentDownload(DocumentIdentity documentIdentity)
		{
            this.hubRest.ConfirmDocumentDownload(documentIdentity);
		}

		/// <summary>
		/// Obsolete gives compiled callers a warning, but the call still reaches
		/// HubRest.DocumentExists.
		/// </summary>
		[Obsolete]
        bool IHubReceiverClient.DocumentExists(DocumentIdentity documentIdentity)
		{
            return this.hubRest.DocumentExists(documentIdentity);
		}

        Document IHubReceiverClient.DownloadDocument(DocumentIdentity documentIdentity)
        {
            return this.hubRest.DownloadDocument(documentIdentity);
        }

		File IHubReceiverClient.DownloadFile(DocumentIdentity documentIdentity)
		{
            return this.hubRest.DownloadFile(documentIdentity);
		}

        IEnumerable<SdIMessage> IHubReceiverClient.DownloadMessages(DocumentIdentity documentIdentity)
        {
            return this.hubRest.DownloadMessages(documentIdentity);
        }

        /// <summary>
        /// Maps onto HubRest.GetDocumentsStatesChangedFrom, whereas the sender client uses
        /// GetActiveDocumentsStatesChangedFrom for the same kind of query.
        /// </summary>
        IEnumerable<DocumentState> IHubReceiverClient.GetDocumentsChangedFrom(DocumentFilter filter, DateTime fromDate)
        {
            return this.hubRest.GetDocumentsStatesChangedFrom(filter, fromDate);
        }

        DocumentState IHubReceiverClient.GetDocumentState(DocumentIdentity documentIdentity)
        {
            return this.hubRest.GetDocumentState(documentIdentity);
        }

        /// <summary>
        /// These always throw, because the REST receiver offers no listing by status, no
        /// accountants lookup and no sharing.
        /// </summary>
        IEnumerable<DocumentState> IHubReceiverClient.GetAvailableDocumentsStates()
        {
            throw new NotSupportedException();
        }

        IEnumerable<DocumentState> IHubReceiverClient.GetAvailableDocumentsStates(DocumentType documentType)
        {
            throw new NotSupportedException();
        }

        IEnumerable<DocumentState> IHubReceiverClient.GetAvailableDocumentsStates(Recipient recipient)
        {
            throw new NotSupportedException();
        }

        IEnumerable<DocumentState> IHubReceiverClient.GetAvailableDocumentsStates(DateTime fromDate)
        {
            throw new NotSupportedException();
        }

        IEnumerable<DocumentState> IHubReceiverClient.GetReceivedDocumentsStates(DateTime fromDate)
        {
            throw new NotSupportedException();
        }

        IEnumerable<DocumentState> IHubReceiverClient.GetExpiredTimeLimitDocumentsStates(DateTime fromDate)
        {
            throw new NotSupportedException();
        }

        IEnumerable<Accountant> IHubReceiverClient.GetSignedUpAccountants(string companyId)
        {
            throw new NotSupportedException();
        }

        void IHubReceiverClient.ShareDocument(DocumentIdentity documentIdentity, Accountant accountant)
        {
            throw new NotSupportedException();
        }

        void IHubReceiverClient.RejectDocument(DocumentIdentity documentiIdentity, string reason)
        {
            this.hubRest.RejectDocument(documentiIdentity, reason);
        }

        string IHubReceiverClient.ConvertInvoiceInHtmlFormat(byte[] fileContent)
        {
            return this.hubRest.ConvertInvoiceInHtmlFormat(fileContent);
        }

        /// <summary>
        /// Explicit implementation, reachable only through IHubReceiverClient, with the same effect
        /// as Dispose.
        /// </summary>
        void IHubReceiverClient.Close()
        {
            this.Dispose(true);
        }

        void IDisposable.Dispose()
        {
            this.Dispose(true);
        }

        #endregion

        #region Metodi Privati

        /// <summary>
        /// With disposing false nothing is closed, yet the flag is still set, so a later call with
        /// true would not close HubRest.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.hubRest != null)
                    {
                        this.hubRest.Close();
                        // Clearing the field after Close keeps the closed instance from being
                        // reached again.
                        this.hubRest = null;
                    }
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        #endregion
    }
}
