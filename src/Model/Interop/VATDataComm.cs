using System.Text;

namespace ZALVINIA.Hub.Model.Interop
{
    /// <summary>
    /// Classe che rappresenta la comunicazione delle liquidazioni periodiche IVA.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IVATDataComm))]
    [System.Runtime.InteropServices.ProgId("ZALVINIA.Hub.Model.Interop.VATDataComm")]
    [System.Runtime.InteropServices.GuidAttribute("663EA9C5-127F-4F49-8234-823C8197722A")]
    public class VATDataComm : IVATDataComm
    {
        /// <summary>
        /// Codice fiscale del soggetto comunicante
        /// </summary>
        public string CompanyFiscalCode { get; set; }

        /// <summary>
        /// Indica se il file fpr è firmato.<br/>true = firmato.<br/>false = non firmato.
        /// </summary>
        public bool Signed { get; set; }

        /// <summary>
        /// Codice fiscale del soggetto incaricato di presentare la Comunicazione. <br/>
        /// Parametro da passare solo in caso la Comunicazione sia firmata.
        /// </summary>
        public string SignatoryFiscalCode { get; set; }

        /// <summary>
        /// PIN rilasciato a soggetto incaricato, per accedere ai servizi online dell'AdE, in caso di funzionalità di firma remota
        /// </summary>
        public string SignatoryPin { get; set; }

        /// <summary>
        /// Nome del file da trasmettere.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Contenuto del file da trasmettere nel formato codificato in base64.
        /// </summary>
        public string FileContent { get; set; }

        /// <summary>
        /// Anno di riferimento della comunicazione LIQ.
        /// </summary>
        public int ReferenceYear { get; set; }

        /// <summary>
        /// Trimestre di riferimento della comunicazione LIQ.
        /// </summary>
        public int ReferenceQuarter { get; set; }

        /// <summary>
        /// Builds the nested File, FileMetadata and ReferencePeriod objects before filling them, so
        /// the target needs no prior setup. Each call replaces whatever those members held.
        /// </summary>
        internal void CopyTo(ZALVINIA.Hub.Model.VATDataComm vatDataComm)
        {
            vatDataComm.CompanyFiscalCode = CompanyFiscalCode;
            vatDataComm.Signed = Signed;
            vatDataComm.SignatoryFiscalCode = SignatoryFiscalCode;
            vatDataComm.SignatoryPin = SignatoryPin;
            vatDataComm.File = new File();
            vatDataComm.File.Metadata = new FileMetadata();
            vatDataComm.ReferencePeriod = new ReferencePeriod();
            vatDataComm.File.Metadata.Name = FileName;
            // FileContent is base64 text, decoded into the file's bytes. A null FileContent throws
            // here.
            vatDataComm.File.Content = System.Convert.FromBase64String(FileContent);
            vatDataComm.ReferencePeriod.ReferenceQuarter = ReferenceQuarter;
            vatDataComm.ReferencePeriod.ReferenceYear = ReferenceYear;
        }
    }
}
