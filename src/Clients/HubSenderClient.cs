/*
 * Gives a sending application one object for the outbound side: uploading document bundles,
 * querying document states, downloading documents and their SdI messages, and reading enrolled
 * companies and accountants. Each public method forwards its arguments unchanged to one private
 * Hub created in the constructor. Close or Dispose releases that Hub exactly once; after that the
 * field is null and any further call throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial class HubSenderClient : IHubSenderClient, IDisposable
    {
        /// <summary>
        /// The only resource held; this client owns it and sets it to null on disposal.
        /// </summary>
        Hub hub;

        public HubSenderClient()
        {
            hub = new Hub();
        }

        public HubSenderClient(ServicesAddress servicesAddress)
        {
            hub = new Hub(servicesAddress);
        }

        /// <summary>
        /// Esegue l'autenticazione del cliente rispetto alle credenziali passate in input. Questo metodo deve essere chiamato per primo in quanto restituisce un identificativo di sessione da utilizzare per le successive chiamate
        /// </summary>
        /// <param name="credential">Credenziali di accesso</param>
        /// <param name="applicationName">Nome dell'applicativo cliente</param>
        /// <returns>Token per le chiamate successive</returns>
        public string Authenticate(Credential credential, string applicationName)
        {
            return hub.Authenticate(credential, applicationName);
        }

        public UploadDocumentBundleResult UploadDocumentBundle(DocumentBundle bundle)
        {
            // The Hub builds the result object; this method performs no checks on bundle.
            return hub.UploadDocumentBundle(bundle);
        }

        /// <summary>
        /// Restituisce lo stato di un documento in base al suo identificativos
        /// </summary>
        /// <param name="documentIdentity">Identificativo del documento</param>
        /// <returns>Stato del documento</returns>
         public DocumentState GetDocumentState(DocumentIdentity documentIdentity)
        {
            return hub.GetDocumentState(documentIdentity);
        }

        /// <summary>
        /// Restituisce lo stato dei documenti passati in input.
        /// </summary>
        /// <param name="filter">Filtro</param>
        /// <returns>Stato dei documenti in input</returns>
        public IEnumerable<DocumentState> GetDocumentsStates(DocumentFilter filter)
        {
            // Returns the Hub's sequence as it is, without gathering it into a new list as the
            // receiving client does for its filtered queries.
            return hub.GetDocumentsStates( filter);
        }

        /// <summary>
        /// Restituisce lo stato dei documenti processati in base al timestamp fornito in input.
        /// </summary>
        /// <param name="lastStatusChangeDate">Timestamp</param>
        /// <returns>Stato dei documenti processati.</returns>
        public IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate)
        {
            // Keyed only on a timestamp, with no status added here, whereas the receiving client's
            // date-based queries always pass a status.
            return hub.GetDocumentsStates(lastStatusChangeDate); 
        }

        /// <summary>
        /// Restituisce il documento individuato dal HubId.
        /// </summary>
        /// <param name="documentiIdentity">Identificativo del documento</param>
        /// <returns>Dati e informazioni del documento</returns>
        public Document DownloadDocument(DocumentIdentity documentiIdentity)
        {
            return hub.DownloadDocument(documentiIdentity);
        }

        /// <summary>
        /// Restituisce i messaggi inviati da SdI relativi ad una fattura elettronica
        /// </summary>
        /// <param name="documentIdentity">Identificativo del documento</param>
        /// <returns>Messaggi relativi al documento</returns>
        public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity)
        {
            // Returns SdIMessage objects, whose constructor packs each message's name, size, hash
            // and content into a File.
            return hub.DownloadMessages(documentIdentity);
        }

        /// <summary>
        /// Restituisce la lista delle aziende aderenti a partire da una data di ultima modifica
        /// </summary>
        /// <param name="companiesIdentities">Identificativi delle aziende</param>
        /// <param name="lastChangeDate">Data di ultima modifica</param>
        /// <param name="pageNumber">Numero della pagina</param>
        /// <param name="pageSize">Dimensione della pagina</param>
        /// <returns>Lista delle aziende</returns>
        public IEnumerable<Company> GetSignedUpCompanies(IEnumerable<string> companiesIdentities, DateTime? lastChangeDate, int pageNumber, int pageSize)
        {
            // The paging values and the optional lastChangeDate are passed through unvalidated: a
            // null date reaches the Hub as null, and zero or negative page values are not rejected
            // here.
            return hub.GetSignedUpCompanies(companiesIdentities, lastChangeDate, pageNumber, pageSize);
        }

        /// <summary>
        /// Restituisce la lista dei commercialisti di un'azienda
        /// </summary>
        /// <param name="companyIdentity">Identificativo dell'azienda</param>
        /// <returns>Lista dei commercialisti</returns>
        public IEnumerable<Accountant> GetSignedUpAccountants(string companyIdentity)
        {
            return hub.GetSignedUpAccountants(companyIdentity);
        }

        /// <summary>
        /// Chiude la connessione
        /// </summary>
        public void Close()
        {
            // Same as Dispose.
            Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Ensures hub.Dispose runs at most once across repeated Close and Dispose calls.
        /// </summary>
        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
	    {
            if (!this.disposed)
            {
                if (disposing)
                    if (hub != null)
                    {
                        hub.Dispose();
                        // Later calls on this client then throw NullReferenceException rather than
                        // using a disposed Hub.
                        hub = null;
                    }
                // Indicate that the instance has been disposed.
                disposed = true;   
            }
        }

        public void Dispose()
        {
            // Only the disposing path is used, because this class declares no finalizer.
            Dispose(true);
        }

        #endregion
    }
}
