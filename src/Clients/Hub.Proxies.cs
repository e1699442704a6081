using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System;
using ZALVINIA.Hub.HubB2BReadApi;
using ZALVINIA.Hub.HubB2BWriteApi;
using System.ComponentModel;
using ZALVINIA.Hub.HubMessageService;
using ZALVINIA.Hub.HubAuthService;
using ZALVINIA.Hub.HubAnagraficaService;
using ZALVINIA.Hub.Model;
using System.ServiceModel;
using ZALVINIA.Hub.Clients.Diagnostics;
using ZALVINIA.Hub.Clients.MessageInspector;
using Accountant = ZALVINIA.Hub.Model.Accountant;
using TsDigital.EInvoicing.Converters;

namespace ZALVINIA.Hub.Clients {
	/// <summary>
	/// Holds one session per instance: proxies are built once in the constructor, while
	/// authentication and registry proxies are created per call and disposed at the end.
	/// </summary>
	internal partial class Hub : IDisposable {

		private ZALVINIA.Hub.HubB2BReadApi.B2BReadApiPortType_v7Client hubReadApiProxy;
		private ZALVINIA.Hub.HubB2BWriteApi.B2BWriteApiPortType_v7Client hubWriteApiProxy;
		private ZALVINIA.Hub.HubMessageService.MessageApiPortType_v4Client hubMessageApiProxy;
		private HubVATDataCommService.FlussoCompletoAdempimentiPortType_v2Client hubAdempimentiApiProxy;


		/// <summary>
		/// Consente di impostare il protocollo di sicurezza per la comunicazione con il sistema Hub.
		/// </summary>
		/// <param name="tlsVersion">
		/// <para>Protocollo di sicurezza da utilizzare.</para>
		/// <para>Utilizzare una delle seguenti costanti:</para>
		/// <para>TLS = 192</para>
		/// <para>TLS 11 = 768</para>
		/// <para>TLS 12 = 3072</para>
		/// </param>
		private static void SetSecurityProtocol(int tlsVersion)
		{
			// The int is cast directly to SecurityProtocolType; 192, 768 and 3072 map to TLS 1.0,
			// 1.1 and 1.2.
			System.Net.ServicePointManager.SecurityProtocol = (System.Net.SecurityProtocolType) tlsVersion;
		}


		public Hub() : this(null)
		{
		}

		public Hub(ServicesAddress servicesAddress)
		{
			// The address is normalised before it is stored, so Authenticate always sees a single
			// authentication endpoint.
			if (servicesAddress != null)
				ReassignAuthenticationAddress(servicesAddress);

			this.servicesAddress = servicesAddress;
			InitializeSoapTracer();

			// With an explicit address map, a proxy is created only for each non-empty address;
			// the others stay null and calls that use them fail.
			if (servicesAddress != null) {
				if (!string.IsNullOrEmpty(servicesAddress.HubReadServiceAddress))
					hubReadApiProxy = HubApiClientFactory.CreateHubReadApiClient(servicesAddress.HubReadServiceAddress);

				if (!string.IsNullOrEmpty(servicesAddress.HubWriteServiceAddress))
					hubWriteApiProxy = HubApiClientFactory.CreateHubWriteApiClient(servicesAddress.HubWriteServiceAddress);

				if (!string.IsNullOrEmpty(servicesAddress.MessageServiceAddress))
					hubMessageApiProxy = HubApiClientFactory.CreateHubMessageApiClient(servicesAddress.MessageServiceAddress);

				if (!string.IsNullOrEmpty(servicesAddress.VATDataCommServiceAddress))
					hubAdempimentiApiProxy = HubApiClientFactory.CreateHubAdempimentiApiClient(servicesAddress.VATDataCommServiceAddress);
			} else {
				hubReadApiProxy = HubApiClientFactory.CreateHubReadApiClient();
				hubWriteApiProxy = HubApiClientFactory.CreateHubWriteApiClient();
				hubMessageApiProxy = HubApiClientFactory.CreateHubMessageApiClient();
				hubAdempimentiApiProxy = HubApiClientFactory.CreateHubAdempimentiApiClient();
			}

			// Must run after the proxies are created, since it attaches the inspector only to
			// proxies that exist.
			AddMessageInspector();
			operationsCallsTracer = new OperationsCallsTracer();
		}

