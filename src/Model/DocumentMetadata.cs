/*
 * Holds the issue date and number of a document, taken from the caller or from hub metadata.
 * CopyTo writes them onto a hub file.
 */
using System;

namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Metedata for the Document.
	/// </summary>
	public partial class DocumentMetadata
	{
		public DocumentMetadata(HubService.Metadata metadata)
		{
			// DateTime.MinValue is read as "no date" and leaves IssuedDate null. CopyTo then
			// leaves date and dateSpecified untouched, so a missing date stays missing on a round
			// trip.
			if (metadata.date != DateTime.MinValue)
				IssuedDate = metadata.date;
			Number = metadata.id;
		}

		/// <summary>
		/// Issue date of Document.
		/// </summary>
		public DateTime? IssuedDate
		{
			get; private set;
		}

		/// <summary>
		/// Issue number of Document.
		/// </summary>
		public string Number
		{
			get; private set;
		}

		internal void CopyTo(HubService.File hubFile)
		{
			if (IssuedDate != null)
			{
				hubFile.date = IssuedDate.Value;
				hubFile.dateSpecified = true;
			}
			hubFile.id = Number;
		}
	}
}
