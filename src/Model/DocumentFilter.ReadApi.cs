/*
 * Copies a document filter into the read-service Filter. The single sender and recipient ids are
 * wrapped in one-element arrays, and status and flow type are translated to service strings.
 */
using System;
using ZALVINIA.Hub.HubB2BReadApi;

namespace ZALVINIA.Hub.Model
{
	public partial class DocumentFilter
	{
		internal void CopyTo(ZALVINIA.Hub.HubB2BReadApi.Filter hubFilter)
		{
			hubFilter.transmitterId = this.TransmitterId;
			hubFilter.senderIds = new string[] { this.SenderId };
			hubFilter.recipientIds = new string[] { this.RecipientId };
			hubFilter.statusName = DocumentState.TranslateStatusType(this.StatusType);
			hubFilter.flowType = Document.TranslateDocumentType(this.DocumentType);
			// statusActive is marked as specified only when StatusActive has a value.
			if (this.StatusActive.HasValue)
			{
				hubFilter.statusActive = this.StatusActive.Value;
				hubFilter.statusActiveSpecified = true;
			}
		}
	}
}