		/// <summary>
		/// Consente di inizializzare l'Hub con un determinato mapping di indirizzi web service (servicesAddress != null) o con gli indirizzi standard(servicesAddress == null).
		/// </summary>
		/// <param name="servicesAddress"></param>
		/// <param name="tlsVersion">
		/// <para>Protocollo di sicurezza da utilizzare.</para>
		/// <para>Utilizzare una delle seguenti costanti:</para>
		/// <para>TLS = 192</para>
		/// <para>TLS 11 = 768</para>
		/// <para>TLS 12 = 3072</para>
		/// </param>
		public Hub(ServicesAddress servicesAddress, int tlsVersion) : this(servicesAddress)
		{
			// Runs after the base constructor, so the protocol is set once the proxies already
			// exist; it changes the process-wide ServicePointManager setting, affecting every
			// connection in the AppDomain.
			SetSecurityProtocol(tlsVersion);
		}

		private static void ReassignAuthenticationAddress(ServicesAddress servicesAddress)
		{
			if (!string.IsNullOrEmpty(servicesAddress.AuthenticationServiceAddress)) {
				// Only the first entry of a '|' separated list is kept, and the passed object is
				// modified in place; "a|b" becomes "a".
				string[] authenticationServiceAddresses = servicesAddress.AuthenticationServiceAddress.Split(new char[] { '|' });
				servicesAddress.AuthenticationServiceAddress = authenticationServiceAddresses[0];
			}
		}


		/// <summary>
		/// Consente di abilitare la tracciatura di alcune informazioni associate alle invocazioni dei metodi di invio e ricezione documenti.
		/// Le informazioni vengono stampate sulla console, e sono relative ai dati inviati e ricevuti.
		/// Utilizzare questa opzione solo per scopi di test.
		/// </summary>
		public bool EnableOperationsCallsTrace { get; set; }


		private OperationsCallsTracer operationsCallsTracer;


		private void AddMessageInspector()
		{
			if (hubReadApiProxy != null)
				AddMessageInspector(hubReadApiProxy.Endpoint);

			if (hubWriteApiProxy != null)
				AddMessageInspector(hubWriteApiProxy.Endpoint);

			if (hubMessageApiProxy != null)
				AddMessageInspector(hubMessageApiProxy.Endpoint);

			if (hubAdempimentiApiProxy != null)
				AddMessageInspector(hubAdempimentiApiProxy.Endpoint);
		}

		/// <summary>
		/// Consente di abilitare la tracciatura nella console di tutte le invocazioni ai metodi Hub, sia quelle in ingresso che in uscita.
		/// Questa opzione può essere utilizzata insieme a EnableOperationsCallsTrace, visto che quest'ultima abilita la tracciatura delle operazioni, mentre questa la tracciatura delle chiamate SOAP.
		/// </summary>
		public void ActivateTraceSoapMessage()
		{
			// Called again after activation this returns early, so the behavior is never added
			// twice to the same endpoints.
			if (soapMessageTracer != null)
				return;

			messageInspectorBehavior = new MessageInspectorBehavior();
			soapMessageTracer = new SOAPMessageTracer(messageInspectorBehavior);
			AddMessageInspector();
		}


		/// <summary>
		/// Consente di verificare la precedente autenticazione dell'utente su Hub, presa di solito come parametro in input da utilizzare.
		/// </summary>
		/// <param name="hubAuthProxy"></param>
		/// <returns></returns>
		private bool IsSecurityTokenValid(AuthApiPortType_v1Client hubAuthProxy)
		{
			try {
				// Any fault other than AuthenticationException, and any communication error,
				// propagates to the caller instead of returning false.
				hubAuthProxy.verifyToken(credential.Username, SecurityToken);
				return true;
			} catch(FaultException<ZALVINIA.Hub.HubAuthService.AuthenticationException>) {
				return false;
			}
		}

		/// <summary>
		/// Consente di impostare i dati di autenticazione sull'istanza corrente di Hub.
		/// </summary>
		/// <param name="credential"></param>
		/// <param name="securityToken"></param>
		/// <param name="applicationName"></param>
		internal void SetAuthentication(ZALVINIA.Hub.Model.Credential credential, string securityToken, string applicationName)
		{
			this.credential = credential;
			SecurityToken = securityToken;
			ApplicationName = applicationName;
			isAuthenticated = true;
		}



