/*
 * Builds document metadata, made of an issue date and a number, from explicit values or from
 * write-service, read-service or uploaded-invoice state records. It also copies that metadata back
 * into a write-service File.
 */
using System;
using TsDigital.EInvoicing;
using Sending = TsDigital.EInvoicing.Sending;

namespace ZALVINIA.Hub.Model
{
	public partial class DocumentMetadata
	{
		public DocumentMetadata( System.DateTime issuedDate,  string number)
		{
			this.IssuedDate = issuedDate;
			this.Number = number;
		}

		public DocumentMetadata(HubB2BWriteApi.Metadata metadata)
        {
			// DateTime.MinValue is treated as no date, leaving IssuedDate unset; the other two
			// record constructors follow the same rule.
			if (metadata.date != DateTime.MinValue)
				this.IssuedDate = metadata.date;
            this.Number = metadata.id;
        }

		public DocumentMetadata(HubB2BReadApi.Metadata metadata)
        {
			if (metadata.date != DateTime.MinValue)
				this.IssuedDate = metadata.date;
            this.Number = metadata.id;
        }

		public DocumentMetadata(Sending.UploadedInvoiceState uploadedInvoiceState)
		{
			if (uploadedInvoiceState.IssueDate != DateTime.MinValue)
				this.IssuedDate = uploadedInvoiceState.IssueDate;
			this.Number = uploadedInvoiceState.DocumentNumber;
		}	

		internal void CopyTo(HubB2BWriteApi.File hubFile)
		{
			// With no IssuedDate, dateSpecified stays false and no date is marked on the file,
			// while the number is copied even when null.
			if (this.IssuedDate.HasValue)
			{
				hubFile.date = this.IssuedDate.Value;
				hubFile.dateSpecified = true;
			}
			hubFile.id = this.Number;
		}
	}
}
