// Message contracts, data and fault types and client of the AnagraficaB2BApi v2 service (the hub's
// registry of companies and accountants). Sede, Ufficio and AnagraficaException are in
// Reference.cs. Only the operations, fields and methods the code uses.
namespace ZALVINIA.Hub.HubAnagraficaService {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;

    #region Message contracts

    [MessageContract(WrapperName="health", WrapperNamespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", IsWrapped=true)]
    internal partial class health {
        public health() {
        }
    }

    [MessageContract(WrapperName="health_response", WrapperNamespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", IsWrapped=true)]
    internal partial class healthResponse {
        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=0)]
        public string health_response;

        public healthResponse() {
        }

        public healthResponse(string health_response) {
            this.health_response = health_response;
        }
    }

    /// <summary>
    /// The companies signed up on the hub: those whose partita IVA is in ids (all of them when ids
    /// is null or empty) changed after date (milliseconds since 1970-01-01 UTC, 0: any), page page
    /// (zero-based) of size size, in order "ASC" or "DESC" of sign-up.
    /// </summary>
    [MessageContract(WrapperName="aziendeList", WrapperNamespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", IsWrapped=true)]
    internal partial class aziendeList {
        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=1)]
        [XmlArrayItem("id", IsNullable=false)]
        public string[] ids;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=2)]
        public long date;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=3)]
        public int page;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=4)]
        public int size;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=5)]
        public string order;

        public aziendeList() {
        }

        public aziendeList(Auth auth, string[] ids, long date, int page, int size, string order) {
            this.auth = auth;
            this.ids = ids;
            this.date = date;
            this.page = page;
            this.size = size;
            this.order = order;
        }
    }

    /// <summary>
    /// The number of companies matching over all pages, and the companies of the page asked for.
    /// </summary>
    [MessageContract(WrapperName="aziendeList_response", WrapperNamespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", IsWrapped=true)]
    internal partial class aziendeListResponse {
        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=0)]
        public long total;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=1)]
        [XmlArrayItem("azienda", IsNullable=false)]
        public Azienda[] aziende;

        public aziendeListResponse() {
        }

        public aziendeListResponse(long total, Azienda[] aziende) {
            this.total = total;
            this.aziende = aziende;
        }
    }

    /// <summary>
    /// The accountants (as companies) the company companyId (partita IVA) has given a proxy to.
    /// </summary>
    [MessageContract(WrapperName="commercialistiList", WrapperNamespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", IsWrapped=true)]
    internal partial class commercialistiList {
        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=0)]
        public Auth auth;

        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=1)]
        public string companyId;

        public commercialistiList() {
        }

        public commercialistiList(Auth auth, string companyId) {
            this.auth = auth;
            this.companyId = companyId;
        }
    }

    [MessageContract(WrapperName="commercialistiList_response", WrapperNamespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", IsWrapped=true)]
    internal partial class commercialistiListResponse {
        [MessageBodyMember(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2", Order=0)]
        [XmlArrayItem("commercialista", IsNullable=false)]
        public Azienda[] commercialisti;

        public commercialistiListResponse() {
        }

        public commercialistiListResponse(Azienda[] commercialisti) {
            this.commercialisti = commercialisti;
        }
    }

    #endregion

    #region Data types

    [Serializable]
    [XmlType(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
    public partial class Auth {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string securityToken { get; set; }

        [XmlElement(Order=2)]
        public string appName { get; set; }
    }

    /// <summary>
    /// A company of the registry: partita IVA, codice fiscale, name, kind, registered office, last
    /// change (milliseconds since 1970-01-01 UTC) and offices.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
    public partial class Azienda {
        [XmlElement(Order=0)]
        public string partitaIva { get; set; }

        [XmlElement(Order=1)]
        public string codiceFiscale { get; set; }

        [XmlElement(Order=2)]
        public string ragioneSociale { get; set; }

        [XmlElement(Order=3)]
        public string tipologia { get; set; }

        [XmlElement(Order=4)]
        public Sede sedeLegale { get; set; }

        [XmlElement(Order=5)]
        public long dataUltimaModifica { get; set; }

        [XmlArray(Order=6)]
        [XmlArrayItem("ufficio", IsNullable=false)]
        public Ufficio[] uffici { get; set; }
    }

    // The DataContract name matches the contract's FaultContract name, so the detail reads and
    // writes the same XML through the XmlSerializer and the DataContractSerializer.
    [Serializable]
    [XmlType(Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
    [DataContract(Name="anagraficaAuthException", Namespace="http://schema.anagrafica.b2b.hub.solradex.com/v2")]
    public partial class AnagraficaAuthException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    #endregion

    #region Client

    internal interface AnagraficaB2BApiPortType_v2Channel : ZALVINIA.Hub.HubAnagraficaService.AnagraficaB2BApiPortType_v2, System.ServiceModel.IClientChannel {
    }

    internal partial class AnagraficaB2BApiPortType_v2Client : System.ServiceModel.ClientBase<ZALVINIA.Hub.HubAnagraficaService.AnagraficaB2BApiPortType_v2>, ZALVINIA.Hub.HubAnagraficaService.AnagraficaB2BApiPortType_v2 {

        /// <summary>
        /// Address from the application configuration (the endpoint of contract
        /// "HubAnagraficaService.AnagraficaB2BApiPortType_v2"), binding as HubApiClientFactory builds it.
        /// </summary>
        public AnagraficaB2BApiPortType_v2Client() :
                this(ZALVINIA.Hub.Clients.HubApiClientFactory.CreateHubAnagraficaApiClient(ZALVINIA.Hub.Clients.ConfiguredEndpoint.Address("HubAnagraficaService.AnagraficaB2BApiPortType_v2")).Endpoint) {
        }

        private AnagraficaB2BApiPortType_v2Client(System.ServiceModel.Description.ServiceEndpoint endpoint) :
                base(endpoint.Binding, endpoint.Address) {
        }

        public AnagraficaB2BApiPortType_v2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        healthResponse AnagraficaB2BApiPortType_v2.health(health request) {
            return base.Channel.health(request);
        }

        aziendeListResponse AnagraficaB2BApiPortType_v2.aziendeList(aziendeList request) {
            return base.Channel.aziendeList(request);
        }

        public long aziendeList(Auth auth, string[] ids, long date, int page, int size, string order, out Azienda[] aziende) {
            aziendeList inValue = new aziendeList(auth, ids, date, page, size, order);
            aziendeListResponse retVal = ((AnagraficaB2BApiPortType_v2)(this)).aziendeList(inValue);
            aziende = retVal.aziende;
            return retVal.total;
        }

        commercialistiListResponse AnagraficaB2BApiPortType_v2.commercialistiList(commercialistiList request) {
            return base.Channel.commercialistiList(request);
        }

        public Azienda[] commercialistiList(Auth auth, string companyId) {
            commercialistiList inValue = new commercialistiList(auth, companyId);
            commercialistiListResponse retVal = ((AnagraficaB2BApiPortType_v2)(this)).commercialistiList(inValue);
            return retVal.commercialisti;
        }
    }

    #endregion
}