		/// <summary>
		/// Consente di ottenere lo stato di un documento a partire da una sua identificazione.
		/// </summary>
		/// <param name="documentIdentity">Documento</param>
		/// <returns></returns>
		public DocumentState GetDocumentState(DocumentIdentity documentIdentity)
		{
			DocumentState result = null;

			Page pageResponse = null;
			Filter hubFilter = new Filter();
			hubFilter.identifiers = new ZALVINIA.Hub.HubB2BReadApi.Identifier[] { new ZALVINIA.Hub.HubB2BReadApi.Identifier() };
			documentIdentity.CopyTo(hubFilter.identifiers[0]);

			ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
			// One page of one document is enough because the filter names a single identity; an
			// empty result returns null.
			Pagination hubPagination = new Pagination() { page = 0, size = 1 };

			if (EnableOperationsCallsTrace)
				operationsCallsTracer.TraceListFilesCallInput(hubFilter);

			ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = hubReadApiProxy.listFiles(hubAuth, hubFilter, hubPagination, out pageResponse);

			if (EnableOperationsCallsTrace)
				operationsCallsTracer.TraceListFilesCallOutput(hubDocuments);

			// If the service returned a null array instead of an empty one, FirstOrDefault would
			// throw.
			ZALVINIA.Hub.HubB2BReadApi.Document hubDocument = hubDocuments.FirstOrDefault();

			if (hubDocument != null)
				result = CreateDocumentState(hubDocument);

			return result;
		}

		/// <summary>
		/// Consente di verificare l'esistenza su Hub del singolo documento.
		/// </summary>
		/// <param name="documentIdentity">Documento</param>
		/// <returns></returns>
		public bool DocumentExists(DocumentIdentity documentIdentity)
		{
			Page pageResponse = null;
			Filter hubFilter = new Filter();
			hubFilter.identifiers = new ZALVINIA.Hub.HubB2BReadApi.Identifier[] { new ZALVINIA.Hub.HubB2BReadApi.Identifier() };
			documentIdentity.CopyTo(hubFilter.identifiers[0]);

			ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
			Pagination hubPagination = new Pagination() { page = 0, size = 1 };

			ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = hubReadApiProxy.listFiles(hubAuth, hubFilter, hubPagination, out pageResponse);

			ZALVINIA.Hub.HubB2BReadApi.Document hubDocument = hubDocuments.FirstOrDefault();

			if (hubDocument != null)
				return true;
			else
				return false;
		}



		/// <summary>
		/// Consente di ottenere il documento nel formato HTML.
		/// </summary>
		/// <param name="fileContent">Contenuto del documento</param>
		/// <returns></returns>
		internal string ConvertInvoiceInHtmlFormat(byte[] fileContent)
		{
			return InvoiceFormatConverterFactory.Create(InvoiceFormatConverterType.UnicreditSpa).Convert(fileContent);
		}

		/// <summary>
		/// Consente di ottenere l'identificativo della partita IVA sulla SMO.
		/// </summary>
		/// <param name="fiscalId">Partita IVA</param>
		/// <returns></returns>
		public string GetTsDigitalCompanyId(string fiscalId)
		{
			// The fiscal id is returned unchanged.
			return fiscalId;
		}


		/// <summary>
		/// Crea l'autorizzazione da utilizzare nelle operazioni di lettura.
		/// </summary>
		/// <returns></returns>
		private ZALVINIA.Hub.HubB2BReadApi.Auth CreateReadHubAuth()
		{
			CheckIsAuthenticated();
			return new ZALVINIA.Hub.HubB2BReadApi.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
		}

		/// <summary>
		/// Crea l'autorizzazione da utilizzare nelle operazioni di scrittura
		/// </summary>
		/// <returns></returns>
		private ZALVINIA.Hub.HubB2BWriteApi.Auth CreateWriteHubAuth()
		{
			CheckIsAuthenticated();
			return new ZALVINIA.Hub.HubB2BWriteApi.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
		}






