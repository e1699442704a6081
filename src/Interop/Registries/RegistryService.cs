using System;
using ZALVINIA.Hub.Clients.Registries;
using Clients = ZALVINIA.Hub.Clients;

namespace ZALVINIA.Hub.Interop.Registries
{
    /// <summary>
    /// Classe di servizio per l'interoperabilità di TS Digital Bridge con applicazioni non .NET, per le operazioni riguardanti i soggetti.
    /// La prima operazione da effettuare, per utilizzare questa classe, è l'inizializzazione, che inizializza la classe con i parametri di
    /// configurazione per gli ambienti di staging o di produzione. Successivamente bisogna effettuare l'autenticazione sul client.
    /// I metodi per l'invio ed acquisizione di documenti richiederanno che l'utente sia autenticato e che invii alla fine del processo
    /// la funzione di "Close" per chiudere comunicazione.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IRegistryService))]
    [System.Runtime.InteropServices.ProgId("ZALVINIA.Hub.Interop.Registries")]
    [System.Runtime.InteropServices.GuidAttribute("B335EFB4-1CCE-41D4-B161-2D9F4E68902C")]

    public class RegistryService : IRegistryService
    {
        #region Dati Privati

        private IHubRegistryClient hubRegistryClient;
        private string applicationCode;
        private string applicationVersion;
        private string userAgent;
        private string itemId;

        #endregion

        public RegistryService()
        {
            this.OnStage = false;
        }

        /// <summary>
        /// This must run before any other call, because it creates the client those calls rely on.
        /// Calling it again replaces the client without closing the previous one.
        /// </summary>
        public void Initialize(string applicationCode, string applicationVersion, string userAgent, string itemId, bool onStage)
        {
            this.applicationCode = applicationCode;
            this.applicationVersion = applicationVersion;
            this.userAgent = userAgent;
            this.itemId = itemId;

            this.OnStage = onStage;

            // Only the REST endpoints are requested, since the soap argument defaults to false.
            ServicesAddressFactory serviceAddressFactory = new ServicesAddressFactory(this.OnStage);
            Clients.ServicesAddress serviceAddress = serviceAddressFactory.CreateServiceAddress();

            // The extra parameters are set on the address before the client is built, so the
            // client sees them from the start.
            serviceAddress.SetExtraParameters(userAgent, applicationVersion, itemId);
            this.hubRegistryClient = new HubRegistryClient(this.applicationCode, serviceAddress);
        }

        #region IRegistryService Members

        /// <summary>
        /// Ricerca il soggetto con le credenziali inserite e ne attorizza l'accesso in base al ruolo.
        /// </summary>
        public Model.Interop.AuthenticationResult Authenticate(string username, string password)
        {
            // Failures are returned in the result instead of thrown, because COM callers check
            // IsOK, ErrorCode and ErrorDescription.
            var result = new Model.Interop.AuthenticationResult();
            try
            {
                var securityToken = this.hubRegistryClient.Authenticate(new ZALVINIA.Hub.Model.Credential(username, password));
                result.IsOK = true;
                result.SecurityToken = securityToken;
            }
            catch (Exception e)
            {
                result.IsOK = false;
                result.ErrorCode = Error.GetErrorCode(e);
                result.ErrorDescription = e.Message;
            }

            return result;
        }

        public void SetAuthentication(string securityToken)
        {
            this.hubRegistryClient.SetAuthentication(securityToken);
        }

        /// <summary>
        /// This does nothing when already on stage. Otherwise it closes the current client and
        /// builds a new stage client. Unlike Initialize, it never calls SetExtraParameters, and any
        /// token set earlier is not carried over, so the caller must authenticate again.
        /// </summary>
        public void SwitchToStage()
        {
            if (this.OnStage)
                return;

            this.hubRegistryClient.Close();

            ServicesAddressFactory serviceAddressFactory = new ServicesAddressFactory(true);
            Clients.ServicesAddress serviceAddress = serviceAddressFactory.CreateServiceAddress();

            this.hubRegistryClient = new HubRegistryClient(this.applicationCode, serviceAddress);
            this.OnStage = true;
        }

        /// <summary>
        /// Imposta il tipo di ambiente su cui vengono inviati i messaggi al servizio TS-Digital Hub:<br/>
        /// true : Ambiente di Staging (TEST).<br/>
        /// false: Ambiente di Produzione.
        /// </summary>		
        public bool OnStage { get; private set; }

        public void Close()
        {
            this.hubRegistryClient.Close();
        }

        /// <summary>
        /// Dato il codice fiscale di un'azienda, restituisce l'identificativa univoco di TsDigital
        /// </summary>
        public string GetTsDigitalCompanyId(string fiscalId)
        {
            return this.hubRegistryClient.GetTsDigitalCompanyId(fiscalId);
        }

        #endregion
    }
}
