/*
 * Wraps the TsDigital SDK clients behind one object that serves authentication, invoice upload and
 * download, received-invoice states, SDI messages, HTML conversion, company registry lookups and
 * VAT data communications. The constructor fixes the application identity and either explicit base
 * addresses or a target environment. Each SDK client is then created lazily by its Initialize
 * method on first use and cached in a field. Authentication is expected to come first: a client
 * created before it gets the initial null identity and keeps it until the identity changes, when
 * the UserIdentity setter clears the cached clients so they are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TsDigital.EInvoicing;
using TsDigital.EInvoicing.Converters;
using TsDigital.EInvoicing.Receiving;
using TsDigital.EInvoicing.Sending;
using TsDigital.FiscalLink;
using TsDigital.Registry;
using TsDigital.Security;
using ZALVINIA.Hub.Model;
using Credential = ZALVINIA.Hub.Model.Credential;
using File = ZALVINIA.Hub.Model.File;

namespace ZALVINIA.Hub.Clients
{
    internal class HubRest : IDisposable
    {
        /// <summary>
        /// Built once per constructor and not reset when the identity changes; it is used only to
        /// validate tokens and to sign in.
        /// </summary>
        private TsDigital.Security.IAuthentication authentication;
        /// <summary>
        /// Lazily created SDK clients: each is null until its Initialize method runs, and every one
        /// except the format converter goes back to null whenever UserIdentity is set.
        /// </summary>
        private TsDigital.EInvoicing.Sending.IInvoicesSender invoicesSender;
        private TsDigital.EInvoicing.IInvoicesDownloader invoicesDownloader;
        private TsDigital.EInvoicing.Receiving.IInvoicesReceiver invoicesReceiver;
        private TsDigital.EInvoicing.ISdiMessagesDownloader sdiMessagesDownloader;
        private TsDigital.EInvoicing.Converters.IInvoiceFormatConverter invoiceFormatConverter;
        private TsDigital.Registry.ICompanyRegistries companyRegistries;
        private TsDigital.FiscalLink.IFiscalCommunicationSender fiscalCommunicationSender;

        /// <summary>
        /// Integration for the four-argument constructor, otherwise derived from the authentication
        /// address; the factories use it only when no explicit address is configured.
        /// </summary>
        private TsDigital.Security.TargetEnvironmnetType targetEnvironmentType;
        /// <summary>
        /// Parts of the application identity passed to UserIdentity and the factories; with a
        /// ServicesAddress they come only from the '|' fields of the authentication address and
        /// stay null otherwise.
        /// </summary>
        private string applicationCode;
        private string userAgent;
        private string applicationVersion;
        private string itemId;

        /// <summary>
        /// Explicit base addresses; all stay null unless the authentication address is non-empty,
        /// and even then the other four are copied as given and may be null or empty.
        /// </summary>
        private string restBaseEndpointAuth;
        private string restBaseEndpointRead;
        private string restBaseEndpointWrite;
        private string restBaseEndpointRegistry;
        private string restBaseEndpointFiscalCommunication;

        /// <summary>
        /// Starts null and is read by every identity-bound Initialize method.
        /// </summary>
        private TsDigital.Security.UserIdentity userIdentity;

        /// <summary>
        /// A new identity drops the clients built with the previous one; each is built again, with
        /// the new identity, on its next use.
        /// </summary>
        private TsDigital.Security.UserIdentity UserIdentity
        {
            get { return userIdentity; }
            set
            {
                userIdentity = value;
                invoicesSender = null;
                invoicesDownloader = null;
                invoicesReceiver = null;
                sdiMessagesDownloader = null;
                companyRegistries = null;
                fiscalCommunicationSender = null;
            }
        }

        /// <summary>
        /// Sets no explicit addresses, so every SDK client is built through the environment-type
        /// factory overloads against Integration.
        /// </summary>
        public HubRest(string applicationCode, string userAgent, string applicationVersion, string itemId)
        {
            this.applicationCode = applicationCode;
            this.targetEnvironmentType = TsDigital.Security.TargetEnvironmnetType.Integration;
            this.userAgent = userAgent;
            this.applicationVersion = applicationVersion;
            this.itemId = itemId;
            this.InitializeAuthentication();
        }

        public HubRest(string applicationCode, ServicesAddress servicesAddress)
        {
            this.applicationCode = applicationCode;

            // Must run before InitializeAuthentication, which reads the authentication address and
            // the identity fields that this call fills in.
            this.AssignEndpointsAndExtraParameters(servicesAddress);
            // AuthenticationServiceAddress is never null here: its getter concatenates, so a
            // missing address reads as empty and counts as Production.
            this.targetEnvironmentType = GetEnvironmentType(servicesAddress.AuthenticationServiceAddress);

            this.InitializeAuthentication();
        }

        /// <summary>
        /// Runs the two-argument constructor in full first, then changes the process-wide protocol
        /// setting.
        /// </summary>
        public HubRest(string applicationCode, ServicesAddress servicesAddress, int tlsVersion):this(applicationCode, servicesAddress)
        {
            SetSecurityProtocol(tlsVersion);
        }

        private static void SetSecurityProtocol(int tlsVersion)
        {
            // This sets a process-wide value and affects every connection in the AppDomain. TLS 1.0
            // is OR'ed with the caller's flags, so with tlsVersion 3072 (TLS 1.2) both are allowed.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | (System.Net.SecurityProtocolType)tlsVersion;
        }
        
        /// <summary>
        /// Prefers the explicit authentication address, and falls back to the environment type when
        /// that address is null or empty. With the four-argument constructor the address is always
        /// null, so Integration is used.
        /// </summary>
        private void InitializeAuthentication()
        {
            var applicationIdentity = new TsDigital.Security.ApplicationIdentity(this.userAgent, this.applicationCode, this.applicationVersion);
            if (!string.IsNullOrEmpty(this.restBaseEndpointAuth))
            {
                this.authentication = TsDigital.Security.AuthenticationFactory.Create(applicationIdentity, this.itemId, this.restBaseEndpointAuth);
            }
            else
            {
                this.authentication = TsDigital.Security.AuthenticationFactory.Create(applicationIdentity, this.itemId, this.targetEnvironmentType);
            }
        }

        /// <summary>
        /// The authentication address may carry extra fields after '|': base address, user agent,
        /// version and, optionally, item id. For example 'base|agent|2.1|item7' sets all four,
        /// while a plain 'base' sets only the authentication address.
        /// </summary>
        private void AssignEndpointsAndExtraParameters(ServicesAddress servicesAddress)
        {
            // An empty address returns before any endpoint is copied, which leaves the read,
            // write, registry and fiscal addresses null as well.
            if (string.IsNullOrEmpty(servicesAddress.AuthenticationServiceAddress)) return;
            var multiItemEndPoint = servicesAddress.AuthenticationServiceAddress.Split('|');
            restBaseEndpointAuth = multiItemEndPoint[0];
            // User agent and version are replaced only when at least a second field is present;
            // the item id needs a fourth field.
            if (multiItemEndPoint.Count() > 1)
            {
                this.userAgent = multiItemEndPoint[1];
                this.applicationVersion = multiItemEndPoint[2];
                if(multiItemEndPoint.Count() > 3)
                {
                    this.itemId = multiItemEndPoint[3];
                }
            }

            // A null or empty value here makes the matching Initialize method fall back to the
            // environment type.
            restBaseEndpointRead = servicesAddress.HubReadServiceAddress;
            restBaseEndpointWrite = servicesAddress.HubWriteServiceAddress;
            restBaseEndpointRegistry = servicesAddress.SubjectServiceAddress;
            restBaseEndpointFiscalCommunication = servicesAddress.VATDataCommServiceAddress;
        }

        /// <summary>
        /// Checks only for the case-sensitive substring '-test.'. For example, an address with host
        /// 'hub-test.domain' gives Integration, and any other address gives Production.
        /// </summary>
        private static TsDigital.Security.TargetEnvironmnetType GetEnvironmentType(string endpoint)
        {
            var result = TsDigital.Security.TargetEnvironmnetType.Production;
            if (endpoint.Contains("-test."))
            {
                result = TsDigital.Security.TargetEnvironmnetType.Integration;
            }

            return result;
        }

        #region Authentication

        /// <summary>
        /// Setting the identity drops every cached identity-bound client; the token returned is the
        /// caller's own token when it validated, otherwise the one from the new sign-in.
        /// </summary>
        public string Authenticate(Credential credentials)
        {
            this.UserIdentity = this.GetUserIdentity(credentials);

            return this.UserIdentity.Token;
        }

        /// <summary>
        /// Created once and then cached until the identity changes.
        /// </summary>
        private void InitializeSender()
        {
            if (this.invoicesSender != null) return;

            // Explicit addresses are used only when both read and write are set; either one alone
            // falls back to the environment type. The downloader and receiver follow the same
            // rule.
            if(!string.IsNullOrEmpty(restBaseEndpointRead) && !string.IsNullOrEmpty(restBaseEndpointWrite))
            {
                this.invoicesSender = TsDigital.EInvoicing.Sending.InvoicesSenderFactory.Create(this.UserIdentity, this.itemId, restBaseEndpointRead, restBaseEndpointWrite);
            }
            else
            {
                this.invoicesSender = TsDigital.EInvoicing.Sending.InvoicesSenderFactory.Create(this.UserIdentity, this.itemId, this.targetEnvironmentType);
            }
        }

        private void InitializeDownloader()
        {
            if (this.invoicesDownloader != null) return;

            if(!string.IsNullOrEmpty(restBaseEndpointRead) && !string.IsNullOrEmpty(restBaseEndpointWrite))
            {
                this.invoicesDownloader = TsDigital.EInvoicing.InvoicesDownloaderFactory.Create(this.UserIdentity, this.itemId, restBaseEndpointRead, restBaseEndpointWrite);
            }
            else
            {
                this.invoicesDownloader = TsDigital.EInvoicing.InvoicesDownloaderFactory.Create(this.UserIdentity, this.itemId, this.targetEnvironmentType);
            }
        }

        private void InitializeReceiver()
        {
            if (this.invoicesReceiver != null) return;

            if(!string.IsNullOrEmpty(restBaseEndpointRead) && !string.IsNullOrEmpty(restBaseEndpointWrite))
            {
                this.invoicesReceiver = TsDigital.EInvoicing.Receiving.InvoicesReceiverFactory.Create(this.UserIdentity, this.itemId, restBaseEndpointRead, restBaseEndpointWrite);
            }
            else
            {
                this.invoicesReceiver = TsDigital.EInvoicing.Receiving.InvoicesReceiverFactory.Create(this.UserIdentity, this.itemId, this.targetEnvironmentType);
            }
        }

        private void InitializeSdiMessagesDownloader()
        {
            if (this.sdiMessagesDownloader != null) return;

            // Only the read address is needed for this client.
            if (!string.IsNullOrEmpty(restBaseEndpointRead))
            {
                this.sdiMessagesDownloader = TsDigital.EInvoicing.SdiMessagesDownloaderFactory.Create(this.UserIdentity, this.itemId, restBaseEndpointRead);
            }
            else
            {
                this.sdiMessagesDownloader = TsDigital.EInvoicing.SdiMessagesDownloaderFactory.Create(this.UserIdentity, this.itemId, this.targetEnvironmentType);
            }
        }

        /// <summary>
        /// The converter takes no identity or address, so it survives identity changes and is built
        /// at most once per instance.
        /// </summary>
        private void InitializeFormatConverter()
        {
            if (this.invoiceFormatConverter != null) return;

            this.invoiceFormatConverter = TsDigital.EInvoicing.Converters.InvoiceFormatConverterFactory.Create(TsDigital.EInvoicing.Converters.InvoiceFormatConverterType.WebModule);

        }

        private void InitializeCompanyRegistries()
        {
            if (this.companyRegistries != null) return;

            // Uses the registry address alone.
            if (!string.IsNullOrEmpty(restBaseEndpointRegistry))
            {
                this.companyRegistries = TsDigital.Registry.CompanyRegistriesFactory.Create(this.UserIdentity, this.itemId, restBaseEndpointRegistry);
            }
            else
            {
                this.companyRegistries = TsDigital.Registry.CompanyRegistriesFactory.Create(this.UserIdentity, this.itemId, this.targetEnvironmentType);
            }
        }
        
        /// <summary>
        /// A supplied security token is reused when the authentication service accepts it for the
        /// username. The identity then carries that token and username, with no new sign-in.
        /// </summary>
        private UserIdentity GetUserIdentity(Credential credentials)
        {
            if (!string.IsNullOrEmpty(credentials.SecurityToken))
            {
                try
                {
                    authentication.ValidateAccessToken(credentials.SecurityToken, credentials.Username);

                    return new UserIdentity(
                        new ApplicationIdentity(this.userAgent, this.applicationCode, this.applicationVersion),
                        accessToken: credentials.SecurityToken,
                        username: credentials.Username);
                }
                catch (Exception)
                {
                }
            }

            // Reached when there is no token, or when validation threw for any reason. A rejected
            // or expired token therefore falls back silently to a username and password sign-in.
            return authentication.Authenticate(new TsDigital.Security.Credential(credentials.Username, credentials.Password));
        }

        /// <summary>
        /// Takes only the username from the credential and pairs it with the given token; no
        /// password is checked here.
        /// </summary>
        internal void SetAuthentication(Credential credential, string securityToken, string applicationName)
        {
            // Both SetAuthentication overloads only replace UserIdentity, which drops the clients
            // built with the old one.
            this.UserIdentity = new UserIdentity(new ApplicationIdentity(this.userAgent, this.applicationCode, this.applicationVersion), securityToken, credential.Username);
        }

        internal void SetAuthentication(string securityToken)
        {
            // This identity carries no username.
            this.UserIdentity = new UserIdentity(new ApplicationIdentity(this.userAgent, this.applicationCode, this.applicationVersion), securityToken, null);
        }
        #endregion

        #region Document Bundle

        /// <summary>
        /// Looks the document up on the sender side by its HubId.
        /// </summary>
        public DocumentState GetDocumentState(DocumentIdentity documentIdentity)
        {
            this.InitializeSender();

            return new DocumentState(this.invoicesSender.GetUploadedInvoiceState(documentIdentity.HubId));
        }

        /// <summary>
        /// Receiver-side query: invoices for the filter's recipient whose status changed from the
        /// given date onward.
        /// </summary>
        public IEnumerable<DocumentState> GetDocumentsStatesChangedFrom(DocumentFilter documentFilter, DateTime lastStatusChangeDate)
        {
            this.InitializeReceiver();

            ReceivedInvoice[] receivedInvoices = this.invoicesReceiver.ReceiveInvoices(new ReceiveInvoicesSelectionCriteria
            {
                RecipientId = documentFilter.RecipientId,
                LastStatusChangeDateFrom = lastStatusChangeDate
            });

            return this.CreateDocumentsStates(receivedInvoices);
        }

        /// <summary>
        /// Wraps each item in order; an empty array gives an empty list.
        /// </summary>
        private IEnumerable<DocumentState> CreateDocumentsStates(ReceivedInvoice[] receivedInvoices)
        {
            List<DocumentState> documentsStates = new List<DocumentState>();
            foreach (var receivedInvoice in receivedInvoices)
            {
                documentsStates.Add(new DocumentState(receivedInvoice));
            }

            return documentsStates;
        }

        /// <summary>
        /// Sender-side counterpart of the receiver query, filtered on the sender id instead of the
        /// recipient id.
        /// </summary>
        public IEnumerable<DocumentState> GetActiveDocumentsStatesChangedFrom(DocumentFilter documentFilter, DateTime lastStatusChangeDate)
        {
            this.InitializeSender();

            UploadedInvoiceState[] uploadedInvoiceStates = this.invoicesSender.GetUploadedInvoicesStates(new ActiveInvoicesStatesSelectionCriteria
            {
                SenderId = documentFilter.SenderId,
                LastStatusChangeDateFrom = lastStatusChangeDate
            });

            return this.CreateDocumentsStates(uploadedInvoiceStates);
        }

        private IEnumerable<DocumentState> CreateDocumentsStates(UploadedInvoiceState[] uploadedInvoiceStates)
        {
            List<DocumentState> documentsStates = new List<DocumentState>();
            foreach (var uploadedInvoiceState in uploadedInvoiceStates)
            {
                documentsStates.Add(new DocumentState(uploadedInvoiceState));
            }

            return documentsStates;
        }

        /// <summary>
        /// Uploads one document per call, in the bundle's order, sharing the bundle's transmitter,
        /// sender, recipient and flow. An exception stops the loop and propagates; documents
        /// already uploaded stay uploaded, and their states are not returned.
        /// </summary>
        public UploadDocumentBundleResult UploadDocumentBundle(DocumentBundle bundle)
        {
            UploadDocumentBundleResult bundleResult = new UploadDocumentBundleResult();
            foreach (var document in bundle.Documents)
            {
                bundleResult.AddDocumentState(this.UploadDocument(bundle.Transmitter, bundle.Sender, bundle.Recipient, document, bundle.Flow));
            }

            return bundleResult;
        }

        /// <summary>
        /// Invoice copies the model values into the SDK's upload shape before the upload call.
        /// </summary>
        public DocumentState UploadDocument(Transmitter transmitter, Sender sender, Recipient recipient, Document document, Flow flow)
        {
            this.InitializeSender();

            Invoice invoice = new Invoice(transmitter, sender, recipient, document, flow);
            return new DocumentState(this.invoicesSender.UploadInvoice(invoice));
        }

        /// <summary>
        /// Needs two calls per document, both keyed by the same HubId: the sender state supplies
        /// issue date, number and status, and the downloader supplies the file content.
        /// </summary>
        public Document DownloadDocument(DocumentIdentity documentIdentity)
        {
            this.InitializeSender();
            this.InitializeDownloader();

            UploadedInvoiceState uploadedInvoiceState = this.invoicesSender.GetUploadedInvoiceState(documentIdentity.HubId);
            DownloadedInvoiceFile downloadedInvoiceFile = this.invoicesDownloader.DownloadInvoiceFile(documentIdentity.HubId);
            return new Document(uploadedInvoiceState.IssueDate, uploadedInvoiceState.DocumentNumber, new DocumentState(uploadedInvoiceState))
            {
                File = new File(downloadedInvoiceFile, uploadedInvoiceState)
            };
        }

        /// <summary>
        /// Returns just the file, with its name as the only metadata.
        /// </summary>
        public File DownloadFile(DocumentIdentity documentIdentity)
        {
            this.InitializeSender();
            this.InitializeDownloader();

            DownloadedInvoiceFile downloadedInvoiceFile = this.invoicesDownloader.DownloadInvoiceFile(documentIdentity.HubId);
            return new File
            {
                HubId = downloadedInvoiceFile.HubId,
                Content = downloadedInvoiceFile.Content,
                Metadata = new FileMetadata { Name = downloadedInvoiceFile.Name }
            };
        }

        /// <summary>
        /// Makes one download call per SDI message listed in the document's state; a document
        /// without messages gives an empty list.
        /// </summary>
        public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity)
        {
            List<SdIMessage> messages = new List<SdIMessage>();
            this.InitializeSender();
            this.InitializeSdiMessagesDownloader();

            UploadedInvoiceState uploadedInvoiceState = this.invoicesSender.GetUploadedInvoiceState(documentIdentity.HubId);
            if (uploadedInvoiceState.HasSdiMessages())
            {
                foreach (var sdiMessage in uploadedInvoiceState.SdiMessages)
                {
                    DownloadedSdiMessageFile downloadedSdiMessageFile = this.sdiMessagesDownloader.DownloadSdiMessageFile(documentIdentity.HubId, sdiMessage.HubId);
                    messages.Add(new SdIMessage(uploadedInvoiceState.HubId, sdiMessage, downloadedSdiMessageFile));
                }
            }
            return messages;
        }

        /// <summary>
        /// A document exists when the signed-in user can read its state; any failure of that
        /// lookup counts as not found.
        /// </summary>
        public bool DocumentExists(DocumentIdentity documentIdentity)
        {
            this.InitializeSender();
            try
            {
                this.invoicesSender.GetUploadedInvoiceState(documentIdentity.HubId);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any failure of the confirmation is ignored, so the caller cannot tell whether it reached
        /// the hub.
        /// </summary>
        public void ConfirmDocumentDownload(DocumentIdentity documentIdentity)
        {
            this.InitializeDownloader();
            try
            {
                this.invoicesDownloader.ConfirmDownload(documentIdentity.HubId);
            }
            catch (Exception)
            {
            }
        }

        public void AcceptDocument(DocumentIdentity documentIdentity, string reason)
        {
            this.InitializeReceiver();
            this.invoicesReceiver.AcceptInvoice(documentIdentity.HubId);
        }

        /// <summary>
        /// The reason is forwarded to the receiver only here, on rejection.
        /// </summary>
        public void RejectDocument(DocumentIdentity documentIdentity, string reason)
        {
            this.InitializeReceiver();
            this.invoicesReceiver.RejectInvoice(documentIdentity.HubId, reason);
        }

        #endregion Document Bundle

        #region Format Converter
        /// <summary>
        /// Converts raw invoice bytes with the web-module converter, which needs no sign-in.
        /// </summary>
        internal string ConvertInvoiceInHtmlFormat(byte[] fileContent)
        {
            InitializeFormatConverter();
            return this.invoiceFormatConverter.Convert(fileContent);
        }
        #endregion
                
        #region Registry

        /// <summary>
        /// When the registry returns null for the fiscal id, this throws a plain Exception whose
        /// message includes that id.
        /// </summary>
        public string GetTsDigitalCompanyId(string fiscalId)
        {
            this.InitializeCompanyRegistries();

            CompanyRegistry company = this.companyRegistries.GetCompanyRegistryByFiscalId(fiscalId);
            if (company == null)
            {
                throw new Exception("GetTsDigitalCompanyId: azienda con identificativo fiscale " + fiscalId + " non trovata su TS Digital");
            }
            return company.Id;
        }

        #endregion

        #region Fiscal Communication

        /// <summary>
        /// Uses the fiscal communication address when it is set, otherwise the environment type.
        /// </summary>
        private void InitializeFiscalCommunicationSender()
        {
            if (this.fiscalCommunicationSender != null) return;

            if (!string.IsNullOrEmpty(restBaseEndpointFiscalCommunication))
            {
                this.fiscalCommunicationSender = TsDigital.FiscalLink.FiscalCommunicationSenderFactory.Create(this.UserIdentity, this.itemId, restBaseEndpointFiscalCommunication);
            }
            else
            {
                this.fiscalCommunicationSender = TsDigital.FiscalLink.FiscalCommunicationSenderFactory.Create(this.UserIdentity, this.itemId, this.targetEnvironmentType);
            }
        }

        /// <summary>
        /// Sends each communication in order with the bundle's transmitter and sender; the first
        /// exception ends the loop, and no partial results are returned.
        /// </summary>
        public IEnumerable<SendingVATDataCommResult> SendVATDataCommBundle(VATDataCommBundle bundle)
        {
            List<SendingVATDataCommResult> results = new List<SendingVATDataCommResult>();

            foreach(var vatDataComm in bundle.VATDataCommunications)
            {
                results.Add(this.SendVATDataComm(bundle.Transmitter, bundle.Sender, vatDataComm));
            }

            return results;
        }

        /// <summary>
        /// File name and content come from the communication's File, so File and its Metadata must
        /// be set. Success in the result is the negation of the service's IsError flag.
        /// </summary>
        public SendingVATDataCommResult SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm)
        {
            try
            {
                this.InitializeFiscalCommunicationSender();
                
                FiscalCommunication fiscalCommunication = new FiscalCommunication()
                {
                    TransmitterId = transmitter.Id,
                    SenderId = sender.Id,
                    SignatoryFiscalCode = vatDataComm.SignatoryFiscalCode,
                    SignatoryPin = vatDataComm.SignatoryPin,
                    CompanyFiscalCode = vatDataComm.CompanyFiscalCode,
                    FileName = vatDataComm.File.Metadata.Name,
                    FileContent = vatDataComm.File.Content
                };

                UploadedFiscalCommunicationResult uploadedFiscalCommunicationResult = this.fiscalCommunicationSender.UploadFiscalCommunication(fiscalCommunication);

                return new SendingVATDataCommResult(uploadedFiscalCommunicationResult.SdiId, 
                                                    uploadedFiscalCommunicationResult.HubId, 
                                                    uploadedFiscalCommunicationResult.UploadedCommunicationUrl, 
                                                    !uploadedFiscalCommunicationResult.IsError, 
                                                    uploadedFiscalCommunicationResult.Message);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Year and Period are turned into strings, and this instance's application code is added
        /// to the returned state.
        /// </summary>
        public VATDataCommState GetVATDataCommState(string hubId)
        {
            try
            {
                this.InitializeFiscalCommunicationSender();

                FiscalCommunicationState fiscalCommunicationState = this.fiscalCommunicationSender.GetFiscalCommunicationState(hubId);

                return new VATDataCommState(fiscalCommunicationState.CompanyFiscalCode, new Transmitter(fiscalCommunicationState.TransmitterId), new Sender(fiscalCommunicationState.SenderId), 
                                            fiscalCommunicationState.CommunicationFileType, fiscalCommunicationState.FileName, fiscalCommunicationState.Year.ToString(), 
                                            fiscalCommunicationState.Period.ToString(), fiscalCommunicationState.HubId, 
                                            fiscalCommunicationState.SdiId, fiscalCommunicationState.StatusName, this.applicationCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Misc

        public void Close()
        {
            Dispose();
        }

        #endregion Misc

        #region Disposable implementation

        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Indicate that the instance has been disposed.
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion Disposable implementation
    }
}
