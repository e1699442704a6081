using System;
using ModelCore = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
	/// <summary>
	/// Classe di riferimento, base per fattura ricevuta (E) o trasmessa (U).
	/// </summary>
	public abstract class Invoice
	{
		/// <summary>
		/// The parameterless constructor leaves every property at its default, null for strings and
		/// DateTime.MinValue for dates.
		/// </summary>
		public Invoice()
		{
		}

		/// <summary>
		/// Copies a core document state into read-only fields. DocumentIdentity, DocumentMetadata,
		/// Transmitter, Sender and Recipient must all be non-null.
		/// </summary>
		internal Invoice(ModelCore.DocumentState documentState)
		{
			this.HubId = documentState.DocumentIdentity.HubId;
			this.StatusName = documentState.StatusName;
			this.Description = documentState.Description;
			this.StatusChangeDate = documentState.StatusChangeDate;
			this.DocumentNumber = documentState.DocumentMetadata.Number;
			// When the issue date is missing, DocumentDate stays DateTime.MinValue instead of
			// failing.
			if (documentState.DocumentMetadata.IssuedDate.HasValue)
				this.DocumentDate = documentState.DocumentMetadata.IssuedDate.Value;
			this.TransmitterId = documentState.Transmitter.Id;
			this.SenderId = documentState.Sender.Id;
			this.RecipientId = documentState.Recipient.Id;
			this.HasAttachments = documentState.HasAttachments;
		}

		/// <summary>
		/// Identificativo univoco del documento all'interno della piattaforma TS-Digital.
		/// </summary>
		public string HubId { get; private set; }

		/// <summary>
		/// Stato corrente attribuito al documento.
		/// </summary>
		public string StatusName { get; private set; }

		/// <summary>
		/// Descrizione dello stato corrente attribuito al documento.
		/// </summary>
		public string Description { get; private set; }

		/// <summary>
		/// Data del'attribuzione dello specificato stato al documento.
		/// </summary>
		public DateTime StatusChangeDate { get; private set; }

		/// <summary>
		/// Numero documento specificato dal facente fede.
		/// </summary>
		public string DocumentNumber { get; private set; }

		/// <summary>
		/// Data documento specificata dal facente fede.
		/// </summary>
		public DateTime DocumentDate { get; private set; }

		/// <summary>
		/// Identificativo del trasmittente.
		/// </summary>
		public string TransmitterId { get; private set; }

		/// <summary>
		/// Identificativo del mittente.
		/// </summary>
		public string SenderId { get; private set; }

		/// <summary>
		/// Identificativo del destinatario.
		/// </summary>
		public string RecipientId { get; private set; }

		/// <summary>
		/// Indica la presenza di eventuali allegati.
		/// </summary>
		public bool HasAttachments { get; private set; }
	}
}
