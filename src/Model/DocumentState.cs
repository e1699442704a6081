/*
 * Builds a read-only snapshot of a document from a hub document: its parties, identifiers,
 * metadata, status, flow and optional external status. The hub's status name is kept as given and
 * also translated into DocumentFlowStatusType; the reverse translation serves DocumentFilter.
 * IsSigned and IsSentToSdI answer from three inputs: the kind of flow, the translated status and
 * the external status. The three SdI checks match exact source and name strings on that external
 * status.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.HubService;

namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Represent the state of document in the hub flow. 
	/// </summary>
	public class DocumentState
	{
		List<Error> errors;
		public DocumentState(HubService.Document document)
		{
			Transmitter = new Transmitter(document.transmitterId);
			Sender = new Sender(document.senderId);
			Recipient = new Recipient(document.recipientId);
			DocumentIdentity = new DocumentIdentity(document.identifier);
			DocumentMetadata = new DocumentMetadata(document.metadata);
			// The same hub metadata record feeds both DocumentMetadata and FileMetadata, so the
			// document number and the file name come from one source.
			FileMetadata = new FileMetadata(document.metadata);
			// TranslateStatusName upper-cases before matching, so "caricato" and "CARICATO" both
			// give Loaded. A name outside its table gives Undefined, while StatusName still keeps
			// the original text.
			StatusType = TranslateStatusName(document.status.name);
			StatusName = document.status.name;
			this.Description = document.status.description;
			Timestamp = document.status.timestamp;
			// Active stays null unless the hub marks it as specified, which keeps "not sent" apart
			// from false.
			if (document.status.activeSpecified)
                this.Active = document.status.active;
			Flow = new Flow(document.flow);
            // With no external status, ExternalState stays null and IsRejectedBySdI,
            // IsDeliveredBySdI and IsFailedDeliveryBySdI all return false.
            if (document.status.extStatus != null)
                ExternalState = new ExternalState(document.status.extStatus);
			errors = new List<Error>();
		}

        /// <summary>
        /// Fiscal code of the transmitter.
        /// </summary>
        public Transmitter Transmitter
		{
			get; private set;
		}

        /// <summary>
        /// Fiscal code of the sender of document, the issuer.
        /// </summary>
        public Sender Sender
		{
			get; private set;
		}

        /// <summary>
        /// Fiscal code of the recipient of document.
        /// </summary>
        public Recipient Recipient
		{
			get; private set;
		}

		/// <summary>
		/// Document identification.
		/// </summary>
		public DocumentIdentity DocumentIdentity
		{
			get; private set;
		}

		/// <summary>
		/// Document metadata.
		/// </summary>
		public DocumentMetadata DocumentMetadata
		{
			get; private set;
		}

        /// <summary>
        /// File metadata.
        /// </summary>
        public FileMetadata FileMetadata
        {
            get;
            private set;
        }

        /// <summary>
        /// The current state of document flow.
        /// </summary>
        public DocumentFlowStatusType StatusType
		{
			get; private set;
		}

        /// <summary>
        /// Name of status.
        /// </summary>
        public string StatusName
        {
            get; private set;
        }

		public string Description
		{
			get; private set;
		}

		public long Timestamp
		{
			get; private set;
		}

		public Flow Flow
		{
			get; private set;
		}

        /// <summary>
        /// External Status. Contains the result of Service Related to documents.
        /// </summary>
		public ExternalState ExternalState
		{
			get; private set;
		}

        /// <summary>
        /// FEPA State. Deprecated
        /// </summary>
        [Obsolete("FEPAState is deprecated, l'Hub non gestisce più il flusso di tipo FEPA.")]
        public FEPAState FEPAState
		{
			get; internal set;
		}

		/// <summary>
		/// Computed from Timestamp through ToDateTime on every read, so it always follows
		/// Timestamp.
		/// </summary>
		public DateTime StatusChangeDate
		{
			get
			{
				return Timestamp.ToDateTime();
			}
		}

		public bool? Active
		{
			get; private set;
		}

        /// <summary>
        /// Used for FEPA connector. Deprecated.
        /// </summary>
        public bool HasSdIResults
		{
			get; internal set;
		}

		/// <summary>
		/// Unlike the other state properties, this one can be set publicly, and the constructor
		/// leaves it false.
		/// </summary>
		public bool NoticeRejected
		{
			get; set;
		}

        /// <summary>
        /// Is signed.
        /// </summary>
        /// <returns></returns>
		public bool IsSigned()
		{
			// For a B2B flow the result is true at Signed, Sent, AvailableOnHub or
			// ReceivedByRecipient. For an SDI flow it is true at AvailableOnHub, at any SdI
			// outcome status, or when the external status reports a rejection, delivery or failed
			// delivery. Any other flow gives false. Example: status Accepted gives true on an SDI
			// flow but false on a B2B flow, since Accepted is not in the B2B list.
			bool result = false;
			if (Flow.IsB2B())
			{
				result = StatusType == DocumentFlowStatusType.Signed ||
					StatusType == DocumentFlowStatusType.Sent ||
					StatusType == DocumentFlowStatusType.AvailableOnHub ||
					StatusType == DocumentFlowStatusType.ReceivedByRecipient;
			}
			else if (Flow.IsSDI())
			{
				result = StatusType == DocumentFlowStatusType.AvailableOnHub ||
					StatusType == DocumentFlowStatusType.Accepted ||
					StatusType == DocumentFlowStatusType.Refuse ||
					IsRejectedBySdI() ||
					StatusType == DocumentFlowStatusType.Undeliverable ||
					IsDeliveredBySdI() ||
					IsFailedDeliveryBySdI() ||
					StatusType == DocumentFlowStatusType.NoAnswer;
			}
			return result;
		}

        /// <summary>
        /// Sent to SdI.
        /// </summary>
        /// <returns></returns>
		public bool IsSentToSdI()
		{
			// Uses the same list as the SDI branch of IsSigned except AvailableOnHub. A document
			// only made available on the hub therefore counts as signed but not as sent to SdI.
			// Non-SDI flows always give false.
			bool result = false;
			if (Flow.IsSDI())
			{
				result = StatusType == DocumentFlowStatusType.Accepted ||
					StatusType == DocumentFlowStatusType.Refuse ||
					IsRejectedBySdI() ||
					StatusType == DocumentFlowStatusType.Undeliverable ||
					IsDeliveredBySdI() ||
					IsFailedDeliveryBySdI() ||
					StatusType == DocumentFlowStatusType.NoAnswer;
			}
			return result;
		}

        /// <summary>
        /// Is Rejected by SdI.
        /// </summary>
        /// <returns></returns>
        public bool IsRejectedBySdI()
		{
            // Both Source and Name are compared exactly and case-sensitively, unlike status names,
            // which are upper-cased before translation.
            if (ExternalState != null && ExternalState.Source == "SDI" && ExternalState.Name == "Scartata")
                return true;
			return false;
		}

        /// <summary>
        /// Is Delivered by SdI.
        /// </summary>
        /// <returns></returns>
        public bool IsDeliveredBySdI()
		{
            if (ExternalState != null && ExternalState.Source == "SDI" && ExternalState.Name == "Consegnata")
                return true;
			return false;
		}

        /// <summary>
        /// Is Failed Delivery By SdI.
        /// </summary>
        /// <returns></returns>
		public bool IsFailedDeliveryBySdI()
		{
            if (ExternalState != null && ExternalState.Source == "SDI" && ExternalState.Name == "Mancata consegna")
                return true;
			return false;
		}

		internal static DocumentFlowStatusType TranslateStatusName(string statusName)
		{
			DocumentFlowStatusType state = DocumentFlowStatusType.Undefined;
			// ToUpper follows the current culture. Each listed name maps to one enum value, and
			// TranslateStatusType holds the inverse table, so every listed name survives a round
			// trip.
			switch (statusName.ToUpper())
			{
				case "CARICATO":
					state = DocumentFlowStatusType.Loaded;
					break;
				case "REGISTRATO":
					state = DocumentFlowStatusType.Registered;
					break;
				case "CONTROLLATO":
					state = DocumentFlowStatusType.Verified;
					break;
				case "SCARTATO":
					state = DocumentFlowStatusType.Rejected;
					break;
				case "FIRMATO":
					state = DocumentFlowStatusType.Signed;
					break;
				case "INVIATO":
					state = DocumentFlowStatusType.Sent;
					break;
				case "A_DISPOSIZIONE":
					state = DocumentFlowStatusType.AvailableOnHub;
					break;
				case "RICEVUTO":
					state = DocumentFlowStatusType.ReceivedByRecipient;
					break;
				case "IN_GESTIONE":
					state = DocumentFlowStatusType.TakenOver;
					break;
				case "ERRORE":
					state = DocumentFlowStatusType.Error;
					break;
				case "ACCETTATO":
					state = DocumentFlowStatusType.Accepted;
					break;
				case "RIFIUTATO":
					state = DocumentFlowStatusType.Refuse;
					break;
				case "NESSUNA_RISPOSTA":
					state = DocumentFlowStatusType.NoAnswer;
					break;
				case "NON_RECAPITATO":
					state = DocumentFlowStatusType.Undeliverable;
					break;
			}
			return state;
		}

		internal static string TranslateStatusType(DocumentFlowStatusType statusType)
		{
			// Undefined, and any value without a case, gives null, which DocumentFilter passes on
			// as no status restriction.
			string name = null;
			switch (statusType)
			{
				case DocumentFlowStatusType.Loaded:
					name = "CARICATO";
					break;
				case DocumentFlowStatusType.Registered:
					name = "REGISTRATO";
					break;
				case DocumentFlowStatusType.Verified:
					name = "CONTROLLATO";
					break;
				case DocumentFlowStatusType.Rejected:
					name = "SCARTATO";
					break;
				case DocumentFlowStatusType.Signed:
					name = "FIRMATO";
					break;
				case DocumentFlowStatusType.AvailableOnHub:
					name = "A_DISPOSIZIONE";
					break;
				case DocumentFlowStatusType.ReceivedByRecipient:
					name = "RICEVUTO";
					break;
				case DocumentFlowStatusType.Sent:
					name = "INVIATO";
					break;
				case DocumentFlowStatusType.TakenOver:
					name = "IN_GESTIONE";
					break;
				case DocumentFlowStatusType.Error:
					name = "ERRORE";
					break;
				case DocumentFlowStatusType.Accepted:
					name = "ACCETTATO";
					break;
				case DocumentFlowStatusType.Refuse:
					name = "RIFIUTATO";
					break;
				case DocumentFlowStatusType.NoAnswer:
					name = "NESSUNA_RISPOSTA";
					break;
				case DocumentFlowStatusType.Undeliverable:
					name = "NON_RECAPITATO";
					break;
			}
			return name;
		}

		public IEnumerable<Error> Errors
		{
			get
			{
				return errors;
			}
		}
	}
}
