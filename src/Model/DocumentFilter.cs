/*
 * A search filter that CopyTo writes onto the hub service's filter. Status and document type are
 * turned into the hub's string codes along the way, while the three party ids are copied as they
 * are.
 */
namespace ZALVINIA.Hub.Model
{
	public partial class DocumentFilter
	{
		public DocumentFilter()
		{
			// Undefined translates to a null status name, and a null status name is how the filter
			// leaves status unrestricted.
			StatusType = DocumentFlowStatusType.Undefined;
		}

		/// <summary>
		/// Fiscal Code of Transmitter.
		/// </summary>
		public string TransmitterId
		{
			get; set;
		}

		/// <summary>
		/// Fiscal Code of Sender.
		/// </summary>
		public string SenderId
		{
			get; set;
		}

		/// <summary>
		/// Fiscal Code of Recipient.
		/// </summary>
		public string RecipientId
		{
			get; set;
		}

		/// <summary>
		/// Filter the searching by status of document flow, no filter if is Undefined.
		/// </summary>
		public DocumentFlowStatusType StatusType
		{
			get; set;
		}

		/// <summary>
		/// Filter the searching by document type.
		/// </summary>
		public DocumentType DocumentType
		{
			get; set;
		}

		/// <summary>
		/// Filter the searching by flag.
		/// </summary>
		public bool? StatusActive
		{
			get; set;
		}

		internal void CopyTo(HubService.Filter hubFilter)
		{
			hubFilter.transmitterId = TransmitterId;
			hubFilter.senderId = SenderId;
			hubFilter.recipientId = RecipientId;
			hubFilter.statusName = DocumentState.TranslateStatusType(StatusType);
			// Any DocumentType other than SDI, B2B, PEC or EMAIL translates to null.
			hubFilter.docType = Document.TranslateDocumentType(DocumentType);
			// statusActiveSpecified marks statusActive as carrying a value. When StatusActive is
			// null, neither field is written and both keep whatever the hub filter already held.
			if (StatusActive != null)
			{
				hubFilter.statusActive = StatusActive.Value;
				hubFilter.statusActiveSpecified = true;
			}
		}
	}
}