		/// <summary>
		/// Estrae dall'Hub tutti i documenti corrispondenti ad un certo filtro.
		/// </summary>
		/// <param name="hubAuth"></param>
		/// <param name="documentFilter"></param>
		/// <returns></returns>
		private ZALVINIA.Hub.HubB2BReadApi.Document[] GetHubDocuments(ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth, DocumentFilter documentFilter)
		{
			Filter hubFilter = new ZALVINIA.Hub.HubB2BReadApi.Filter();
			documentFilter.CopyTo(hubFilter);

			List<ZALVINIA.Hub.HubB2BReadApi.Document> result = new List<ZALVINIA.Hub.HubB2BReadApi.Document>();		//vettore risultato
			Page pageResponse;
			
			//estraggo pagine finché non esauriscono i documenti disponibili per il filtro.
			for (int i = 0; ; i++) {                       
				// Page size is fixed at 10, so a filter matching 95 documents costs 10 calls.
				Pagination paginationRequest = new Pagination() { page = i, size = 10 };

				ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = hubReadApiProxy.listFiles(hubAuth, hubFilter, paginationRequest, out pageResponse);

				result.AddRange(hubDocuments);

				// Pages are zero-based: with totalPages = 3 the loop reads pages 0, 1 and 2 and
				// stops when number reaches 2. With totalPages = 0, number 0 >= -1 ends the loop
				// after the first call.
				if (pageResponse.number >= pageResponse.totalPages - 1)
					break;
			}

			return result.ToArray();
		}

		/// <summary>
		/// Consente di ottenere lo stato per una serie di documenti, sulla base delle informazioni contenute nel filtro.
		/// </summary>
		/// <param name="documentFilter"></param>
		/// <param name="lastStatusChangeDate"></param>
		/// <returns></returns>
		public IEnumerable<DocumentState> GetDocumentsStatesChangedFrom(DocumentFilter documentFilter, DateTime lastStatusChangeDate)
		{
			ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
			ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = GetHubDocuments(hubAuth, documentFilter, lastStatusChangeDate);
			return CreateDocumentsStates(hubDocuments, documentFilter);
		}

		/// <summary>
		/// Estrae dal Hub tutti i documenti con ultima data di modifica maggiore della data specificata in input. Applica il filtro contenuto nella variabile Filter.
		/// </summary>
		/// <param name="hubAuth"></param>
		/// <param name="documentFilter"></param>
		/// <param name="lastStatusChangeDate">Data di ultima modifica minima</param>
		/// <returns></returns>
		private ZALVINIA.Hub.HubB2BReadApi.Document[] GetHubDocuments(ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth, DocumentFilter documentFilter, DateTime lastStatusChangeDate)
		{
			List<ZALVINIA.Hub.HubB2BReadApi.Document> result = new List<ZALVINIA.Hub.HubB2BReadApi.Document>();		//vettore risultato
			int pageNumber = -1;
			Page pageResponse;

			//estraggo pagine finché non esauriscono i documenti disponibili per il filtro.
			do {
				string[] senders = null;
				string[] recipients = null;

				if (!string.IsNullOrEmpty(documentFilter.SenderId))
					senders = new string[] { documentFilter.SenderId };

				if (!string.IsNullOrEmpty(documentFilter.RecipientId))
					recipients = new string[] { documentFilter.RecipientId };

				pageNumber++;
				Pagination paginationRequest = new Pagination() { page = pageNumber, size = 10 };
				// The upper bound is DateTime.MaxValue, so every change after lastStatusChangeDate
				// is included; sender and recipient are passed as null when empty so the service
				// does not filter on them, and an Undefined status translates to null, no status filter.
				ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = hubReadApiProxy.listChangesFrom(hubAuth, lastStatusChangeDate.ToUnixTime(), DateTime.MaxValue.ToUnixTime(), DocumentState.TranslateStatusType(documentFilter.StatusType), documentFilter.TransmitterId, senders, recipients, paginationRequest, out pageResponse);
				result.AddRange(hubDocuments);
			} while (pageResponse.number < pageResponse.totalPages - 1);

			return result.ToArray();
		}

		/// <summary>
		/// Crea le istanze DocumentState a partire dai Document.
		/// </summary>
		/// <param name="hubDocuments"></param>
		/// <returns></returns>
		private IEnumerable<DocumentState> CreateDocumentsStates(ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments)
		{
			List<DocumentState> vector = new List<DocumentState>();			//vettore risultato

			foreach (ZALVINIA.Hub.HubB2BReadApi.Document document in hubDocuments) {
				vector.Add(CreateDocumentState(document));				//aggiunge il DocumentState al vettore risultato
			}

			return vector;
		}

