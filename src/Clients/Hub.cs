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
using ZALVINIA.Hub.Clients.MessageInspector;
using ZALVINIA.Hub.HubAnagraficaService;
using ZALVINIA.Hub.HubAuthService;
using ZALVINIA.Hub.Model;


namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Client di servizio da utilizzare per comunicare con tutti i servizi del servizio HUB
    /// </summary>
    /// <remarks>Per instanziare un oggetto di questa classe utilizzare la stessa classe Factory <see cref="ZALVINIA.Hub.Clients.HubApiClientFactory"/></remarks>    
    partial class Hub  : IDisposable
    {
        /// <summary>
        /// Null when the parameterless constructor was used; Authenticate and the registry methods
        /// then ask the factory for its default endpoints instead of these addresses.
        /// </summary>
        private ServicesAddress servicesAddress;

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
                serviceEndpoint.EndpointBehaviors.Add(messageInspectorBehavior);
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
            // hashed again. Lowercasing makes both parts case-insensitive, and it uses the invariant
            // culture, so the digest does not depend on the machine's culture.
            return CalculateSHA256(CalculateSHA256(credential.Username.ToLowerInvariant() + credential.Password.ToLowerInvariant()) + nonce);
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
                            signedUpCompanies.Add(new Company(hubCompany));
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
                            signedUpAccountants.Add(new Accountant(hubCompany));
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
        /// Same fields as CreateReadHubAuth, but in the message service's own Auth type, because each
        /// service proxy defines its own.
        /// </summary>
        private ZALVINIA.Hub.HubMessageService.Auth CreateHubMessageAuth()
        {
            CheckIsAuthenticated();
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            return new ZALVINIA.Hub.HubMessageService.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
        }

        /// <summary>
        /// Registry counterpart of CreateReadHubAuth, used by the per-call registry proxies.
        /// </summary>
        private ZALVINIA.Hub.HubAnagraficaService.Auth CreateHubAnagraficaAuth()
        {
            CheckIsAuthenticated();
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            return new ZALVINIA.Hub.HubAnagraficaService.Auth() { appName = ApplicationName, id = credential.Username, securityToken = SecurityToken };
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
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
            // GetHubDocuments copies the filter onto the read service's filter, so every criterion
            // the caller set reaches listFiles, and reads every page.
            // Unlike GetDocumentState, every returned document is converted here, and each one can
            // trigger message downloads in CreateDocumentState.
            ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = GetHubDocuments(hubAuth, documentFilter);

            //Crea documentstate per ogni documento tornato dalle hub
            return CreateDocumentsStates(hubDocuments);
        }

        /// <summary>
        /// Restituisce la lista di Document State dei documenti inviati sul HUB dopo la data passata
        /// </summary>
        /// <param name="lastStatusChangeDate">Data da cui populare la richiesta</param>
        public IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate)
        {
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
            //Chiama il metodo di listChangesFrom del servizio Hub
            // An empty filter leaves the status slot null; the overload below passes a translated
            // status there instead.
            ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = GetHubDocuments(hubAuth, new DocumentFilter(), lastStatusChangeDate);

            //Crea documentstate per ogni documento tornato dalle hub
            return CreateDocumentsStates(hubDocuments);
        }

        /// <summary>
        /// Restituisce la lista di Document State dei documenti con lo stato specificato inviati sul HUB dopo la data passata
        /// </summary>
        /// <param name="lastStatusChangeDate">Data da cui populare la richiesta</param>
        /// <param name="status">Stato dei documenti da includere nella lista</param>
        public IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate, DocumentFlowStatusType status)
        {
            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubB2BReadApi.Auth hubAuth = CreateReadHubAuth();
            //Chiama il metodo di listChangesFrom del servizio Hub
            // GetHubDocuments passes the filter's status through DocumentState.TranslateStatusType,
            // so the enum value reaches the service in its string form.
            ZALVINIA.Hub.HubB2BReadApi.Document[] hubDocuments = GetHubDocuments(hubAuth, new DocumentFilter { StatusType = status }, lastStatusChangeDate);
            
            //Crea documentstate per ogni documento tornato dalle hub
            return CreateDocumentsStates(hubDocuments);
        }       

        #endregion

        #region Invio documentale

        /// <summary>
        /// Effettua l'upload di un documento sul Hub
        /// </summary>
        /// <param name="bundle">Bundle documentale contenente tutte le informazioni sul documento</param>
        /// <exception cref="FaultException">In caso di eccezioni server o di validazione</exception>        
        public UploadDocumentBundleResult UploadDocumentBundle(DocumentBundle bundle)
        {
            // Collects one state per document in upload order.
            UploadDocumentBundleResult documentsBundleResult = new UploadDocumentBundleResult();
            // Each document is uploaded in its own call, in bundle order, with the bundle's
            // transmitter, sender, recipient and flow; a fault on any document stops the loop, and
            // the states gathered so far are not returned.
            foreach (Document document in bundle.Documents)
            {
                // A null state from UploadDocument, which happens when no document came back, is
                // passed to AddDocumentState as well.
                documentsBundleResult.AddDocumentState(this.UploadDocument(bundle.Transmitter, bundle.Sender, bundle.Recipient, document, bundle.Flow));
            }
            return documentsBundleResult;
        }

        #endregion

        #region Conferma, Accetazione, Rifiuto e Condivisione

        /// <summary>
        /// Condivide il documento passato con il distinatario passato come parametro
        /// </summary>
        /// <param name="documentIdentity">Identificativo univoco del documento da condividere</param>
        /// <param name="subject">Soggetto destinatario da condividere</param>
        /// <exception cref="FaultException">Nel caso in cui si verifichino anomalie sul Web Service</exception>
        public void ShareDocument(DocumentIdentity documentIdentity, Subject subject)
        {
            //Crea l'identificativo dalla richiesta
            ZALVINIA.Hub.HubB2BWriteApi.Identifier hubIdentifier = new ZALVINIA.Hub.HubB2BWriteApi.Identifier();
            documentIdentity.CopyTo(hubIdentifier);

            //Crea la struttura di autenticazione dall'oggetto di autenticazione
            ZALVINIA.Hub.HubB2BWriteApi.Auth hubAuth = CreateWriteHubAuth();
            try
            {
                // shareFile takes the document's HubId and the subject's Id.
                hubWriteApiProxy.shareFile(hubAuth, documentIdentity.HubId, subject.Id);
            }
            catch (FaultException<ZALVINIA.Hub.HubB2BWriteApi.ValidationException> exception)
            {
                // A validation fault whose code is "404" becomes a plain Exception that names the
                // HubId; any other one reaches the caller as it is.
                if (exception.Detail.code == "404")
                    throw new Exception("Documento con id [" + documentIdentity.HubId + "] non trovato");
                throw;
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
            // Communications are sent one at a time with the bundle's transmitter and sender; a
            // fault stops the loop, and the results gathered so far are not returned.
            foreach (VATDataComm vatDataComm in bundle.VATDataCommunications)
            {
                resultBundle.Add(this.SendVATDataComm(bundle.Transmitter, bundle.Sender, vatDataComm));
            }
            return resultBundle;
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
        public void Dispose()
        {
            // Indica la chiamata del metodo Dispose. Non modificare il codice qui indicato.
            Dispose(true);
        }
        #endregion
    }
}
