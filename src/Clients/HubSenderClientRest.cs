/*
 * Exposes the sender operations over one owned HubRest instance, built by whichever constructor is
 * used. Most members forward to HubRest unchanged. Two add a step: the upload result is wrapped in
 * UploadDocumentResult, and the date-only state query fills in an empty DocumentFilter. Company,
 * filter-only and accountant lookups throw NotSupportedException, and Close or Dispose closes
 * HubRest once, after which no other member may be called.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public class HubSenderClientRest : IHubSenderClient, IDisposable
    {
        /// <summary>
        /// True after the first Dispose(bool), so repeat Close or Dispose calls return at once.
        /// </summary>
        private bool disposed;
        private HubRest hubRest;

        /// <summary>
        /// HubRest receives these values in this order; no ServicesAddress is given.
        /// </summary>
        public HubSenderClientRest(string applicationCode, string userAgent, string applicationVersion, string itemId)
        {
            this.hubRest = new HubRest(applicationCode, userAgent, applicationVersion, itemId);
        }

        public HubSenderClientRest(string applicationCode, ServicesAddress servicesAddress)
        {
            this.hubRest = new HubRest(applicationCode, servicesAddress);
        }

        /// <summary>
        /// tlsVersion goes to HubRest unchanged.
        /// </summary>
        public HubSenderClientRest(string applicationCode, ServicesAddress servicesAddress, int tlsVersion)
        {
            this.hubRest = new HubRest(applicationCode, servicesAddress, tlsVersion);
        }

        #region IHubSenderClient Members

        /// <summary>
        /// applicationName is dropped here; SetAuthentication below does pass it on.
        /// </summary>
        string IHubSenderClient.Authenticate(Credential credentials, string applicationName)
        {
            return this.hubRest.Authenticate(credentials);
        }

        void IHubSenderClient.SetAuthentication(Credential credential, string securityToken, string applicationName)
        {
            this.hubRest.SetAuthentication(credential, securityToken, applicationName);
        }

		Document IHubSenderClient.DownloadDocument(DocumentIdentity documentIdentity)
		{
            return this.hubRest.DownloadDocument(documentIdentity);
		}

		IEnumerable<SdIMessage> IHubSenderClient.DownloadMessages(DocumentIdentity documentIdentity)
		{
            return this.hubRest.DownloadMessages(documentIdentity);
		}

		/// <summary>
		/// Uses HubRest's active-documents query, not the plain one the receiver client calls.
		/// </summary>
		IEnumerable<DocumentState> IHubSenderClient.GetDocumentsStatesChangedFrom(DocumentFilter filter, DateTime fromDate)
		{
            return this.hubRest.GetActiveDocumentsStatesChangedFrom(filter, fromDate);
		}

		DocumentState IHubSenderClient.GetDocumentState(DocumentIdentity documentIdentity)
		{
            return this.hubRest.GetDocumentState(documentIdentity);
		}

		/// <summary>
		/// Paging and date parameters are ignored because the call always throws.
		/// </summary>
		IEnumerable<Company> IHubSenderClient.GetSignedUpCompanies(IEnumerable<string> companiesIdentities, DateTime? lastChangeDate, int pageNumber, int pageSize)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// These always throw, because the REST sender offers no listing by filter and no
		/// accountants lookup.
		/// </summary>
		IEnumerable<DocumentState> IHubSenderClient.GetDocumentsStates(DocumentFilter filter)
		{
			throw new NotSupportedException();
		}

		IEnumerable<Accountant> IHubSenderClient.GetSignedUpAccountants(string companyIdentity)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The sent documents whose status changed since the given date, as the SOAP client lists them.
		/// </summary>
		IEnumerable<DocumentState> IHubSenderClient.GetDocumentsStates(DateTime lastStatusChangeDate)
		{
            // A fresh DocumentFilter is passed, so the only criterion this overload supplies is
            // the date.
            return this.hubRest.GetActiveDocumentsStatesChangedFrom(new DocumentFilter(), lastStatusChangeDate);
		}

		UploadDocumentResult IHubSenderClient.UploadDocument(Transmitter transmitter, Sender sender, Recipient recipient, Document document, Flow flow)
		{
            // HubRest returns a raw result that this wraps in UploadDocumentResult, while the
            // bundle upload below returns HubRest's own result directly.
            return new UploadDocumentResult(this.hubRest.UploadDocument(transmitter, sender, recipient, document, flow));
		}

        UploadDocumentBundleResult IHubSenderClient.UploadDocumentBundle(DocumentBundle bundle)
        {
            return this.hubRest.UploadDocumentBundle(bundle);
        }

        string IHubSenderClient.ConvertInvoiceInHtmlFormat(byte[] fileContent)
        {
            return this.hubRest.ConvertInvoiceInHtmlFormat(fileContent);
        }

        /// <summary>
        /// Explicit implementation, reachable only via IHubSenderClient, and it disposes just like
        /// Dispose.
        /// </summary>
        void IHubSenderClient.Close()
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
        /// Virtual so a subclass can add its own cleanup; with disposing false only the flag is
        /// set.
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
