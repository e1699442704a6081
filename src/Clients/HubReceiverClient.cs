/*
 * Gives a receiving application one object for the inbound side of the exchange: downloading,
 * acknowledging, accepting or rejecting documents, listing their states and sharing them with
 * accountants. Every public method forwards to a single private Hub, created in the constructor
 * with either the default or explicit service addresses. The available-document listings are built
 * either as DocumentFilter queries or as date-and-status queries on that Hub. Dispose, also
 * reached through Close, releases the Hub and nulls the field, so any later call fails with
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial class HubReceiverClient : IHubReceiverClient, IDisposable
    {
        /// <summary>
        /// The only resource this client holds. The client owns it and sets it to null once
        /// disposed.
        /// </summary>
        Hub hub;

        public HubReceiverClient()
        {
            // Uses the parameterless Hub constructor; the overload below passes explicit service
            // addresses instead.
            hub = new Hub();
        }

        public HubReceiverClient(ServicesAddress servicesAddress)
        {
            hub = new Hub(servicesAddress);
        }

        /// <summary>
        /// Esegue l'autenticazione del cliente rispetto alle credenziali passate in input.
        /// </summary>
        /// <param name="credentials">Credenziali di accesso</param>
        /// <param name="applicationName">Il nome della applicazione che richiede l'accesso</param>
        /// <returns>Token per le chiamate successive</returns>
        public string Authenticate(Credential credentials, string applicationName)
        {
            return hub.Authenticate(credentials, applicationName);
        }

        /// <summary>
        /// Restituisce il documento individuato dal HubId passato in input.
        /// </summary>
        /// <param name="documentIdentity">Identità del documento</param>
        /// <returns>Dati e informazioni del documento</returns>
        public Document DownloadDocument(DocumentIdentity documentIdentity)
        {
            return hub.DownloadDocument(documentIdentity);
        }

        /// <summary>
        /// Risposta alla notifica di ricezione di un documento
        /// </summary>
        /// <param name="documentIdentity">Identità del documento</param>
        public void ConfirmDocumentDownload(DocumentIdentity documentIdentity)
        {
            hub.ConfirmDocumentDownload(documentIdentity);
        }

        /// <summary>
        /// Risposta positiva al documento.
        /// </summary>
        /// <param name="documentiIdentity">Identità del documento</param>
        /// <param name="reason">Descrizione dell'evento</param>
        public void AcceptDocument(DocumentIdentity documentiIdentity, string reason)
        {
            // The reason text is forwarded as given, with no check for null or empty.
            hub.AcceptDocument(documentiIdentity, reason);
        }

        /// <summary>
        /// Risposta negativa al documento.
        /// </summary>
        /// <param name="documentiIdentity">Identità del documento</param>
        /// <param name="reason">Descrizione dell'evento</param>
        public void RejectDocument(DocumentIdentity documentiIdentity, string reason)
        {
            hub.RejectDocument(documentiIdentity, reason);
        }

        /// <summary>
        /// Restituisce lo stato dei documenti disponibili.
        /// </summary>
        /// <returns>Stato dei documenti disponibili</returns>
        public IEnumerable<DocumentState> GetAvailableDocumentsStates()
        {
            // AddRange enumerates the Hub's result once into a new List, so the caller gets a
            // materialised list. The filter sets only StatusType, so documents of every type and
            // recipient are included.
            List<DocumentState> documents = new List<DocumentState>();
            documents.AddRange(hub.GetDocumentsStates(new DocumentFilter { StatusType = DocumentFlowStatusType.AvailableOnHub }));
            return documents;
        }

        /// <summary>
        /// Unlike the available-document overloads, this returns the Hub's sequence directly; it
        /// queries by fromDate with the NoAnswer status.
        /// </summary>
        public IEnumerable<DocumentState> GetExpiredTimeLimitDocumentsStates(DateTime fromDate)
        {
            return hub.GetDocumentsStates(fromDate, DocumentFlowStatusType.NoAnswer);
        }

        /// <summary>
        /// Restituisce lo stato dei documenti disponibili sull'Hub.
        /// </summary>
        /// <param name="documentType">Tipo documento</param>
        /// <returns>Stato dei documenti disponibili</returns>
        public IEnumerable<DocumentState> GetAvailableDocumentsStates(DocumentType documentType)
        {
            List<DocumentState> documents = new List<DocumentState>();
            // Adds DocumentType to the same AvailableOnHub filter, so only that document type is
            // listed.
            documents.AddRange(hub.GetDocumentsStates(new DocumentFilter { StatusType = DocumentFlowStatusType.AvailableOnHub, DocumentType = documentType }));
            return documents;
        }

        /// <summary>
        /// Restituisce lo stato dei documenti disponibili sull'Hub.
        /// </summary>
        /// <param name="recipient">Destinatario</param>
        /// <returns>Stato dei documenti disponibili</returns>
        public IEnumerable<DocumentState> GetAvailableDocumentsStates(Recipient recipient)
        {
            List<DocumentState> documents = new List<DocumentState>();
            // recipient must be non-null, because its Id is read to build the filter; a null Id
            // goes into the filter as it is.
            documents.AddRange(hub.GetDocumentsStates(new DocumentFilter { 
                RecipientId = recipient.Id, 
                StatusType = DocumentFlowStatusType.AvailableOnHub 
            }));
            return documents;
        }

        /// <summary>
        /// Restituisce lo stato dei documenti eventualmente presenti fino timestamp number passato in input.
        /// </summary>
        /// <param name="fromDate">Data oltre la quale verificare l'esistenza di nuovi documenti</param>
        /// <returns>Stato dei documenti disponibili</returns>
        public IEnumerable<DocumentState> GetAvailableDocumentsStates(DateTime fromDate)
        {
            List<DocumentState> documents = new List<DocumentState>();
            // A date-and-status query rather than a DocumentFilter; fromDate is passed to the Hub
            // unchanged.
            documents.AddRange(hub.GetDocumentsStates(fromDate, DocumentFlowStatusType.AvailableOnHub));
            return documents;
        }

        public IEnumerable<DocumentState> GetReceivedDocumentsStates(DateTime fromDate)
        {
            // The same date-based query with the ReceivedByRecipient status, returned without
            // being gathered into a new list.
            return hub.GetDocumentsStates(fromDate, DocumentFlowStatusType.ReceivedByRecipient);
        }

        /// <summary>
        /// Restituisce lo stato del documento individuato dall'HubId passato in input.
        /// </summary>
        /// <param name="documentIdentity">Identito del documento</param>
        /// <returns>Stato del documento</returns>
        public DocumentState GetDocumentState(DocumentIdentity documentIdentity)
        {
            return hub.GetDocumentState(documentIdentity);
        }

        /// <summary>
        /// Restituisce la lista dei commercialisti mappati a un Recipient dall'Hub.
        /// </summary>
        /// <param name="companyId">Identificativo dell'azienda</param>
        /// <returns>Lista dei commercialisti</returns>
        public IEnumerable<Accountant> GetSignedUpAccountants(string companyId)
        {
            return hub.GetSignedUpAccountants(companyId);
        }

        /// <summary>
        /// Condivisione documento con commercialista
        /// </summary>
        /// <param name="documentIdentity">Identito del documento</param>
        /// <param name="accountant">Commercialista</param>
        public void ShareDocument(DocumentIdentity documentIdentity, Accountant accountant)
        {
            hub.ShareDocument(documentIdentity, accountant);
        }

        /// <summary>
        /// Chiude la connessione
        /// </summary>
        public void Close()
        {
            // Close and Dispose are interchangeable; both end in Dispose(true).
            Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Guards Dispose(bool) so the Hub is disposed at most once; repeated Close or Dispose
        /// calls do nothing further.
        /// </summary>
        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
	    {
            if (!this.disposed)
            {
                // Only the disposing path releases the Hub. With disposing false the instance is
                // just marked disposed, which an override in a subclass can extend.
                if (disposing)
                    if (hub != null)
                    {
                        hub.Dispose();
                        // Nulling the field makes later forwarding calls throw
                        // NullReferenceException instead of reaching a disposed Hub.
                        hub = null;
                    }
                // Indicate that the instance has been disposed.
                disposed = true;   
            }
        }

        public void Dispose()
        {
            // No finalizer is declared, so this class itself never calls Dispose(false).
            Dispose(true);
        }

        #endregion
    }
}
