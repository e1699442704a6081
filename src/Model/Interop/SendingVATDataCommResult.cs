namespace ZALVINIA.Hub.Model.Interop
{
    /// <summary>
    /// Classe che rappresenta il risultato dell'invio del file dichiarativo alla procedura di predisposizione delle Comunicazioni delle liquidazioni periodiche IVA.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(ISendingVATDataCommResult))]
    [System.Runtime.InteropServices.ProgId("ZALVINIA.Hub.Model.Interop.SendingVATDataCommResult")]
    [System.Runtime.InteropServices.GuidAttribute("19FF3FCF-E3FB-40C8-A709-6DF2106DC351")]
    public class SendingVATDataCommResult : ISendingVATDataCommResult
    {
        /// <summary>
        /// Every string property starts empty rather than null, so a COM caller can read any field
        /// of a fresh result before CopyFrom runs.
        /// </summary>
        public SendingVATDataCommResult()
        {
            IdFile = string.Empty;
            HubId = string.Empty;
            Url = string.Empty;
            ErrorCode = string.Empty;
            ErrorDescription = string.Empty;
        }

        /// <summary>
        /// Identificativo del file (censito su HUB) della Comunicazione Liquidazioni IVA
        /// </summary>
        public string IdFile { get; internal set; }
        /// <summary>
        /// Identificativo della Comunicazione (censito su E_INVOICING_SUBSCRIBER_PORTAL)
        /// </summary>
        public string HubId { get; internal set; }
        /// <summary>
        /// URL di accesso per il download della ricevuta di trasmissione della Comunicazione liquidazioni IVA
        /// </summary>
        public string Url { get; internal set; }

        public bool IsOK { get; internal set; }

        public string ErrorCode { get; internal set; }

        public string ErrorDescription { get; internal set; }

        /// <summary>
        /// Maps a core sending result onto this COM-visible shape. The core result carries no error
        /// code, so ErrorCode is always reset to empty, and its Message lands in ErrorDescription
        /// whether or not IsOK is true.
        /// </summary>
        internal void CopyFrom(ZALVINIA.Hub.Model.SendingVATDataCommResult sendingResult)
        {
            IsOK = sendingResult.IsOK;
            IdFile = sendingResult.IdFile;
            HubId = sendingResult.HubId;
            Url = sendingResult.Url;
            ErrorCode = string.Empty;
            ErrorDescription = sendingResult.Message;
        }
    }
}
