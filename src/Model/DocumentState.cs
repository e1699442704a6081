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
	public partial class DocumentState
	{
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
	}
}