		/// <summary>
		/// Crea le istanze DocumentState a partire dai Document, scartando quelle che non corrispondono al filtro.
		/// </summary>
		/// <param name="hubDocuments"></param>
		/// <param name="documentFilter"></param>
		/// <returns></returns>
		private IEnumerable<DocumentState> CreateDocumentsStates(ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments, DocumentFilter documentFilter)
		{
			DocumentState result = null;
			List<DocumentState> vector = new List<DocumentState>();			//vettore risultato

			foreach (ZALVINIA.Hub.HubB2BReadApi.Document document in hubDocuments) {
				result = CreateDocumentState(document);

				//Il filtraggio è necessario perché lo standard Hub è affetto da un bug nel quale non viene rispettato il filtro sullo stato del documento.
				if (!FilterDocument(result, documentFilter))
					vector.Add(result);
			} 

			return vector;
		}

		/// <summary>
		/// Consente di verificare la corrispondenza di un certo documento con un filtro.
		/// </summary>
		/// <param name="documentState"></param>
		/// <param name="documentFilter"></param>
		/// <returns></returns>
		private bool FilterDocument(DocumentState documentState, DocumentFilter documentFilter)
		{
			// A null StatusActive keeps everything; a document with null Active is also kept
			// whatever the filter asks.
			if (documentFilter.StatusActive != null)
				if ((documentState.Active != null) && (documentState.Active != documentFilter.StatusActive))
					return true;

			return false;
		}

		/// <summary>
		/// Consente di creare un '<see cref="DocumentState"/>' a partire da un '<see cref="ZALVINIA.Hub.HubB2BReadApi.Document"/>', modello restituito da HUB
		/// </summary>
		/// <param name="hubDocument"></param>
		/// <returns></returns>
		private DocumentState CreateDocumentState(ZALVINIA.Hub.HubB2BReadApi.Document hubDocument)
		{
			DocumentState documentState = new DocumentState(hubDocument);
			// Active documents only get HasSdIResults when already sent to SdI; inactive ones get
			// the package id and, for PA flows, an extra message download to detect an 'NR'
			// notice.
			if (documentState.Active == true) {
				if (documentState.IsSentToSdI()) {
					//il documento è stato consegnato al SdI, quindi sono disponibili risultati
					documentState.HasSdIResults = true;
				}
			} else if (documentState.Active == false) {
				documentState.FileMetadata.ExternalIdentification = hubDocument.identifier.packageId;

				if (documentState.Flow.IsPA()) {
					//se il documento è una fattura PA, e non ancora inviata a SDI, cercare una eventuale NS del SDI di tipo 'NR'
					string expectedIndex = null;
					// Index 0 requests messages from the start, so every notice for the document
					// is scanned.
					ZALVINIA.Hub.HubMessageService.Message[] messages = hubMessageApiProxy.downloadMessages(CreateHubMessageAuth(), documentState.DocumentIdentity.HubId, 0, out expectedIndex);
					// NoticeRejected is true when at least one message has SdI type "NR".
					documentState.NoticeRejected = messages.Where(p => p.sdi.type == "NR").Count() > 0;
				}
			}

			return documentState;
		}


		/// <summary>
		/// Consente di definire se il documento è stato consegnato al Sdi, cioè se esistono notifiche del Sdi sullo stato della fattura.
		/// </summary>
		/// <param name="documentState"></param>
		private void SetSdIInformation(DocumentState documentState)
		{
			string expectedIndex = null;
			ZALVINIA.Hub.HubMessageService.Message[] messages = hubMessageApiProxy.downloadMessages(CreateHubMessageAuth(), documentState.DocumentIdentity.HubId, 0, out expectedIndex);

			if (messages.Count() > 0) {
				documentState.HasSdIResults = true;
				// The first message's SdI id becomes the external identification.
				documentState.FileMetadata.ExternalIdentification = messages[0].sdi.id;
			}
		}

