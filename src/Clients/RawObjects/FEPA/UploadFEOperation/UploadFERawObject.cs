/*
 * Data shape that XmlSerializer fills from an UploadFE result: a flat record of invoice header
 * fields, repeated causal strings and a nested service info block. It has its own ServiceInfo and
 * Causali types, separate from the GetFE types with the same names, so the two operations can be
 * deserialized and changed independently. All values are kept as strings.
 */
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Clients.RawObjects.FEPA.UploadFEOperation
{
    public class UploadFEResult
    {
        /// <summary>
        /// Each Causali element appears directly inside the result, without a wrapping element, and
        /// becomes one array entry.
        /// </summary>
        [XmlElement("Causali")]
        public Causali[] Causali { get; set; }
        public string CodiceDestinatario { get; set; }
        public string CodiceFiscaleCedentePrestatore { get; set; }
        public string CodiceFiscaleCessionarioCommittente { get; set; }
        public string CognomeCedentePrestatore { get; set; }
        public string CognomeCessionarioCommittente { get; set; }
        public string Data { get; set; }
        public string DataOraConsegnaSdI { get; set; }
        public string DataOraSpedizioneSdI { get; set; }
        public string DateChangeStatus { get; set; }
        public string DateCreation { get; set; }
        public string DenominazioneCedentePrestatore { get; set; }
        public string DenominazioneCessionarioCommittente { get; set; }
        public string Divisa { get; set; }
        public string FileName { get; set; }
        public string FlagManualEdit { get; set; }
        public string IdCodiceCedentePrestatore { get; set; }
        public string IdCodiceCessionarioCommittente { get; set; }
        public string IdCodiceEmittenteTrasmittente { get; set; }
        public string IdFattura { get; set; }
        public string IdPaeseCedentePrestatore { get; set; }
        public string IdPaeseCessionarioCommittente { get; set; }
        public string IdPaeseEmittenteTrasmittente { get; set; }
        public string IdStatus { get; set; }
        public string IdUtente { get; set; }
        public string IdentificativoSdI { get; set; }
        public string ImportoTotaleDocumento { get; set; }
        public string NomeCedentePrestatore { get; set; }
        public string NomeCessionarioCommittente { get; set; }
        public string Numero { get; set; }
        public string ProgressivoInvio { get; set; }
        public string SegnalazioniErrori { get; set; }
        /// <summary>
        /// Unlike in GetFEResult, service info sits inside the result record itself, as a child
        /// element named ServiceInfo.
        /// </summary>
        public ServiceInfo ServiceInfo { get; set; }
        public string StatusName { get; set; }
        public string TipoDocumento { get; set; }
        public string TitoloCedentePrestatore { get; set; }
        public string UserAnnotation { get; set; }
        public string UserFileName { get; set; }
    }

    public class ServiceInfo
    {
        public string Info { get; set; }
        public string ServiceVersion { get; set; }
    }

    public class Causali
    {
        /// <summary>
        /// Maps to a child element named string; the @ only lets the C# keyword serve as a property
        /// name.
        /// </summary>
        public string @string { get; set; }
    }
}
