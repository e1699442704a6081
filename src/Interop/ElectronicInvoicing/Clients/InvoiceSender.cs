using System;
using System.Runtime.InteropServices;
using ZALVINIA.Hub.Interop.ElectronicInvoicing.Model;
using ModelCore = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients
{
    /// <summary>
    /// Classe di servizio per l'interoperabilità di TS Digital Bridge con applicazioni non .NET, per l'invio di documenti attraverso il Sistema di Interscambio.
    /// La prima operazione da effettuare, per utilizzare questa classe, è l'inizializzazione, che inizializza la classe con i parametri di
    /// configurazione per gli ambienti di staging o di produzione. Successivamente bisogna effettuare l'autenticazione sul client.
    /// I metodi per l'invio di documenti richiederanno che l'utente sia autenticato e che invii alla fine del processo
    /// la funzione di "Close" per chiudere comunicazioni col Sistema di Interscambio.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IInvoiceSender))]
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients.InvoiceSender")]
    [GuidAttribute("7D4C1DE8-11B7-442B-9473-2363379B0C99")]
    public class InvoiceSender : IInvoiceSender
    {
        #region Dati Privati

        private ZALVINIA.Hub.Clients.IHubSenderClient hubSender;
        private string applicationCode;
        private string applicationVersion;
        private string userAgent;
        private string itemId;

        #endregion

        public InvoiceSender()
        {
            this.OnStage = false;
            this.SOAP = false;
        }

		/// <summary>
		/// Inizializza la classe con le caratteristiche del client HTTP, che utilizza protocollo REST.
		/// </summary>
		/// <param name="applicationCode">Codice che identifica univocamente l'applicazione nell'ambiente TS-Digital Hub.</param>
		/// <param name="applicationVersion">Versione dell'applicazione.</param>
		/// <param name="userAgent">Program Identifier.</param>
		/// <param name="itemId">Item Identifier.</param>
		/// <param name="onStage">Indica il tipo di ambiente su cui vengono eseguite le operazioni: <br/>
		/// true : Ambiente di Staging (TEST).<br/>
		/// false: Ambiente di Produzione.
		/// </param>
		public void RestInitialize(string applicationCode, string applicationVersion, string userAgent, string itemId, bool onStage)
		{
			// The REST variant passes the extra parameters through to the endpoint address.
			this.Initialize(applicationCode, applicationVersion, userAgent, itemId, onStage, soap: false);
        }

        public void SoapInitialize(string applicationCode, bool onStage)
        {
            // The SOAP variant has no version, agent or item id, so empty strings are passed and
            // later skipped.
            this.Initialize(applicationCode, string.Empty, string.Empty, string.Empty, onStage, soap: true);
        }

        private void Initialize(string applicationCode, string applicationVersion, string userAgent, string itemId, bool onStage, bool soap)
        {
            this.applicationCode = applicationCode;
            this.applicationVersion = applicationVersion;
            this.userAgent = userAgent;
            this.itemId = itemId;
            this.OnStage = onStage;
            this.SOAP = soap;

            var serviceAddressFactory = new ServicesAddressFactory(this.OnStage, this.SOAP);
            var serviceAddress = serviceAddressFactory.CreateServiceAddress();
            // SetExtraParameters is applied only for REST endpoints.
            if (!this.SOAP)
                serviceAddress.SetExtraParameters(userAgent, applicationVersion, itemId);
            // The third argument, 0, is passed through unchanged to SenderFactory.Create.
            this.hubSender = ZALVINIA.Hub.Clients.SenderFactory.Create(this.applicationCode, serviceAddress, 0);
        }

        /// <summary>
        /// Imposta il tipo di ambiente su cui vengono inviati i messaggi al servizio TS-Digital Hub:<br/>
        /// true : Ambiente di Staging (TEST).<br/>
        /// false: Ambiente di Produzione.
        /// </summary>
        public bool OnStage { get; private set; }

        public bool SOAP { get; private set; }

        /// <summary>
        /// Permette di aprire la connessione col servizio di interscambio ed autenticare l'utente.
        /// </summary>
        /// <param name="username">Username dell'utente</param>
        /// <param name="password">Password dell'utente</param>
        /// <param name="securityToken">Security token di autenticazione.</param>
        /// <param name="applicationName">Nome dell'applicazione.</param>
        /// <returns>Contiene l'eventuale security token di sessione generato dal servizio.</returns>
        public ZALVINIA.Hub.Model.Interop.AuthenticationResult Authenticate(string username, string password, string securityToken, string applicationName)
        {
            var result = new ZALVINIA.Hub.Model.Interop.AuthenticationResult();
            try
            {
                // The security token and application name are passed along with the username and
                // password. The REST client ignores the application name.
                var sessionToken = this.hubSender.Authenticate(new ZALVINIA.Hub.Model.Credential(username, password, securityToken), applicationName);
                result.IsOK = true;
                result.SecurityToken = sessionToken;
            }
            catch (Exception e)
            {
                result.IsOK = false;
                result.ErrorCode = Error.GetErrorCode(e);
                result.ErrorDescription = e.Message;
            }

            return result;
        }
        /// <summary>
        /// Permette di inviare al servizio di Interscambio un documento per la sua distribuzione.
        /// </summary>
        /// <param name="senderId">Identificativo del mittente.</param>
        /// <param name="recipientId">Identificativo del destinatario.</param>
        /// <param name="transmitterId">Identificativo del trasmittente.</param>
        /// <param name="documentDate">Data del documento specificata dal facente fede.</param>
        /// <param name="documentNumber">Numero del documento specificato dal facente fede.</param>
        /// <param name="flowType">Tipo di flusso del documento.</param>
        /// <param name="fileName">Nome del file da inviare comprensivo dell'estensione.<br/>NOTA: Sono consentite al massimo 225 caratteri.</param>
        /// <param name="fileContent">Contenuto del documento.</param>
        /// <param name="pdfAttachementName">Nome del file del PDF rappresentazione grafica da allegare al documento.<br/>NOTA: Sono consentite al massimo 225 caratteri.</param>
        /// <param name="pdfAttachmentContent">Contenuto del PDF rappresentazione grafica da allegare al documento.</param>
        /// <returns>Fattura trasmessa o il risultato negativo ottenuto dall'esecuzione della richiesta.</returns>
        public Model.UploadInvoiceResult UploadInvoice(string senderId, string transmitterId, string recipientId, DateTime documentDate, string documentNumber, string flowType,
                                                        string fileName, ref byte[] fileContent, string pdfAttachementName, ref byte[] pdfAttachmentContent)
        {
            // The main file is always sent as XML, and the byte arrays are only read. ref is used
            // for COM array marshalling.
            var document = new ZALVINIA.Hub.Model.Document(documentDate, documentNumber, fileName, fileContent, ZALVINIA.Hub.Model.FileType.XML);
            // The PDF is attached only when both a name and non-empty content are given. A null
            // content array with a non-empty name throws here, before the try block.
            if (!string.IsNullOrEmpty(pdfAttachementName) && pdfAttachmentContent.Length > 0)
                document.AddAttachment(ZALVINIA.Hub.Model.FileType.PDF, pdfAttachementName, pdfAttachmentContent);
            var transmitter = new ZALVINIA.Hub.Model.Transmitter(transmitterId);
            var sender = new ZALVINIA.Hub.Model.Sender(senderId);
            var recipient = new ZALVINIA.Hub.Model.Recipient(recipientId);
            var flow = new ZALVINIA.Hub.Model.Flow(flowType);
            // Only "SDIPA" and "SDIPR" set an explicit FlowType, matched case-sensitively. Any
            // other value relies on the Flow constructor alone.
            if (flowType == "SDIPA")
                flow.FlowType = ZALVINIA.Hub.Model.FlowType.SDIPA;
            else if (flowType == "SDIPR")
                flow.FlowType = ZALVINIA.Hub.Model.FlowType.SDIPR;
            Model.UploadInvoiceResult uploadInvoiceResult = null;
            ZALVINIA.Hub.Model.UploadDocumentResult result = null;
            // Exceptions are turned into an error result. If the call returns null without
            // throwing, this method returns null.
            try { result = this.hubSender.UploadDocument(transmitter, sender, recipient, document, flow); }
            catch (Exception ex) { uploadInvoiceResult = new Model.UploadInvoiceResult(ex); }
            if (result != null)
                uploadInvoiceResult = new Model.UploadInvoiceResult(result);
            return uploadInvoiceResult;
		}

		/// <summary>
		/// Permette di ottenere maggiori informazioni circa lo stato e/o l'esecuzione di un'operazione effettuata su un documento.
		/// </summary>
		/// <param name="hubId">Identificativo univoco del documento all'interno della piattaforma TS-Digital.</param>
		/// <returns>Stato della fattura trasmessa o il risultato negativo ottenuto dall'esecuzione della richiesta.</returns>
		public Model.InvoiceStateResult GetInvoiceState(string hubId)
        {
            InvoiceStateResult invoiceStateResult = null;
		    ZALVINIA.Hub.Model.DocumentState result = null;
            // Exceptions are turned into an error result. If the call returns null without
            // throwing, this method returns null.
            try { result = this.hubSender.GetDocumentState(new ZALVINIA.Hub.Model.DocumentIdentity(hubId)); }
            catch (Exception ex) { invoiceStateResult = new Model.InvoiceStateResult(ex); }
		    if (result != null)
                invoiceStateResult = new Model.InvoiceStateResult(result);
            return invoiceStateResult;
		}

        /// <summary>
        /// Chiude la connessione con il servizio di interscambio e libera le risorse.
        /// </summary>
        public void Close()
        {
            this.hubSender.Close();
        }
    }
}