		/// <summary>
		/// Crea un oggetto da fornire all'Hub per l'upload.
		/// Il documento viene allegato solo se è valorizzata la proprietà File. 
		/// </summary>
		/// <param name="document"></param>
		/// <param name="senderId"></param>
		/// <param name="recipientId"></param>
		/// <param name="hubFlow"></param>
		/// <returns></returns>
		private static ZALVINIA.Hub.HubB2BWriteApi.Upload CreateUpload(ZALVINIA.Hub.Model.Document document, string senderId, string recipientId, ZALVINIA.Hub.HubB2BWriteApi.Flow hubFlow)
		{
			ZALVINIA.Hub.HubB2BWriteApi.Upload hubUpload = null;

			// Without a File no upload object is built and null is returned, so UploadDocument
			// would send an array holding null.
			if (document.File != null) {
				ZALVINIA.Hub.HubB2BWriteApi.File hubFile = new ZALVINIA.Hub.HubB2BWriteApi.File();
				document.CopyTo(hubFile);

				hubUpload = new ZALVINIA.Hub.HubB2BWriteApi.Upload();

				hubUpload.senderId = senderId;
				hubUpload.recipientId = recipientId;
				hubUpload.flow = hubFlow;
				hubUpload.files = new ZALVINIA.Hub.HubB2BWriteApi.File[] { hubFile };
			}

			return hubUpload;
		}


		
		public DocumentState UploadDocument(Transmitter transmitter, Sender sender, Recipient recipient, ZALVINIA.Hub.Model.Document document, ZALVINIA.Hub.Model.Flow flow)
		{
			try {
				string expectedindex = null;
				DocumentState documentInfo = null;

				ZALVINIA.Hub.HubB2BWriteApi.Flow flussoHub = new ZALVINIA.Hub.HubB2BWriteApi.Flow();
				flow.CopyTo(flussoHub, document.EmailForCourtesyMessage);

				ZALVINIA.Hub.HubB2BWriteApi.Auth auth = CreateWriteHubAuth();

				String groupId = null;
				Upload upload = CreateUpload(document, sender.Id, recipient.Id, flussoHub);
				Upload[] uploads = new Upload[] { upload };

				if (EnableOperationsCallsTrace)
					operationsCallsTracer.TraceUploadFilesCallInput(uploads);

				// groupId is always null here, so each upload is sent ungrouped.
				ZALVINIA.Hub.HubB2BWriteApi.Document[] risultato = hubWriteApiProxy.uploadFiles(auth, transmitter.Id, groupId, uploads, out expectedindex);

				if (EnableOperationsCallsTrace)
					operationsCallsTracer.TraceUploadFilesCallOutput(risultato);

				// Only the first returned document is turned into a state; an empty reply returns
				// null.
				if (risultato.Count() > 0)
					documentInfo = new DocumentState(risultato.First());

				return documentInfo;

			} catch (FaultException<ZALVINIA.Hub.HubService.ValidationException>) {
				throw;
			}
		}

		/// <summary>
		/// Scarica il documento identificato tramite una serie di identificatori.
		/// </summary>
		/// <param name="documentIdentity"></param>
		/// <returns></returns>
		public ZALVINIA.Hub.Model.Document DownloadDocument(DocumentIdentity documentIdentity)
		{
			ZALVINIA.Hub.Model.Document result = null;
			Page page = null;
			
			ZALVINIA.Hub.HubB2BReadApi.Identifier hubIdentifier = new ZALVINIA.Hub.HubB2BReadApi.Identifier();
			documentIdentity.CopyTo(hubIdentifier);

			ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
			Filter hubFilter = new Filter() {
			identifiers = new ZALVINIA.Hub.HubB2BReadApi.Identifier[] {
				hubIdentifier
				}
			};

			Pagination hubPagination = new Pagination() { page = 0, size = 1 };
			ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = hubReadApiProxy.downloadFiles(hubAuth, hubFilter, hubPagination, out page);

			// Only the first downloaded document is used; none found returns null.
			if (hubDocuments.Count() > 0) {
				ZALVINIA.Hub.HubB2BReadApi.Document hubDocument = hubDocuments.First();

				ZALVINIA.Hub.Model.File file = new ZALVINIA.Hub.Model.File(hubDocument);
				DocumentState documentState = CreateDocumentState(hubDocument);

				result = new ZALVINIA.Hub.Model.Document(hubDocument.metadata.date, hubDocument.metadata.id, documentState);
				result.File = file;
			}

			return result;
		}

