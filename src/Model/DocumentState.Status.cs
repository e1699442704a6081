using System;
using System.Collections.Generic;
using ZALVINIA.Hub;
using ZALVINIA.Hub.HubB2BReadApi;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Stato del documento transitato su Hub.
    /// Il metodo statico <see cref="ZALVINIA.Hub.API.GetDocumentState"/> crea oggetti di questo tipo.
    /// </summary>
    public partial class DocumentState
    {
        #region Constructors
        /// <summary>
        /// Costruttore della classe <see cref="DocumentState"/> da oggetto <see cref="HubB2BReadApi.Document"/>.
        /// </summary>
        /// <param name="document">Documento con cui inizializzare l'oggetto.</param>
        public DocumentState(HubB2BReadApi.Document document)
        {
            // Each constructor fills every part it can from its own source type; the read-API
            // constructor is the only one that needs both the current status and the latest HUB
            // status.
            Flow = new Flow(document.flowType);
            Transmitter = new Transmitter(document.transmitterId);
            Sender = new Sender(document.senderId);
            Recipient = new Recipient(document.recipientId);
            DocumentIdentity = new DocumentIdentity(document.identifier.hubId);
            DocumentMetadata = new DocumentMetadata(document.metadata);

            // The overall current status drives StatusType, StatusName, Description, Timestamp and
            // Active, while the labels below come from the HUB status; the two can differ.
            HubB2BReadApi.Status status = document.GetCurrentStatus();
            FileMetadata = new FileMetadata(document.metadata, status);
            // StatusType must be set before DisplayedStatusName, because the display mappings read
            // StatusType to split "SCARTATO", "INVIATO" and "IN_GESTIONE".
            StatusType = TranslateStatusName(status);
            StatusName = status.name;

            // per il calcolo dello stato nel caso PR o PA devono essere usate le informazioni dello stato HUB piu' recente
            HubB2BReadApi.Status hubStatus = document.GetHubCurrentStatus();
            HubStatusName = hubStatus.name;
            // PR and PA flows get a translated label; every other flow shows the raw HUB status
            // name unchanged.
            if (Flow.IsPR())
                DisplayedStatusName = GetB2bDisplayedStatusName(hubStatus);
            else if (Flow.IsPA())
                DisplayedStatusName = GetPaDisplayedStatusName(hubStatus);
            else
                DisplayedStatusName = HubStatusName;

            Description = status.description;
            Timestamp = status.timestamp;
            Active = status.IsActive();

            // ExternalState stays null unless the status carries an external id, so callers must
            // check for null.
            if (!string.IsNullOrEmpty(status.extId))
                ExternalState = new ExternalState(status);

            DeliveryDate = document.GetReceiptDate();
            // Errors always starts empty and is never null, whichever constructor runs.
            errors = new List<Error>();
        }

        private string GetB2bDisplayedStatusName(HubB2BReadApi.Status hubStatus)
        {
            return GetB2bDisplayedStatusName(hubStatus.name);
        }

        /// <summary>
        /// Maps a HUB status name to the label shown for a PR flow. Names not listed here,
        /// including null, pass through unchanged as the label.
        /// </summary>
        private string GetB2bDisplayedStatusName(string statusName)
        {
            string docStatusName = string.Empty;

            switch (statusName)
            {
                case "CARICATO":
                case "REGISTRATO":
                case "CONTROLLATO":
                case "VALIDATO":
                case "FIRMATO":
                    docStatusName = "IN ELABORAZIONE";
                    break;
                // "SCARTATO" on the HUB is labelled as an SdI rejection only when the overall
                // status was translated to RejectedBySdI; otherwise it reads as a rejection by the
                // platform.
                case "SCARTATO":
                    if (StatusType == DocumentFlowStatusType.RejectedBySdI)
                        docStatusName = "SCARTATA (DALLO SDI)";
                    else
                        docStatusName = "SCARTATA (DA TS DIGITAL)";
                    break;
                case "IN_GESTIONE":
                    docStatusName = "INVIATA";
                    break;
                // For a PR flow, "INVIATO" is split by delivery outcome; with no outcome yet the
                // label stays "INVIATO", with no final vowel change.
                case "INVIATO":
                    if (StatusType == DocumentFlowStatusType.Delivered)
                        docStatusName = "EMESSA (RECAPITATA AL DESTINATARIO)";
                    else if (StatusType == DocumentFlowStatusType.FailedDelivery)
                        docStatusName = "EMESSA (CASSETTO FISCALE)";
                    else
                        docStatusName = "INVIATO";

                    break;

                default:
                    docStatusName = statusName;
                    break;
            }

            return docStatusName;
        }

        private string GetPaDisplayedStatusName(HubB2BReadApi.Status hubStatus)
        {
            return GetPaDisplayedStatusName(hubStatus.name);
        }

        /// <summary>
        /// Maps a HUB status name to the label shown for a PA flow. Unlike the PR mapping,
        /// "IN_GESTIONE" carries the delivery outcome here, and the SdI answer states have their
        /// own labels.
        /// </summary>
        private string GetPaDisplayedStatusName(string statusName)
        {
            string docStatusName = string.Empty;

            switch (statusName)
            {
                case "CARICATO":
                case "REGISTRATO":
                case "CONTROLLATO":
                case "VALIDATO":
                case "FIRMATO":
                    docStatusName = "IN ELABORAZIONE";
                    break;
                case "SCARTATO":
                    if (StatusType == DocumentFlowStatusType.RejectedBySdI)
                        docStatusName = "SCARTATA (DALLO SDI)";
                    else
                        docStatusName = "SCARTATA (DA TS DIGITAL)";
                    break;
                case "IN_GESTIONE":
                    if (StatusType == DocumentFlowStatusType.FailedDelivery)
                        docStatusName = "INVIATA (MANCATA CONSEGNA)";
                    else if (StatusType == DocumentFlowStatusType.Delivered)
                        docStatusName = "CONSEGNATA";
                    else
                        docStatusName = "INVIATA";
                    break;
                case "NON_RECAPITATO":
                    docStatusName = "EMESSA (NON RECAPITATA AL DESTINATARIO)";
                    break;
                case "NESSUNA_RISPOSTA":
                    docStatusName = "ACCETTATA (PER DECORRENZA TERMINI)";
                    break;
                case "ACCETTATO":
                    docStatusName = "ACCETTATA";
                    break;
                case "RIFIUTATO":
                    docStatusName = "RIFIUTATA";
                    break;
                default:
                    docStatusName = statusName;
                    break;
            }

            return docStatusName;
        }

        /// <summary>
        /// Costruttore della classe <see cref="DocumentState"/> da oggetto <see cref="Hub.HubB2BWriteApi.Document"/>.
        /// </summary>
        /// <param name="document">Documento con cui inizializzare l'oggetto.</param>
        public DocumentState(Hub.HubB2BWriteApi.Document document)
        {

            // This constructor sets no HubStatusName, DisplayedStatusName or DeliveryDate, so
            // those stay null, and IsSentToSdI is always false for documents built here.
            Transmitter = new Transmitter(document.transmitterId);
            Sender = new Sender(document.senderId);
            Recipient = new Recipient(document.recipientId);
            DocumentIdentity = new DocumentIdentity(document.identifier.hubId);
            DocumentMetadata = new DocumentMetadata(document.metadata);

            FileMetadata = new FileMetadata(document.metadata);
            // Unlike the read-API constructor, this one reads the status from the document itself
            // rather than through GetCurrentStatus.
            StatusType = TranslateStatusName(document.status.name);
            StatusName = document.status.name;

            Description = document.status.description;
            Timestamp = document.status.timestamp;

            // Active stays null when the service did not mark the flag as specified, so null means
            // unknown, not false.
            if (document.status.activeSpecified)
                Active = document.status.active;

            Flow = new Flow(document.flow);

            if (document.status.extStatus != null)
                ExternalState = new ExternalState(document.status.extStatus);

            errors = new List<Error>();
        }



        #region New API
        /// <summary>
        /// Costruttore della classe <see cref="DocumentState"/> da oggetto <see cref="TsDigital.EInvoicing.Sending.UploadedInvoiceState"/>.
        /// </summary>
        /// <param name="uploadedInvoiceState">Uploaded invoice state con cui inizializzare l'oggetto.</param>
        public DocumentState(TsDigital.EInvoicing.Sending.UploadedInvoiceState uploadedInvoiceState)
        {
            Flow = new Flow(uploadedInvoiceState.FlowType);
            Transmitter = new Transmitter(uploadedInvoiceState.TransmitterId);
            Sender = new Sender(uploadedInvoiceState.SenderId);
            Recipient = new Recipient(uploadedInvoiceState.RecipientId);
            DocumentIdentity = new DocumentIdentity(uploadedInvoiceState.HubId);
            DocumentMetadata = new DocumentMetadata(uploadedInvoiceState);
            FileMetadata = new FileMetadata(uploadedInvoiceState);

            TsDigital.EInvoicing.Sending.Status status = uploadedInvoiceState.GetCurrentStatus();
            // With no current status, StatusType stays at the enum default, and every status name,
            // Description and Timestamp keep their defaults.
            if (status != null)
            {
                StatusType = TranslateStatusName(status.Name);
                StatusName = status.Name;

                // per il calcolo dello stato nel caso PR o PA devono essere usate le informazioni dello stato HUB piu' recente
                TsDigital.EInvoicing.Sending.Status hubStatus = uploadedInvoiceState.GetCurrentStatusBySourceType("HUB");
                HubStatusName = hubStatus.Name;

                if (Flow.IsPR())
                    DisplayedStatusName = GetB2bDisplayedStatusName(hubStatus.Name);
                else if (Flow.IsPA())
                    DisplayedStatusName = GetPaDisplayedStatusName(hubStatus.Name);
                else
                    DisplayedStatusName = HubStatusName;

                Description = status.Description;
                Timestamp = status.Timestamp;
            }

            Active = uploadedInvoiceState.Active;
            DeliveryDate = uploadedInvoiceState.ReceiptDate;
            SdiReceiptDate = uploadedInvoiceState.SdiReceiptDate;
            // Only this constructor sets HasSdIResults; every other one leaves it false.
            HasSdIResults = uploadedInvoiceState.HasSdiMessages();

            errors = new List<Error>();
        }

        /// <summary>
        /// Costruttore della classe <see cref="DocumentState"/> da oggetto <see cref="TsDigital.EInvoicing.Receiving.ReceivedInvoice"/>.
        /// </summary>
        /// <param name="receivedInvoice">Received invoice con cui inizializzare l'oggetto.</param>
        public DocumentState(TsDigital.EInvoicing.Receiving.ReceivedInvoice receivedInvoice)
        {
            Flow = new Flow(receivedInvoice.FlowType);
            Transmitter = new Transmitter(receivedInvoice.TransmitterId);
            Sender = new Sender(receivedInvoice.SenderId);
            Recipient = new Recipient(receivedInvoice.RecipientId);
            DocumentIdentity = new DocumentIdentity(receivedInvoice.HubId);
            DocumentMetadata = new DocumentMetadata(receivedInvoice.IssueDate, receivedInvoice.DocumentNumber);
            FileMetadata = new FileMetadata(receivedInvoice);

            StatusType = TranslateStatusName(receivedInvoice.StatusName);
            StatusName = receivedInvoice.StatusName;

            // per il calcolo dello stato nel caso PR o PA devono essere usate le informazioni dello stato HUB (il più recente)
            HubStatusName = StatusName;
            DisplayedStatusName = StatusName;

            // The incoming date is turned into Unix time so that Timestamp and StatusChangeDate
            // behave as in the other constructors.
            Timestamp = receivedInvoice.LastTimestamp.ToUnixTime();
            DeliveryDate = receivedInvoice.ReceivedOn;
            // Received invoices are always reported as not updatable.
            Active = false;
            HasAttachments = receivedInvoice.HasAttachments;

            errors = new List<Error>();
        }

        #endregion
        #endregion


        // Proprietà

        #region Proprietà comuni ai documenti B2B, SDI e PA

        /// <summary>
        /// Id e descrizione del trasmittente.
        /// </summary>
        public Transmitter Transmitter
        {
            get;
            private set;
        }

        /// <summary>
        /// Id e descrizione del mittente.
        /// </summary>
        public Sender Sender
        {
            get;
            private set;
        }

        /// <summary>
        /// Id e descrizione del destinatario.
        /// </summary>
        public Recipient Recipient
        {
            get;
            private set;
        }

        /// <summary>
        /// Id. e data di ricezione su Hub del documento.
        /// </summary>
        public DocumentIdentity DocumentIdentity
        {
            get;
            private set;
        }

        /// <summary>
        /// Dati del documento.
        /// </summary>
        public DocumentMetadata DocumentMetadata
        {
            get;
            private set;
        }

        /// <summary>
        /// Informazioni sul file.
        /// </summary>
        public FileMetadata FileMetadata
        {
            get;
            private set;
        }

        /// <summary>
        /// Tipo dello stato del documento.
        /// L'elenco dei tipi possibili è in <see cref="DocumentFlowStatusType"/>.
        /// </summary>
        public DocumentFlowStatusType StatusType
        {
            get;
            private set;
        }

        /// <summary>
        /// Nome dello stato.
        /// In generale coincide con <see cref="StatusType"/>.
        /// Fa eccezione il caso in cui sia valorizzato <see cref="StatusType"/> a <see cref="DocumentFlowStatusType.Stored"/>, <see cref="DocumentFlowStatusType.Downloaded"/> o <see cref="DocumentFlowStatusType.Error"/>.
        /// </summary>
        public string StatusName
        {
            get;
            private set;
        }

        /// <summary>
        /// Nome dello stato sull'Hub.
        /// </summary>
        public string HubStatusName
        {
            get;
            private set;
        }

        /// <summary>
        /// Nome dello stato mostrato.
        /// </summary>
        public string DisplayedStatusName
        {
            get;
            private set;
        }

        /// <summary>
        /// Descrizione dettagliata dello stato.
        /// Contiene anche le descrizioni aggiuntive impostate con <see cref="AddDescription"/>.
        /// </summary>
        public string Description
        {
            get;
            private set;
        }

        /// <summary>
        /// Timestamp di aggiornamento dello stato.
        /// </summary>
        public long Timestamp
        {
            get;
            private set;
        }

        /// <summary>
        /// Struttura utile al mantenimento su Hub dello stato interno.
        /// Contiene anche Id, descrizione e timestamp dello stato impostati dal cliente.
        /// </summary>
        public Flow Flow
        {
            get;
            private set;
        }

        /// <summary>
        /// Stato interno.
        /// Contiene anche Id, descrizione e timestamp dello stato.
        /// </summary>
        public ExternalState ExternalState
        {
            get;
            private set;
        }

        /// <summary>
        /// Struttura utile al mantenimento su Hub dello stato interno e dello stato dell'AgidCert.
        /// Contiene anche Id, descrizione e timestamp dello stato impostati dal cliente.
        /// </summary>
        [Obsolete("FEPAState is deprecated, l'Hub non gestisce più il flusso di tipo FEPA.")]
        public FEPAState FEPAState
        {
            get;
            internal set;
        }

        /// <summary>
        /// Flag che indica se il documento può essere aggiornato.
        /// </summary>
        public bool? Active
        {
            get;
            private set;
        }

        #endregion

        #region Proprietà specifiche dei documenti SDI

        /// <summary>
        /// Indica la data di consegna del documento.
        /// Valorizzata solo in caso di documento SDI per versione Hub 2.0.1 o superiori
        /// </summary>
        public DateTime? DeliveryDate { get; private set; }

        /// <summary>
        /// Indica la data dello stato attuale nell'SDI relativo all'ultimo mgs di notifica, 
        /// Valorizzata solo in caso di documento SDI per versione Hub 2.0.1 o superiori
        /// </summary>
        public DateTime? SdiReceiptDate { get; private set; }

        /// <summary>
        /// Indica se il documento ha degli allegati.
        /// Valorizzato solo per documenti ricevuti.
        /// </summary>
        public bool HasAttachments { get; private set; } 

        #endregion


        /// <summary>
        /// Indica se il documento è stato firmato.
        /// Se <c>true</c> lo stato del documento deve contenere <see cref="DocumentFlowStatusType.Signed"/> o uno stato successivo.
        /// </summary>
        /// <returns><c>true</c>se lo stato del documento è uno dei seguenti: <see cref="DocumentFlowStatusType.Signed"/>, <see cref="DocumentFlowStatusType.Sent"/>, <see cref="DocumentFlowStatusType.AvailableOnHub"/> o <see cref="DocumentFlowStatusType.ReceivedByRecipient"/>; <c>false</c> altrimenti.</returns> 
        public bool IsSigned()
        {
            bool isSigned = false;

            // The accepted states depend on the flow. A B2B document counts from Signed onward; an
            // SDI document counts only from AvailableOnHub and the SdI outcome states. Any other
            // flow always returns false.
            if (Flow.IsB2B())
                isSigned = StatusType == DocumentFlowStatusType.Signed || StatusType == DocumentFlowStatusType.Sent || StatusType == DocumentFlowStatusType.AvailableOnHub || StatusType == DocumentFlowStatusType.ReceivedByRecipient;
            else if (Flow.IsSDI())
                isSigned = StatusType == DocumentFlowStatusType.AvailableOnHub || StatusType == DocumentFlowStatusType.Accepted ||
                    StatusType == DocumentFlowStatusType.Refuse || StatusType == DocumentFlowStatusType.RejectedBySdI || StatusType == DocumentFlowStatusType.Undeliverable || 
                    StatusType == DocumentFlowStatusType.Delivered || StatusType == DocumentFlowStatusType.FailedDelivery || StatusType == DocumentFlowStatusType.NoAnswer;

            return isSigned;
        }


        /// <summary>
        /// Indica se il documento è stato inviato a SDI.
        /// Se <c>true</c> lo stato del documento deve contenere "ACCETTATO", "RIFIUTATO", "SCARTATO", "NON_RECAPITATO", "INVIATO", "IN_GESTIONE" o "NESSUNA_RISPOSTA".
        /// </summary>
        /// <returns>
        /// <c>true</c> se lo stato è uno dei seguenti: "ACCETTATO", "RIFIUTATO", "SCARTATO", "NON_RECAPITATO", "INVIATO" o "IN_GESTIONE" o "NESSUNA_RISPOSTA"; <c>false</c> altrimenti.
        /// </returns>
        public bool IsSentToSdI()
        {
            bool isSentToSdI = false;

            // "SCARTATO" counts as sent only if the rejection came from SdI; a rejection on the
            // HUB before sending does not. Checked against the HUB name, so it is always false
            // when HubStatusName is null.
            if (Flow.IsSDI())
                isSentToSdI = HubStatusName == "ACCETTATO" || HubStatusName == "RIFIUTATO" || (HubStatusName == "SCARTATO" && StatusType == DocumentFlowStatusType.RejectedBySdI) ||
                              HubStatusName == "NON_RECAPITATO" || HubStatusName == "INVIATO" || HubStatusName == "IN_GESTIONE" || HubStatusName == "NESSUNA_RISPOSTA";

            return isSentToSdI;
        }

        /// <summary>
        /// Indica se il documento è stato scartato da SDI.
        /// Se <c>true</c> lo stato del documento deve contenere <c>DocumentFlowStatusType.RejectedBySdI</c> oppure si deve fare un recupero dell'evento SDI con logica applicativa (esempio ricevendo una mail di scarto). 
        /// </summary>
        /// <returns><c>true</c> se lo stato è <c>RejectedBySdI</c>; <c>false</c> altrimenti.</returns>
        public bool IsRejectedBySdI()
        {
            if (StatusType == DocumentFlowStatusType.RejectedBySdI)
                return true;
            return false;
        }

        /// <summary>
        /// Indica se il documento è stato consegnato da SDI al ricevente.
        /// Se <c>true</c> lo stato del documento deve contenere <c>DocumentFlowStatusType.Delivered</c>.
        /// </summary>
        /// <returns><c>true</c> se lo stato è <c>Delivered</c>; <c>false</c> altrimenti.</returns>
        public bool IsDeliveredBySdI()
        {
            if (StatusType == DocumentFlowStatusType.Delivered)
                return true;
            return false;
        }


        /// <summary>
        /// Indica se il documento non è stato consegnato da SDI al ricevente.
        /// Se <c>true</c> lo stato del documento deve contenere <c>DocumentFlowStatusType.FailedDelivery</c>.
        /// </summary>
        /// <returns><c>true</c> se lo stato è <c>FailedDelivery</c>; <c>false</c> altrimenti.</returns>
        public bool IsFailedDeliveryBySdI()
        {
            if (StatusType == DocumentFlowStatusType.FailedDelivery)
                return true;
            return false;
        }

        /// <summary>
        /// Instance overload only so a read-API Status can be passed directly; the static string
        /// version does the work.
        /// </summary>
        internal DocumentFlowStatusType TranslateStatusName(HubB2BReadApi.Status status)
        {
            return TranslateStatusName(status.name);
        }

        /// <summary>
        /// Matching ignores case via ToUpper, which uses the current culture. Unknown names map to
        /// Undefined, and a null name throws. Both "SCARTATO" and "SCARTATA" exist: the first means
        /// RejectedByAgyo, the second RejectedBySdI.
        /// </summary>
        internal static DocumentFlowStatusType TranslateStatusName(string statusName)
        {
            DocumentFlowStatusType statusType = DocumentFlowStatusType.Undefined;

            switch (statusName.ToUpper())
            {
                case "CARICATO":
                    statusType = DocumentFlowStatusType.Loaded;
                    break;
                case "REGISTRATO":
                    statusType = DocumentFlowStatusType.Registered;
                    break;
                case "CONTROLLATO":
                    statusType = DocumentFlowStatusType.Verified;
                    break;
                case "SCARTATO":
                    statusType = DocumentFlowStatusType.RejectedByAgyo;
                    break;
                case "VALIDATO":
                    statusType = DocumentFlowStatusType.Validated;
                    break;
                case "FIRMATO":
                    statusType = DocumentFlowStatusType.Signed;
                    break;
                case "INVIATO":
                    statusType = DocumentFlowStatusType.Sent;
                    break;
                case "A_DISPOSIZIONE":
                    statusType = DocumentFlowStatusType.AvailableOnHub;
                    break;
                case "RICEVUTO":
                    statusType = DocumentFlowStatusType.ReceivedByRecipient;
                    break;
                case "IN_GESTIONE":
                    statusType = DocumentFlowStatusType.TakenOver;
                    break;
                case "ERRORE":
                    statusType = DocumentFlowStatusType.Error;
                    break;
                case "ACCETTATO":
                    statusType = DocumentFlowStatusType.Accepted;
                    break;
                case "RIFIUTATO":
                    statusType = DocumentFlowStatusType.Refuse;
                    break;
                case "NESSUNA_RISPOSTA":
                    statusType = DocumentFlowStatusType.NoAnswer;
                    break;
                case "NON_RECAPITATO":
                    statusType = DocumentFlowStatusType.Undeliverable;
                    break;
                // This name contains a space rather than an underscore; it must match the string
                // in TranslateStatusType for round trips to work.
                case "MANCATA CONSEGNA":
                    statusType = DocumentFlowStatusType.FailedDelivery;
                    break;
                case "CONSEGNATA":
                    statusType = DocumentFlowStatusType.Delivered;
                    break;
                case "SCARTATA":
                    statusType = DocumentFlowStatusType.RejectedBySdI;
                    break;
                case "DEPOSITATO":
                    statusType = DocumentFlowStatusType.Stored;
                    break;
                case "SCARICATO":
                    statusType = DocumentFlowStatusType.Downloaded;
                    break;

            }

            return statusType;
        }

        /// <summary>
        /// Kept private and exposed only as IEnumerable so callers cannot change the list.
        /// </summary>
        private List<Error> errors;

        /// <summary>
        /// Elenco degli errori restituiti durante l'invocazione del metodo <see cref="ZALVINIA.Hub.API.GetDocumentState"/>.
        /// Elemento di tipo <see cref="Error"/>.
        /// </summary>
        public IEnumerable<Error> Errors
        {
            get { return errors; }
        }

        /// <summary>
        /// Aggiunge una descrizione aggiuntiva a quella corrente dello stato.
        /// </summary>
        /// <param name="description">Descrizione aggiuntiva.</param>
        /// <remarks>
        /// Modificare la descrizione presente all'interno della classe
        /// non comporta nessuna modifica sul datawarehouse.
        /// </remarks>
        internal void AddDescription(string description)
        {
            // Joins the parts with " - ", and only when some text is already there. For example,
            // "A" plus "B" gives "A - B", while an empty Description plus "B" gives just "B".
            if (!String.IsNullOrEmpty(Description))
                Description += " - ";

            Description += description;
        }

        /// <summary>
        /// The inverse of TranslateStatusName. Undefined, or any value not listed, returns null, so
        /// callers must handle null.
        /// </summary>
        internal static string TranslateStatusType(DocumentFlowStatusType statusType)
        {
            string statusName = null;

            switch (statusType)
            {
                case DocumentFlowStatusType.Loaded:
                    statusName = "CARICATO";
                    break;
                case DocumentFlowStatusType.Registered:
                    statusName = "REGISTRATO";
                    break;
                case DocumentFlowStatusType.Verified:
                    statusName = "CONTROLLATO";
                    break;
                case DocumentFlowStatusType.RejectedByAgyo:
                    statusName = "SCARTATO";
                    break;
                case DocumentFlowStatusType.Validated:
                    statusName = "VALIDATO";
                    break;
                case DocumentFlowStatusType.Signed:
                    statusName = "FIRMATO";
                    break;
                case DocumentFlowStatusType.AvailableOnHub:
                    statusName = "A_DISPOSIZIONE";
                    break;
                case DocumentFlowStatusType.ReceivedByRecipient:
                    statusName = "RICEVUTO";
                    break;
                case DocumentFlowStatusType.Sent:
                    statusName = "INVIATO";
                    break;
                case DocumentFlowStatusType.TakenOver:
                    statusName = "IN_GESTIONE";
                    break;
                case DocumentFlowStatusType.Error:
                    statusName = "ERRORE";
                    break;
                case DocumentFlowStatusType.Accepted:
                    statusName = "ACCETTATO";
                    break;
                case DocumentFlowStatusType.Refuse:
                    statusName = "RIFIUTATO";
                    break;
                case DocumentFlowStatusType.NoAnswer:
                    statusName = "NESSUNA_RISPOSTA";
                    break;
                case DocumentFlowStatusType.Undeliverable:
                    statusName = "NON_RECAPITATO";
                    break;
                case DocumentFlowStatusType.FailedDelivery:
                    statusName = "MANCATA CONSEGNA";
                    break;
                case DocumentFlowStatusType.Delivered:
                    statusName = "CONSEGNATA";
                    break;
                case DocumentFlowStatusType.RejectedBySdI:
                    statusName = "SCARTATA";
                    break;
                case DocumentFlowStatusType.Stored:
                    statusName = "DEPOSITATO";
                    break;
                case DocumentFlowStatusType.Downloaded:
                    statusName = "SCARICATO";
                    break;
            }

            return statusName;
        }
    }
}
