/*
 * Wraps the hub's SOAP service proxies in one object that signs in first and then issues document,
 * message, registry and VAT calls. Authenticate trades a nonce for a security token using a
 * SHA-256 digest and stores the token, the credential and the application name. Every later call
 * builds its Auth structure from that shared state through CheckIsAuthenticated, so Authenticate
 * must succeed first. The document, message and VAT proxies live as long as the object and are
 * closed by Dispose, while the authentication and registry proxies are made per call. When the
 * SoapMessageTracer setting is true, one shared inspector is attached to every endpoint.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using ZALVINIA.Hub.Clients.Diagnostics;
using ZALVINIA.Hub.HubAnagraficaService;
using ZALVINIA.Hub.HubAuthService;
using ZALVINIA.Hub.Model;
using WebServ = ZALVINIA.Hub.HubService;
using WebMessageServ = ZALVINIA.Hub.HubMessageService;
using WebVATDataCommServ = ZALVINIA.Hub.HubVATDataCommService;


namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Client di servizio da utilizzare per comunicare con tutti i servizi del servizio HUB
    /// </summary>
    /// <remarks>Per instanziare un oggetto di questa classe utilizzare la stessa classe Factory <see cref="ZALVINIA.Hub.Clients.HubApiClientFactory"/></remarks>    
    class Hub  : IDisposable
    {
        /// <summary>
        /// Null when the parameterless constructor was used; Authenticate and the registry methods
        /// then ask the factory for its default endpoints instead of these addresses.
        /// </summary>
        private ServicesAddress servicesAddress;
        /// <summary>
        /// These three proxies stay null when the address constructor gets an empty address for
        /// them, and any method that calls a null proxy then throws a NullReferenceException.
        /// </summary>
        private WebServ.B2BApiPortType_v5Client hubApiProxy;
        private WebMessageServ.MessageApiPortType_v4Client hubMessageApiProxy;
        private WebVATDataCommServ.LiquidIvaApiPortTypeV1Client hubLiquidIvaApiProxy;

        /// <summary>
        /// Both stay null unless tracing is enabled in configuration; AddMessageInspector treats a
        /// null behavior as tracing switched off.
        /// </summary>
        private SOAPMessageTracer soapMessageTracer = null;
        private MessageInspectorBehavior messageInspectorBehavior = null;
        private Credential credential = null;
        private Boolean disposed = false;
        /// <summary>
        /// Set only after a successful digest handshake or when a caller supplies its own token;
        /// CheckIsAuthenticated refuses every service call while it is false.
        /// </summary>
        private Boolean isAuthenticated = false;
        /// <summary>
        /// Holds the error from the last failed handshake so that CheckIsAuthenticated can rethrow
        /// it instead of the generic not-authenticated error; it is cleared at the start of each
        /// new handshake.
        /// </summary>
        private Exception authenticationException;        

        /// <summary>
        /// Sent as appName in every Auth structure and to the VAT service; set together with the
        /// credential only when authentication succeeds or a token is adopted.
        /// </summary>
        private String ApplicationName { get; set; }
        /// <summary>
        /// Token returned by verifyDigest or taken from the credential; every Auth builder and
        /// SendVATDataComm read it from here.
        /// </summary>
        private String SecurityToken { get; set; }


        /// <summary>
        /// Costruttore
        /// </summary>
        /// <remarks>Utilizzare solamente per test</remarks>
        /// <exclude />
        public Hub()
        {            
            // The tracer must exist before the proxies get their inspector, because
            // AddMessageInspector does nothing while messageInspectorBehavior is null.
            this.InitializeSoapTracer();
            // Without addresses the factory picks its default endpoints, so all three long-lived
            // proxies are always created here.
            hubApiProxy = HubApiClientFactory.CreateHubApiClient();
            hubMessageApiProxy = HubApiClientFactory.CreateHubMessageApiClient();
            hubLiquidIvaApiProxy = HubApiClientFactory.CreateHubLiquidIvaApiClient();
            AddMessageInspector(hubApiProxy.Endpoint);            
            AddMessageInspector(hubMessageApiProxy.Endpoint);
            AddMessageInspector(hubLiquidIvaApiProxy.Endpoint);
        }

        /// <summary>
        /// Costruttore con indirizzi dei servizi
        /// </summary>
        /// <param name="servicesAddress">Indirizzi dei servizi del HUB</param>
        /// <remarks>Verranno utilizzati gli indirizzi contenuti nel parametro per l'utilizzo dei servizi</remarks>
        public Hub(ServicesAddress servicesAddress)
        {
            // Kept so that Authenticate and the registry methods can build their per-call proxies
            // from the same address set.
            this.servicesAddress = servicesAddress;
            this.InitializeSoapTracer();

            // Each proxy is built only when its address is non-empty; an empty or null address
            // leaves that proxy null for the object's whole lifetime.
            if (!String.IsNullOrEmpty(servicesAddress.HubServiceAddress))
            {
                hubApiProxy = HubApiClientFactory.CreateHubApiClient(servicesAddress.HubServiceAddress);
                AddMessageInspector(hubApiProxy.Endpoint);
            }

            if (!String.IsNullOrEmpty(servicesAddress.MessageServiceAddress))
            {
                hubMessageApiProxy = HubApiClientFactory.CreateHubMessageApiClient(servicesAddress.MessageServiceAddress);
                AddMessageInspector(hubMessageApiProxy.Endpoint);
            }

            if (!String.IsNullOrEmpty(servicesAddress.VATDataCommServiceAddress))
            {
                hubLiquidIvaApiProxy = HubApiClientFactory.CreateHubLiquidIvaApiClient(servicesAddress.VATDataCommServiceAddress);
                AddMessageInspector(hubLiquidIvaApiProxy.Endpoint);
            }
        }

        private void InitializeSoapTracer()
        {
            //recupera il flag dal file di configurazione
            //configurare la chiave del file App.config per abilitare il tracing dell'xml
            Boolean soapMessageTracerEnabled = false;
            // A missing or unparsable value makes TryParse fail, so tracing stays off; only a
            // value that parses as true turns it on.
            if (Boolean.TryParse(ConfigurationManager.AppSettings["SoapMessageTracer"], out soapMessageTracerEnabled))
            {
                if (soapMessageTracerEnabled)
                {
                    // A single behavior instance is shared by every endpoint, so messages from all
                    // services reach the same tracer and overwrite the same two files.
                    messageInspectorBehavior = new MessageInspectorBehavior();
                    soapMessageTracer = new SOAPMessageTracer(messageInspectorBehavior); 
                }
            }
        }

        private void AddMessageInspector(ServiceEndpoint serviceEndpoint)
        {
            // Does nothing when tracing is off; every caller passes the endpoint of a proxy
            // created in the same constructor or call, so each endpoint receives the behavior
            // once.
            if (messageInspectorBehavior != null)
                serviceEndpoint.Behaviors.Add(messageInspectorBehavior);
        }
     
        #region Authentication
        /// <summary>
        /// Effettua l'autenticazione sul HUB e ritorna il security token
        /// </summary>
        /// <param name="credential">Credenziali dell'utente</param>
        /// <param name="applicationName">Nome dell'applicazione client da utilizzare nell'autenticazione</param>
        /// <returns>Il security token richiesto per effettuare richieste al HUB</returns>
        /// <remarks>Il security token viene anche aggiornato automaticamente</remarks>
        public String Authenticate(Credential credential, String applicationName)
        {
            // Becomes true only when a token already at hand passes verifyToken, either a token
            // supplied in the credential or the stored token of an equal credential; in that case
            // the handshake is skipped.
            Boolean securityTokenValid = false;
            // The authentication proxy is created for this call only and released at the end of
            // the using block; with no services address the factory default is used.
            using (AuthApiPortType_v1Client hubAuthProxy = servicesAddress == null ? HubApiClientFactory.CreateHubAuthenticationApiClient() : HubApiClientFactory.CreateHubAuthenticationApiClient(servicesAddress.AuthenticationServiceAddress))
            {
                if (!String.IsNullOrEmpty(credential.SecurityToken))
                {
                    // A token in the credential is adopted at once, so isAuthenticated is true
                    // even before verification; if verification fails, the flag is reset below
                    // before the handshake runs.
                    this.SetAuthentication(credential, credential.SecurityToken, applicationName);
                    if (IsSecurityTokenValid(hubAuthProxy))
                    {
                        securityTokenValid = true;
                    }
                }
                else if (this.credential != null && this.credential.Equals(credential) && isAuthenticated && IsSecurityTokenValid(hubAuthProxy))
                {
                    securityTokenValid = true;
                }

                if (securityTokenValid == false)
                {
                    // Cleared before the handshake so that a failure leaves the client
                    // unauthenticated, even when a caller-supplied token was adopted above.
                    isAuthenticated = false;
                    try
                    {
                        authenticationException = null;
                        AddMessageInspector(hubAuthProxy.Endpoint);
                        // Handshake: the server issues a nonce for the username, the client
                        // answers with CalculateDigest of the credential and that nonce, and
                        // verifyDigest returns the new security token.
                        String nonce = hubAuthProxy.getNonce(credential.Username);
                        String digest = CalculateDigest(credential, nonce);
                        SecurityToken = hubAuthProxy.verifyDigest(credential.Username, digest);

                        // The credential and application name are stored only after verifyDigest
                        // returns, so a failed handshake keeps the previous values.
                        this.credential = credential;
                        this.ApplicationName = applicationName;
                        isAuthenticated = true;
                    }
                    catch (System.ServiceModel.FaultException faultException)
                    {
                        // Service faults reach the caller without setting authenticationException,
                        // so later calls report the generic not-authenticated message instead.
                        throw faultException;
                    }
                    catch (Exception exception)
                    {
                        // Any other error is wrapped with its message and stored, so
                        // CheckIsAuthenticated throws this same instance on every later call until
                        // a new Authenticate clears it.
                        this.authenticationException = new Exception("Si è verificato un errore in fase di autenticazione: " + exception.Message);
                        throw authenticationException;
                    }
                }
            }
            // When an existing token was accepted, this is the stored token; for a caller-supplied
            // token it is the same value that was passed in.
            return SecurityToken;
        }

        /// <summary>
        /// A verifyToken call that returns counts as valid. A fault carrying an
        /// AuthenticationException detail counts as invalid only when its code is "401", and other
        /// codes count as valid. Faults of any other type propagate to Authenticate's caller.
        /// </summary>
        private Boolean IsSecurityTokenValid(AuthApiPortType_v1Client hubAuthProxy)
        {
            try
            {
                // Reads this.credential and SecurityToken, so they must be stored first:
                // SetAuthentication does this for a supplied token, and an earlier handshake does
                // it for the reuse path.
                hubAuthProxy.verifyToken(this.credential.Username, this.SecurityToken);
            }
            catch (FaultException<ZALVINIA.Hub.HubAuthService.AuthenticationException> exception)
            {
                return exception.Detail.code != "401";
            }
            return true;
        }

        /// <summary>
        /// Marks the client authenticated without contacting the server; Authenticate verifies the
        /// token right after calling this.
        /// </summary>
        private void SetAuthentication(Credential credential, String securityToken, String applicationName)
        {
            this.credential = credential;
            this.SecurityToken = securityToken;
            this.ApplicationName = applicationName;
            this.isAuthenticated = true;
        }

        /// <exclude />
        /// <summary>
        /// Restituisce il digest calcolato dall'username e password contenuti nelle credenziali e del nonce fornito
        /// </summary>
        /// <param name="credential">Credenziali dell'utente</param>
        /// <param name="nonce">Nonce da cui ricavare il digest</param>
        /// <returns>Il digest calcolato</returns>
        private String CalculateDigest(Credential credential, String nonce)
        {
            // Digest = SHA256(SHA256(lower(username) + lower(password)) + nonce), each hash
            // written as lowercase hex. For example, username "User1" and password "Abc" hash
            // "user1abc", and that 64-character hex string is concatenated with the nonce text and
            // hashed again. Lowercasing makes both parts case-insensitive, and ToLower without
            // arguments uses the current culture.
            return CalculateSHA256(CalculateSHA256(credential.Username.ToLower() + credential.Password.ToLower()) + nonce);
        }

        private static String CalculateSHA256(String s)
        {
            byte[] sha256 = null;
            using (var sha256Managed = new SHA256Managed())
            {
                // ISO-8859-1 turns each character up to U+00FF into exactly one byte, so the bytes
                // hashed depend on this encoding and not on UTF-8.
                sha256 = sha256Managed.ComputeHash(Encoding.GetEncoding("ISO-8859-1").GetBytes(s));
                // A 32-byte SHA-256 hash gives 64 characters, because "x2" writes each byte as two
                // lowercase hex digits, for example 10 as "0a".
                var builder = new StringBuilder(sha256.Length * 2);
                foreach (byte b in sha256)
                {
                    builder.Append(b.ToString("x2"));
                }

                return builder.ToString();
            }
        }
        #endregion

        #region Anagrafiche
        /// <summary>
        /// Restituisce la lista delle aziende iscritte (detentore del canale fornitore) al HUB tra quelle contenute in <paramref name="companiesIdentities"/>
        /// </summary>
        /// <param name="companiesIdentities">Lista delle aziende di cui si vuole conoscere se sono iscritte al HUB</param>
        /// <returns>Lista delle aziende contenute nel parametro companiesIdentities e iscritte al HUB</returns>
        /// <remarks>Se la lista in ingresso è vuota, allora viene restituita la lista di tutte le aziende iscritte al servizio</remarks>
        public IEnumerable<Company> GetSignedUpCompanies(IEnumerable<String> companiesIdentities, DateTime? lastChangeDate, int pageNumber, int pageSize)
        {            
            try
            {                
                List<Company> signedUpCompanies = new List<Company>();
                Company signedUpCompany = null;

                //Crea il client di servizio per le anagrafiche
                using (AnagraficaB2BApiPortType_v2Client hubAnagraficaProxy = servicesAddress == null ? HubApiClientFactory.CreateHubAnagraficaApiClient() : HubApiClientFactory.CreateHubAnagraficaApiClient(servicesAddress.SubjectServiceAddress))
                {
                    //Aggiunta iniezione per il soaptracer
                    AddMessageInspector(hubAnagraficaProxy.Endpoint);
                    //Crea la struttura di autenticazione dall'oggetto di autenticazione
                    ZALVINIA.Hub.HubAnagraficaService.Auth hubAnagraficaAuth = CreateHubAnagraficaAuth();

                    //Chiama il metodo aziendeList del servizio Hub
                    ZALVINIA.Hub.HubAnagraficaService.Azienda[] hubCompanies;

                    // A null input is sent as a null array, not an empty one, so the service gets
                    // no identity list at all.
                    String[] identities = null;
                    if (companiesIdentities != null)
                        identities = companiesIdentities.ToArray();

                    // 0 is sent when no date is given; otherwise the date goes through ToUnixTime.
                    long lastChangeDateUnix = 0;
                    if (lastChangeDate.HasValue)
                        lastChangeDateUnix = lastChangeDate.Value.ToUnixTime();

                    // Asks for page pageNumber of size pageSize, always in "ASC" order; the
                    // companies come back through the out parameter, and the call's return value
                    // is not used.
                    hubAnagraficaProxy.aziendeList(hubAnagraficaAuth, identities, lastChangeDateUnix, pageNumber, pageSize, "ASC", out hubCompanies);

                    // A null array from the service gives an empty list rather than null.
                    if (hubCompanies != null)
                        foreach (ZALVINIA.Hub.HubAnagraficaService.Azienda hubCompany in hubCompanies)
                        {                            
                            // Each service Azienda is converted by the Company constructor, and
                            // the service's order is kept.
                            signedUpCompany = new Company(hubCompany);
                            signedUpCompanies.Add(signedUpCompany);
                        }
                        
                        
                    //Restituisce la lista delle aziende iscritte
                    return signedUpCompanies;
                }
            }
            //Cattura le eccezioni solamente per generare una trace di eccezioni generate dal servizio
            catch (FaultException faultException)
            {                
                throw faultException;
            }
        }

        /// <summary>
        /// Restituisce la lista dei commercialisti iscritti (detentore del canale fornitore) al HUB collegati all'azienda contenuta in<paramref name="companyIdentity"/>
        /// </summary>
        /// <param name="companyIdentity">Azienda per il quale si vuole conoscere se sono stati iscritti i commercialisti al HUB</param>
        /// <returns>Lista dei commercialisti collegati all'azienda..</returns>
        public IEnumerable<Accountant> GetSignedUpAccountants(String companyIdentity)
        {            
            try
            {
                List<Accountant> signedUpAccountants = new List<Accountant>();
                Accountant signedUpAccountant = null;

                //Crea il client di servizio per le anagrafiche
                using (AnagraficaB2BApiPortType_v2Client hubAnagraficaProxy = servicesAddress == null ? HubApiClientFactory.CreateHubAnagraficaApiClient() : HubApiClientFactory.CreateHubAnagraficaApiClient(servicesAddress.SubjectServiceAddress))
                {
                    // Registry calls are traced as well, but on a proxy that is created and
                    // disposed within this call.
                    AddMessageInspector(hubAnagraficaProxy.Endpoint);
                    //Crea la struttura di autenticazione dall'oggetto di autenticazione
                    ZALVINIA.Hub.HubAnagraficaService.Auth hubAnagraficaAuth = CreateHubAnagraficaAuth();

                    //Chiama il metodo commercialistiList del servizio Hub
                    ZALVINIA.Hub.HubAnagraficaService.Azienda[] hubAccountants = hubAnagraficaProxy.commercialistiList(hubAnagraficaAuth, companyIdentity);
                    
                    if (hubAccountants != null)
                        foreach (ZALVINIA.Hub.HubAnagraficaService.Azienda hubCompany in hubAccountants)
                        {
                            signedUpAccountant = new Accountant(hubCompany);
                            signedUpAccountants.Add(signedUpAccountant);
                        }  

                    //Restituisce la lista dei commercialisti iscritti
                    return signedUpAccountants;
                }

            }
            //Cattura le eccezioni solamente per generare una trace di eccezioni generate dal servizio
            catch (FaultException faultException)
            {
                throw faultException;
            }

        }
        #endregion

        #region Richiesta documentale

        /// <summary>
        /// Restituisce lo stato di invio del documento identificato da <paramref name="documentIdentity"/>
        /// </summary>
        /// <param name="documentIdentity">Identificativo univoco del documento di cui richiedere lo stato di invio</param>
        /// <exception cref="FaultException">In caso di eccezioni server o di validazione</exception>
        /// <returns>Ritorna l'oggetto stato del documento inviato</returns>
        public DocumentState GetDocumentState(DocumentIdentity documentIdentity)
        {
            // Stays null when no document matches the identity.
            DocumentState documentState = null;
        //Crea l'oggetto richiesta lista file dal filtro dell'utente            
        ZALVINIA.Hub.HubService.Filter hubFilter = new ZALVINIA.Hub.HubService.Filter();
            //Crea e copia l'univocita del file all'interno del filtro
            hubFilter.identifier = new ZALVINIA.Hub.HubService.Identifier();
            // The filter carries only the identity, and only the first element that listFiles
            // returns is used.
            documentIdentity.CopyTo(hubFilter.identifier);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            //Chiama il metodo listFiles del servizio Hub
            String token;
            // The token returned through out is not used by this method.
            ZALVINIA.Hub.HubService.Document[] hubDocuments = hubApiProxy.listFiles(hubAuth, hubFilter, out token);

            //Verifica se ci sono elementi
            ZALVINIA.Hub.HubService.Document hubDocument = hubDocuments.FirstOrDefault();            
            // A matched document goes through CreateDocumentState, which can make further
            // message-service calls with the same credentials.
            if (hubDocument != null)
                documentState = CreateDocumentState(hubAuth, hubDocument);                    

            //Ritorna lo stato del documento
            return documentState;
        }

        /// <summary>
        /// All three Auth builders check authentication first and then copy the application name,
        /// username and token from the shared state, so a token renewed by Authenticate is used by
        /// the next call.
        /// </summary>
        private ZALVINIA.Hub.HubService.Auth CreateHubAuth()
        {
            CheckIsAuthenticated();
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = new ZALVINIA.Hub.HubService.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
            return hubAuth;
        }
       

        /// <summary>
        /// Same fields as CreateHubAuth, but in the message service's own Auth type, because each
        /// service proxy defines its own.
        /// </summary>
        private ZALVINIA.Hub.HubMessageService.Auth CreateHubMessageAuth()
        {
            CheckIsAuthenticated();
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubMessageService.Auth hubMessageAuth = new ZALVINIA.Hub.HubMessageService.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
            return hubMessageAuth;
        }

        /// <summary>
        /// Registry counterpart of CreateHubAuth, used by the per-call registry proxies.
        /// </summary>
        private ZALVINIA.Hub.HubAnagraficaService.Auth CreateHubAnagraficaAuth()
        {
            CheckIsAuthenticated();
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubAnagraficaService.Auth hubAuth = new ZALVINIA.Hub.HubAnagraficaService.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
            return hubAuth;
        }

        /// <summary>
        /// Throws the stored handshake error when the last sign-in failed with a non-fault
        /// exception, and otherwise a generic error that tells the caller to call Authenticate.
        /// </summary>
        private void CheckIsAuthenticated()
        {
            if (isAuthenticated == false)
            {
                if (authenticationException != null)
                    throw authenticationException;

                throw new Exception("Client non autenticato, è necessario effettuare l'autenticazione con il metodo Authenticate");
            }
        }
        

        /// <summary>
        /// Restituisce la lista di Document State dei documenti inviati sul HUB in base al filtro
        /// </summary>
        /// <param name="documentFilter">Filtro da applicare alla richiesta</param>
        public IEnumerable<DocumentState> GetDocumentsStates(DocumentFilter documentFilter)
        {
            //Crea l'oggetto richiesta lista file dal filtro dell'utente            
            ZALVINIA.Hub.HubService.Filter hubFilter = new ZALVINIA.Hub.HubService.Filter();
            // DocumentFilter.CopyTo fills the service filter, so every criterion the caller set
            // reaches listFiles.
            documentFilter.CopyTo(hubFilter);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            //Chiama il metodo di listFiles del servizio Hub
            String token;
            // Unlike GetDocumentState, every returned document is converted here, and each one can
            // trigger message downloads in CreateDocumentState.
            ZALVINIA.Hub.HubService.Document[] hubDocuments = hubApiProxy.listFiles(hubAuth, hubFilter, out token);

            //Crea documentstate per ogni documento tornato dalle hub
            return CreateDocumentsStates(hubAuth, hubDocuments);
        }

        /// <summary>
        /// Restituisce la lista di Document State dei documenti inviati sul HUB dopo la data passata
        /// </summary>
        /// <param name="lastStatusChangeDate">Data da cui populare la richiesta</param>
        public IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate)
        {
            // Crea l'oggetto richiesta lista file dalla data data
            long unixLastChangeDate = lastStatusChangeDate.ToUnixTime();
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            //Chiama il metodo di listUpdatesFrom del servizio Hub
            String token;
            // Null goes in the status slot; the overload below passes a translated status there
            // instead.
            ZALVINIA.Hub.HubService.Document[] hubDocuments = hubApiProxy.listUpdatesFrom(hubAuth, unixLastChangeDate, null, out token);

            //Crea documentstate per ogni documento tornato dalle hub
            return CreateDocumentsStates(hubAuth, hubDocuments);
        }

        /// <summary>
        /// Restituisce la lista di Document State dei documenti con lo stato specificato inviati sul HUB dopo la data passata
        /// </summary>
        /// <param name="lastStatusChangeDate">Data da cui populare la richiesta</param>
        /// <param name="status">Stato dei documenti da includere nella lista</param>
        public IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate, DocumentFlowStatusType status)
        {
            //Crea l'oggetto richiesta lista file dalla data data
            long unixLastChangeDate = lastStatusChangeDate.ToUnixTime();
            //Converte lo stato passato nel formato richiesto dal servizio
            String statusType = DocumentState.TranslateStatusType(status);
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            //Chiama il metodo di listUpdatesFrom del servizio Hub
            String token;
            // statusType comes from DocumentState.TranslateStatusType, so the enum value reaches
            // the service in its string form.
            ZALVINIA.Hub.HubService.Document[] hubDocuments = hubApiProxy.listUpdatesFrom(hubAuth, unixLastChangeDate, statusType, out token);
            
            //Crea documentstate per ogni documento tornato dalle hub
            return CreateDocumentsStates(hubAuth, hubDocuments);
        }       

        /// <summary>
        /// Converts the documents one by one in service order. Each conversion can call the message
        /// service twice, so 10 documents can cost up to 20 extra downloadMessages calls.
        /// </summary>
        private IEnumerable<DocumentState> CreateDocumentsStates(ZALVINIA.Hub.HubService.Auth hubAuth, WebServ.Document[] hubDocuments)
        {
            DocumentState documentState = null;
            List<DocumentState> documentsStates = new List<DocumentState>();
            foreach (ZALVINIA.Hub.HubService.Document hubDocument in hubDocuments)
            {
                //Crea l'oggetto stato del documento
                documentState = CreateDocumentState(hubAuth, hubDocument);
                //Aggiunge l'elemento alla lista                
                documentsStates.Add(documentState);
            }
            return documentsStates;
        }

        private DocumentState CreateDocumentState(ZALVINIA.Hub.HubService.Auth hubAuth, WebServ.Document hubDocument)
        {            
            // The outcome depends on Active and IsSentToSdI. For an active document that was sent,
            // any message sets HasSdIResults, and the first message's sdi.id becomes
            // ExternalIdentification. For an inactive document, the PackageId becomes
            // ExternalIdentification, and NoticeRejected tells whether any message has type "NR".
            DocumentState documentState = new DocumentState(hubDocument);
                if (documentState.Active == true)
                {                    
                    if (documentState.IsSentToSdI())
                    {
                        String token = null;
                        WebMessageServ.Auth hubMessageAuth = CreateHubMessageAuth();
                        // The last-downloaded argument is always 0 here, the same value
                        // DownloadMessages sends, and the out token is not read.
                        WebMessageServ.Message[] sdiMessages = hubMessageApiProxy.downloadMessages(hubMessageAuth, documentState.DocumentIdentity.HubId, 0, out token);
                        
                        //Analizza per verificare se è stato trovato un sid message per questo documento
                        if (sdiMessages.Count() > 0)
                        {
                            //Imposta il valore trovato talmente flag nel documento
                            documentState.HasSdIResults = true;

                            // Only the first message's id is used, in the order the service
                            // returns the messages.
                            WebMessageServ.Message sdiMessage = sdiMessages[0];
                            documentState.FileMetadata.ExternalIdentification = sdiMessage.sdi.id;
                        }
                    }
                } 
                else if (documentState.Active == false)
                {
                    // The package id is assigned before any message is read, so it is set even
                    // when the document has no messages.
                    documentState.FileMetadata.ExternalIdentification = documentState.DocumentIdentity.PackageId;

                    String token = null;
                    WebMessageServ.Auth hubMessageAuth = CreateHubMessageAuth();
                    WebMessageServ.Message[] sdiMessages = hubMessageApiProxy.downloadMessages(hubMessageAuth, documentState.DocumentIdentity.HubId, 0, out token);
                    // String == compares ordinally, so only an exact "NR" matches; an empty
                    // message list gives false.
                    documentState.NoticeRejected = sdiMessages.Where(p => p.sdi.type == "NR").Count() > 0;
                }

                // For sent documents the messages are downloaded again. This is the only place
                // where an inactive document can get HasSdIResults set; the other fields are
                // reassigned from this download using the same rules as above.
                if (documentState.IsSentToSdI())
                {                    
                    String token = null;
                    WebMessageServ.Auth hubMessageAuth = CreateHubMessageAuth();
                    WebMessageServ.Message[] sdiMessages = hubMessageApiProxy.downloadMessages(hubMessageAuth, documentState.DocumentIdentity.HubId, 0, out token);

                    //Analizza per verificare se è stato trovato un sid message per questo documento
                    if (sdiMessages.Count() > 0)
                    {
                        //Imposta il valore trovato talmente flag nel documento
                        documentState.HasSdIResults = true;

                        if (documentState.Active == true)
                        {
                            WebMessageServ.Message sdiMessage = sdiMessages[0];
                            documentState.FileMetadata.ExternalIdentification = sdiMessage.sdi.id;
                        }
                        else if (documentState.Active == false)
                        {
                            documentState.FileMetadata.ExternalIdentification = documentState.DocumentIdentity.PackageId;
                            documentState.NoticeRejected = sdiMessages.Where(p => p.sdi.type == "NR").Count() > 0;
                        }
                    }
                }
            return documentState;
        }
        #endregion

        #region Invio documentale

        /// <summary>
        /// Each upload carries exactly one file, built from the document by CopyTo, plus the given
        /// sender, recipient and flow; when the document has no file, null is returned, and
        /// UploadDocument then sends a one-element array holding null.
        /// </summary>
        private static WebServ.Upload CreateUpload(Document document, String senderId, String recipientId, WebServ.Flow hubFlow)
        {
            WebServ.Upload upload = null;
            if (document.File != null)
            {                
                WebServ.File hubFile = new WebServ.File();
                document.CopyTo(hubFile);

                //Crea un oggetto upload per ogni elemento passato nella lista in input
                upload = new WebServ.Upload();
                //Valorizza il sender Id
                upload.senderId = senderId;
                //Valorizza il recipient Id
                upload.recipientId = recipientId;
                //Valorizza il flow
                upload.flow = hubFlow;
                //ValorizzA il file
                upload.files = new WebServ.File[] { hubFile };
            }
            return upload;
        }
        

        /// <summary>
        /// Effettua l'upload di un documento sul Hub
        /// </summary>
        /// <param name="bundle">Bundle documentale contenente tutte le informazioni sul documento</param>
        /// <exception cref="FaultException">In caso di eccezioni server o di validazione</exception>        
        public UploadDocumentBundleResult UploadDocumentBundle(DocumentBundle bundle)
        {
            DocumentState uploadResult = null;
            // Collects one state per document in upload order.
            UploadDocumentBundleResult documentsBundleResult = new UploadDocumentBundleResult();
            // Each document is uploaded in its own call, in bundle order, with the bundle's
            // transmitter, sender, recipient and flow; a fault on any document stops the loop, and
            // the states gathered so far are not returned.
            foreach (Document document in bundle.Documents)
            {
                uploadResult = this.UploadDocument(bundle.Transmitter, bundle.Sender, bundle.Recipient, document, bundle.Flow);
                // A null state from UploadDocument, which happens when no document came back, is
                // passed to AddDocumentState as well.
                documentsBundleResult.AddDocumentState(uploadResult);
            }
            return documentsBundleResult;
        }

        /// <summary>
        /// Effettua l'upload di un documento sul Hub
        /// </summary>
        /// <param name="document">Documento da inviare</param>
        /// <param name="transmitter">Informazioni del trasmittente</param>
        /// <param name="sender">Informazioni del mittente</param>
        /// <param name="recipient">Informazioni del destinatario</param>
        /// <param name="flow">Informazioni sul flusso di destinazione (per associazione del codice fornitore)</param>
        /// <exception cref="FaultException">In caso di eccezioni server o di validazione</exception>        
        public DocumentState UploadDocument(Transmitter transmitter, Sender sender, Recipient recipient, Document document, Flow flow)
        {
            try
            {
                String token = null;
                DocumentState documentState = null;
                //Recupera il flow per il fornitore
                ZALVINIA.Hub.HubService.Flow hubFlow = new ZALVINIA.Hub.HubService.Flow();
                // The flow is copied into the service type before the call; CopyTo is called on it
                // without a null check.
                flow.CopyTo(hubFlow);

                //Crea la struttura di autenticazione dall'oggetto di autenticazione
                ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();

                // packageId is always sent as null.
                String packageId = null;
                WebServ.Upload upload = CreateUpload(document, sender.Id, recipient.Id, hubFlow);
                WebServ.Upload[] hubUploads = new WebServ.Upload[] { upload };

                // transmitter.Id goes as a separate argument, while the sender and recipient ids
                // travel inside the upload; the out token is not used.
                WebServ.Document[] hubDocuments = hubApiProxy.uploadFiles(hubAuth, transmitter.Id, packageId, hubUploads, out token);
                if (hubDocuments.Count() > 0)
                {
                    // Only the first returned document becomes the state; an empty result returns
                    // null.
                    WebServ.Document hubDocument = hubDocuments.First();
                    documentState = new DocumentState(hubDocument);
                }
                return documentState;
            }
            //Catch tutte le eccezioni di validazione del documento
            catch (System.ServiceModel.FaultException<WebServ.ValidationException>)
            {
                //Rigira l'eccezione verso il chiamante
                throw;
            }            
        }
        #endregion

        #region Download documentale
        /// <summary>
        /// Effettua il download del documento indicato
        /// </summary>
        /// <param name="documentIdentity">I dati che identificano il documento richiesto</param>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        /// <returns>L'oggetto document che risponde allo stato desiderato</returns>
        public Document DownloadDocument(DocumentIdentity documentIdentity)
        {
            // Returns null when the service returns no document for the identity.
            String token = null;
            Document document = null;
            //Crea l'identificativo dalla richiesta
            WebServ.Identifier hubIdentifier = new WebServ.Identifier();
            documentIdentity.CopyTo(hubIdentifier);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            ZALVINIA.Hub.HubService.Filter hubFilter = new ZALVINIA.Hub.HubService.Filter() { identifier = hubIdentifier };

            // The filter holds only the identifier, and only the first returned document with
            // content is used.
            WebServ.DocumentWithContent[] hubDocumentsWithContent = hubApiProxy.downloadFiles(hubAuth, hubFilter, out token);            
            if (hubDocumentsWithContent.Count() > 0)
            {
                WebServ.DocumentWithContent hubDocument = hubDocumentsWithContent.First();
                File file = new File(hubDocument);
                // The document is built from the downloaded metadata's date and id and a state
                // read from the same response, and then gets the file built from that response.
                document = new Document(hubDocument.metadata.date, hubDocument.metadata.id, new DocumentState(hubDocument));
                document.File = file;


            }
            return document;
        }
        #endregion

        #region Download messaggi   
        /// <summary>
        /// Effettua il download dei messaggi associati al documento richiesto
        /// </summary>
        /// <param name="documentIdentity">I dati che identificano il documento richiesto</param>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        /// <returns>La lista di messaggi SDI associati al documento inviato</returns>
        public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity)
        {
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            WebMessageServ.Auth hubMessageAuth = CreateHubMessageAuth();
            // This value is never changed, so 0 is always sent, as in CreateDocumentState.
            long lastDownloaded = 0;
            String token = null;

            List<SdIMessage> resultMessages = new List<SdIMessage>();
            
            // Messages are looked up by HubId alone, and the other identity fields are not sent.
            WebMessageServ.Message[] hubMessages = hubMessageApiProxy.downloadMessages(hubMessageAuth, documentIdentity.HubId, lastDownloaded, out token);
            // Messages are converted in service order; the out token is not read.
            foreach (WebMessageServ.Message hubMessage in hubMessages)
            {
                SdIMessage message = new SdIMessage(hubMessage);
                resultMessages.Add(message);
            }
            return resultMessages;
        }
        #endregion

        #region Conferma, Accetazione, Rifiuto e Condivisione
        /// <summary>
        /// Conferma la ricezione di un documento importato in Sistemistico.
        /// <param name="documentIdentity">Identificativo univoco del documento da confermare</param>
        /// </summary>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        public void ConfirmDocumentDownload(DocumentIdentity documentIdentity)
        {
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            // Confirms one document per call, identified only by its HubId.
            hubApiProxy.confirmDownloads(hubAuth, new String[] { documentIdentity.HubId });            
        }

        /// <summary>
        /// Accetta la consegna del documento passato
        /// </summary>
        /// <param name="documentIdentity">Identificativo univoco del documento da accettare</param>
        /// <param name="reason">La motivazione dell'operazione</param>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        public void AcceptDocument(DocumentIdentity documentIdentity, String reason)
        {
            //Crea l'identificativo dalla richiesta
            WebServ.Identifier hubIdentifier = new WebServ.Identifier();
            documentIdentity.CopyTo(hubIdentifier);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            // The service receives only the HubId and the reason text, in a single Reason entry.
            hubApiProxy.acceptFiles(hubAuth, new WebServ.Reason[] { new WebServ.Reason() { hubId = documentIdentity.HubId, description = reason } });
        }

        /// <summary>
        /// Rifiuta la consegna del documento passato
        /// </summary>
        /// <param name="documentIdentity">Identificativo univoco del documento da riifiutare</param>
        /// <param name="reason">La motivazione dell'operazione</param>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        public void RejectDocument(DocumentIdentity documentIdentity, String reason)
        {
            //Crea l'identificativo dalla richiesta
            WebServ.Identifier hubIdentifier = new WebServ.Identifier();
            documentIdentity.CopyTo(hubIdentifier);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            // As in AcceptDocument, only the HubId and the reason are sent, wrapped in a
            // one-element Reason array.
            hubApiProxy.rejectFiles(hubAuth, new WebServ.Reason[] { new WebServ.Reason() { hubId = documentIdentity.HubId, description = reason } });
        }

        /// <summary>
        /// Condivide il documento passato con il distinatario passato come parametro
        /// </summary>
        /// <param name="documentIdentity">Identificativo univoco del documento da condividere</param>
        /// <param name="subject">Soggetto destinatario da condividere</param>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        public void ShareDocument(DocumentIdentity documentIdentity, Subject subject)
        {
            //Crea l'identificativo dalla richiesta
            WebServ.Identifier hubIdentifier = new WebServ.Identifier();
            documentIdentity.CopyTo(hubIdentifier);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubService.Auth hubAuth = CreateHubAuth();
            try
            {
                // shareFile takes the document's HubId and the subject's Id.
                hubApiProxy.shareFile(hubAuth, documentIdentity.HubId, subject.Id);
            }
            catch (FaultException<ZALVINIA.Hub.HubService.ValidationException> exception)
            {
                // A validation fault whose code is "404" becomes a plain Exception that names the
                // HubId.
                if (exception.Detail.code == "404")
                    throw new Exception("Documento con id [" + documentIdentity.HubId + "] non trovato");
            }

        }
        #endregion

        #region Invio Comunicazioni Dati Liquidazioni IVA

        /// <summary>
        /// Effettua l'invio di un bundle di comunicazioni sul Hub
        /// </summary>
        /// <param name="bundle">Bundle documentale delle comunicazioni da inviare</param>
        /// <returns>Nelle lista restituita un elemento per ognuno degli invii effettuati (SendingVATDataCommResult)</returns>
         /// <exception cref="FaultException">In caso di eccezioni server o di validazione</exception>        
        public IEnumerable<SendingVATDataCommResult> SendVATDataCommBundle(VATDataCommBundle bundle)
        {
            // Holds one result per communication, in bundle order.
            List<SendingVATDataCommResult> resultBundle = new List<SendingVATDataCommResult>();
            SendingVATDataCommResult sendingResult;
            // Communications are sent one at a time with the bundle's transmitter and sender; a
            // fault stops the loop, and the results gathered so far are not returned.
            foreach (VATDataComm vatDataComm in bundle.VATDataCommunications)
            {
                sendingResult = this.SendVATDataComm(bundle.Transmitter, bundle.Sender, vatDataComm);
                resultBundle.Add(sendingResult);
            }
            return resultBundle;
        }

        /// <summary>
        /// Effettua l'invio di una comunicazione sul Hub
        /// </summary>
        /// <param name="transmitter">Informazioni del trasmittente</param>
        /// <param name="sender">Informazioni del mittente</param>
        /// <param name="vatDataComm">Comunicazione da inviare</param>
        /// <exception cref="FaultException">In caso di eccezioni server o di validazione</exception>        
        public SendingVATDataCommResult SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm)
        {
            SendingVATDataCommResult vatDataCommResult = null;
            try
            {
                Boolean massUpload;
                String packageId, vatCommunication, warning;
                // This call takes the username, token and application name as separate arguments
                // and reads them from the shared state directly, without building an Auth
                // structure; quarter and year are sent as their ToString text.
                String sendResult = hubLiquidIvaApiProxy.sendLiquidazioneIVA(credential.Username,
                                                    SecurityToken,
                                                    ApplicationName,
                                                    vatDataComm.CompanyFiscalCode,
                                                    transmitter.Id,
                                                    sender.Id,
                                                    vatDataComm.File.Content,
                                                    vatDataComm.File.Metadata.Name,
                                                    vatDataComm.ReferencePeriod.ReferenceQuarter.ToString(),
                                                    vatDataComm.ReferencePeriod.ReferenceYear.ToString(),
                                                    vatDataComm.SignatoryFiscalCode,
                                                    vatDataComm.SignatoryPin,
                                                    vatDataComm.Signed,
                                                    out massUpload,
                                                    out packageId,
                                                    out vatCommunication,
                                                    out warning);
                // massUpload is negated into the fourth argument, the fifth is always
                // String.Empty, and the string the service returned goes last.
                vatDataCommResult = new SendingVATDataCommResult(packageId, vatCommunication, warning, !massUpload, String.Empty, sendResult);
            }

            catch (FaultException faultException)
            {
                throw faultException;
            }
            return vatDataCommResult;
        }
        #endregion

        #region Rilascio documenti
        /// <summary>
        /// Effettua la chiusura dell'oggetto
        /// </summary>
        public void Close()
        {
            // Close and Dispose do the same thing; after the first call the proxies are null and
            // further calls do nothing.
            Dispose();
        }

        /// <exclude />
        /// <summary>
        /// Metodo di IDisposable.Dispose per rilasciare tutte le risorse utilizzate
        /// </summary>
        /// <param name="disposing">Indica se è un rilascio esplicito da parte dell'utente</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected virtual void Dispose(Boolean disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Only proxies in the Opened state are closed; a proxy in any other state is
                    // released by dropping the reference.
                    if (hubApiProxy != null)
                    {
                        if (hubApiProxy.State == CommunicationState.Opened)
                        {
                            hubApiProxy.Close();
                        }
                        hubApiProxy = null;
                    }

                    if (hubMessageApiProxy != null)
                    {
                        if (hubMessageApiProxy.State == CommunicationState.Opened)
                            hubMessageApiProxy.Close();
                        hubMessageApiProxy = null;
                    }

                    if (hubLiquidIvaApiProxy != null)
                    {
                        if (hubLiquidIvaApiProxy.State == CommunicationState.Opened)
                            hubLiquidIvaApiProxy.Close();
                        hubLiquidIvaApiProxy = null;
                    }

                    // Closing the tracer unsubscribes it from the shared inspector, so no further
                    // messages are written even though the behavior stays on the endpoints.
                    if (soapMessageTracer != null)
                    {
                        soapMessageTracer.Close();
                        soapMessageTracer = null;
                    }

                }
                // L'oggetto disposed è impostato a true.
                // Se un altro thread esegue la chiamata a Dispose mentre è in corso questa operazione, il flag consente
                // di restituire in tutti i casi una risposta positiva
                disposed = true;
            }
        }

        /// <exclude />
        /// <summary>
        /// Metodo di IDisposable.Dispose per rilasciare tutte le risorse utilizzate
        /// </summary>
        public void Dispose()
        {
            // Indica la chiamata del metodo Dispose. Non modificare il codice qui indicato.
            Dispose(true);
        }
        #endregion
    }
}