		/// <summary>
		/// Consente di ottenere il file identificato tramite una serie di identificatori.
		/// </summary>
		/// <param name="documentIdentity"></param>
		/// <returns></returns>
		public ZALVINIA.Hub.Model.File DownloadFile(DocumentIdentity documentIdentity)
		{
			ZALVINIA.Hub.Model.Document document = DownloadDocument(documentIdentity);

			if (document != null)
				return document.File;

			return null;
		}
		
		/// <summary>
		/// Estrae le notifiche associate ad un file identificato tramite il suo ID.
		/// </summary>
		/// <param name="documentIdentity"></param>
		/// <returns></returns>
		public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity)
		{
			ZALVINIA.Hub.HubMessageService.Auth hubAuth = CreateHubMessageAuth();
			long indiceAtteso = 0;
			string expectedindex = null;
			List<SdIMessage> messages = new List<SdIMessage>();

			if (EnableOperationsCallsTrace)
				operationsCallsTracer.TraceDownloadMessagesCallInput(documentIdentity.HubId);

			ZALVINIA.Hub.HubMessageService.Message[] hubMessages = hubMessageApiProxy.downloadMessages(hubAuth, documentIdentity.HubId, indiceAtteso, out expectedindex);

			if (EnableOperationsCallsTrace)
				operationsCallsTracer.TraceDownloadMessagesCallOutput(hubMessages);

			foreach (ZALVINIA.Hub.HubMessageService.Message hubMessage in hubMessages) {
				messages.Add(new SdIMessage(hubMessage));
			}

			return messages;
		}
		


		/// <summary>
		/// Consente di confermare l'avvenuto download del documento, chiamando l'hub che procederà in autonomia ad effettuare le necessarie operazioni sul flusso di lavoro.
		/// </summary>
		/// <param name="documentIdentity"></param>
		public void ConfirmDocumentDownload(DocumentIdentity documentIdentity)
		{
			ZALVINIA.Hub.HubB2BWriteApi.Auth hubAuth = CreateWriteHubAuth();

			try {
				hubWriteApiProxy.confirmDownloads(hubAuth, new string[] { documentIdentity.HubId });
			} catch (FaultException<ZALVINIA.Hub.HubB2BWriteApi.ValidationException> exc) {
				// A validation fault with code "400" is swallowed, so confirming an already
				// confirmed document is not an error; any other code is rethrown.
				if (exc.Detail.code != "400") {
					throw exc;
				}
			}
		}

		/// <summary>
		/// Consente di approvare un documento caricato su Hub.
		/// </summary>
		/// <param name="documentIdentity"></param>
		/// <param name="reason"></param>
		public void AcceptDocument(DocumentIdentity documentIdentity, string reason)
		{
			ZALVINIA.Hub.HubB2BWriteApi.Identifier hubIdentifier = new ZALVINIA.Hub.HubB2BWriteApi.Identifier();
			documentIdentity.CopyTo(hubIdentifier);

			ZALVINIA.Hub.HubB2BWriteApi.Auth hubAuth = CreateWriteHubAuth();
			// Only HubId identifies the document to accept; the identifier built above is not
			// sent.
			hubWriteApiProxy.acceptFiles(hubAuth, new ZALVINIA.Hub.HubB2BWriteApi.Reason[] { new ZALVINIA.Hub.HubB2BWriteApi.Reason() { hubId = documentIdentity.HubId, description = reason } });
		}


		/// <summary>
		/// Consente di rifiutare un documento caricato su Hub. 
		/// </summary>
		/// <param name="documentIdentity"></param>
		/// <param name="reason"></param>
		public void RejectDocument(DocumentIdentity documentIdentity, string reason)
		{
			ZALVINIA.Hub.HubB2BWriteApi.Identifier hubIdentifier = new ZALVINIA.Hub.HubB2BWriteApi.Identifier();
			documentIdentity.CopyTo(hubIdentifier);

			ZALVINIA.Hub.HubB2BWriteApi.Auth hubAuth = CreateWriteHubAuth();
			// As with acceptance, only HubId and the reason reach the service.
			hubWriteApiProxy.rejectFiles(hubAuth, new ZALVINIA.Hub.HubB2BWriteApi.Reason[] { new ZALVINIA.Hub.HubB2BWriteApi.Reason() { hubId = documentIdentity.HubId, description = reason } });
		}




