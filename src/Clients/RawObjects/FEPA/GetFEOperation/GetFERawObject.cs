/*
 * Data shapes that XmlSerializer fills from a GetFE response: GetFEResponse wraps a GetFEResult,
 * which holds service info and one InfoFE record. InfoFE carries lists of causal strings, SdI
 * messages and attached file descriptors. Each message can carry its own file list, built from the
 * same FileInfoDC type. Every value, including dates, amounts and sizes, stays a string, so
 * callers do any parsing.
 */
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Clients.RawObjects.FEPA.GetFEOperation
{
    /// <summary>
    /// Describes one attached file. FileSize and FileMD5 are kept as the text received, not as a
    /// number or byte array.
    /// </summary>
    public class FileInfoDC
    {
        public string FileDescr { get; set; }
        public string FileMD5 { get; set; }
        public string FileName { get; set; }
        public string FileSize { get; set; }
        public string FileType { get; set; }
        public string IdDoc { get; set; }
        public string IdObject { get; set; }
    }

    public class GetFEResponse
    {
        /// <summary>
        /// XmlElement names the element explicitly here, so renaming the property does not change
        /// which element it reads.
        /// </summary>
        [XmlElement("GetFEResult")]
        public GetFEResult GetFEResult { get; set; }
    }

    public class GetFEResult
    {
        public ServiceInfo ServiceInfo { get; set; }
        public InfoFE InfoFE { get; set; }
    }

    public class ServiceInfo
    {
        public string Info { get; set; }
        public string ServiceVersion { get; set; }
    }

    public class InfoFE
    {
        public string Canale { get; set; }
        /// <summary>
        /// Because XmlElement is on an array, each Causali element appears directly inside InfoFE
        /// with no wrapping element, and each one becomes one array entry.
        /// </summary>
        [XmlElement("Causali")]
        public InfoFECausali[] Causali { get; set; }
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
        /// <summary>
        /// Uses the same unwrapped array mapping: repeated ElencoMessaggiSdI elements, each holding
        /// one MessaggioSdIDC.
        /// </summary>
        [XmlElement("ElencoMessaggiSdI")]
        public ElencoMessaggiSdI[] ElencoMessaggiSdI { get; set; }
        /// <summary>
        /// Without XmlElement, XmlSerializer expects a FileList wrapper element whose children are
        /// named FileInfoDC, after the item type.
        /// </summary>
        public FileInfoDC[] FileList { get; set; }
        public string FileName { get; set; }
        public string FlagManualEdit { get; set; }
        public string IdCodiceCedentePrestatore { get; set; }
        public string IdCodiceCessionarioCommittente { get; set; }
        public string IdCodiceEmittenteTrasmittente { get; set; }
        public string IdFattura { get; set; }
        public string IdFatturaCCT { get; set; }
        public string IdPaeseCedentePrestatore { get; set; }
        public string IdPaeseCessionarioCommittente { get; set; }
        public string IdPaeseEmittenteTrasmittente { get; set; }
        public string IdStatus { get; set; }
        public string IdUtente { get; set; }
        public string IdUtenteHUB { get; set; }
        public string IdentificativoSdI { get; set; }
        public string ImportoTotaleDocumento { get; set; }
        public string NomeCedentePrestatore { get; set; }
        public string NomeCessionarioCommittente { get; set; }
        public string Numero { get; set; }
        public string ProgressivoInvio { get; set; }
        public string SegnalazioniErrori { get; set; }
        public string StatusName { get; set; }
        public string TipoDocumento { get; set; }
        public string TitoloCedentePrestatore { get; set; }
        public string UserAnnotation { get; set; }
        public string UserFileName { get; set; }
    }

    public class InfoFECausali
    {
        public string @string { get; set; }
    }

    public class MessaggioSdIDC
    {
        public string DateCreation { get; set; }
        public string IdObject { get; set; }
        public string IdentificativoSdI { get; set; }
        public string MessageId { get; set; }
        public string NomeFile { get; set; }
        public string TipoMessaggioSdI { get; set; }
        /// <summary>
        /// Wrapped the same way as InfoFE.FileList: a FileList element containing FileInfoDC
        /// children.
        /// </summary>
        public FileInfoDC[] FileList { get; set; }
    }

    public class ElencoMessaggiSdI
    {
        /// <summary>
        /// Holds exactly one message per ElencoMessaggiSdI element; a list of messages comes from
        /// repeating the outer element.
        /// </summary>
        public MessaggioSdIDC MessaggioSdIDC { get; set; }
    }
}