		/// <summary>
		/// Consente di inviare una comunicazione dati iva.
		/// </summary>
		/// <param name="transmitter"></param>
		/// <param name="sender"></param>
		/// <param name="vatDataComm"></param>
		/// <returns></returns>
		public SendingVATDataCommResult SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm)
		{
			SendingVATDataCommResult result = null;

			try {
				// This call builds its Auth directly instead of via CheckIsAuthenticated, so an
				// unauthenticated instance fails on a null credential rather than with the
				// authentication message.
				HubVATDataCommService.FlussoCompletoAdempimentiResponse hubRetVal = hubAdempimentiApiProxy.flussoCompletoAdempimenti(new HubVATDataCommService.FlussoCompletoAdempimentiRequest() {
					auth = new HubVATDataCommService.Auth() {
						id = credential.Username,
						securityToken = SecurityToken,
						appName = ApplicationName
					},
					codiceFiscale = vatDataComm.CompanyFiscalCode,
					transmitterId = transmitter.Id,
					senderId = sender.Id,
					base64FileContent = Convert.ToBase64String(vatDataComm.File.Content),
					filename = vatDataComm.File.Metadata.Name,
					codiceFiscaleFirmatario = vatDataComm.SignatoryFiscalCode,
					pinFirmatario = vatDataComm.SignatoryPin
				});

				// Success is the negation of the service's isError flag.
				result = new SendingVATDataCommResult(hubRetVal.sdiId, hubRetVal.hubId, hubRetVal.url, !hubRetVal.isError, hubRetVal.message);
			} catch (FaultException exc) {
				throw exc;
			}

			return result;
		}

		/// <summary>
		/// Consente di ottenere le informazioni su una comunicazione liquidazione iva posizionata sull'Hub.
		/// </summary>
		/// <param name="hubId"></param>
		/// <returns></returns>
		public VATDataCommState GetVATDataCommState(string hubId)
		{
			VATDataCommState result = null;

			try {
				HubVATDataCommService.InvioFileResponse hubRetVal = hubAdempimentiApiProxy.getInvioFileData(new HubVATDataCommService.InvioFileRequest() {
					auth = new HubVATDataCommService.Auth() {
						id = credential.Username,
						securityToken = SecurityToken,
						appName = ApplicationName
					},
					hubId = hubId
				});

				result = new VATDataCommState(hubRetVal.codiceFiscale, new Transmitter(hubRetVal.transmitter), new Sender(hubRetVal.sender), hubRetVal.tipo, hubRetVal.fileName, hubRetVal.anno, hubRetVal.periodo, hubRetVal.hubId, hubRetVal.sdiId, hubRetVal.stato, hubRetVal.appName);
			} catch (FaultException exc) {
				throw exc;
			}

			return result;
		}


		#region IDisposable Members


		protected virtual void Dispose(bool disposing)
		{
			// Proxies are closed only when Opened; faulted or already closed ones are just
			// dropped, and every reference is cleared so a second Dispose does nothing.
			if (!this.disposed) {
				if (disposing) {
					if (hubReadApiProxy != null) {
						if (hubReadApiProxy.State == CommunicationState.Opened)
							hubReadApiProxy.Close();
						hubReadApiProxy = null;
					}

					if (hubWriteApiProxy != null) {
						if (hubWriteApiProxy.State == CommunicationState.Opened)
							hubWriteApiProxy.Close();
						hubWriteApiProxy = null;
					}

					if (hubMessageApiProxy != null) {
						if (hubMessageApiProxy.State == CommunicationState.Opened)
							hubMessageApiProxy.Close();
						hubMessageApiProxy = null;
					}

					if (hubAdempimentiApiProxy != null) {
						if (hubAdempimentiApiProxy.State == CommunicationState.Opened)
							hubAdempimentiApiProxy.Close();
						hubAdempimentiApiProxy = null;
					}

					if (soapMessageTracer != null) {
						soapMessageTracer.Close();
						soapMessageTracer = null;
					}
				}
			}

			// Set even when disposing is false, so later calls skip cleanup.
			disposed = true;
		}


		#endregion
	}
}
