/*
 * Creates Document models from an issue date and number, optionally with a main file or a document
 * state. CopyTo then fills a write-service File for upload: first from the main file, then from
 * the metadata, and finally from each attachment converted to a service Attachment.
 * TranslateDocumentType maps the flow type enum to the string the services expect.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using ZALVINIA.Hub.HubB2BWriteApi;

namespace ZALVINIA.Hub.Model
{
	public partial class Document
	{
		public Document(System.DateTime issuedDate, string number)
        {
			this.Metadata = new DocumentMetadata(issuedDate, number);
			// The other constructors chain here, so attachments always starts as an empty list
			// that AddAttachment appends to.
			this.attachments = new List<File>();
        }

		public Document(System.DateTime issuedDate, string number, string fileName, byte[] fileContent, FileType fileType)
			: this(issuedDate, number)
		{
			this.File = new File() { Metadata = new FileMetadata() { Name = fileName, Type = fileType}, Content = fileContent };
		}

		public Document(System.DateTime issuedDate, string number, DocumentState documentState):this(issuedDate, number)
		{
			this.DocumentState = documentState;
		}

		internal void CopyTo(ZALVINIA.Hub.HubB2BWriteApi.File hubFile)
		{
			// Without a main file nothing is copied, and hubFile keeps whatever it already held,
			// including its attachments.
			if (this.File == null)
			{
				return;
			}
			this.File.CopyTo(hubFile);
			this.Metadata.CopyTo(hubFile);
			

			ZALVINIA.Hub.HubB2BWriteApi.Attachment tmpHubAttachment = null;
			List<ZALVINIA.Hub.HubB2BWriteApi.Attachment> hubAttachments = new List<ZALVINIA.Hub.HubB2BWriteApi.Attachment>();
			foreach (File attachment in this.Attachments)
			{
				tmpHubAttachment = new ZALVINIA.Hub.HubB2BWriteApi.Attachment();
				attachment.CopyTo(tmpHubAttachment);
				hubAttachments.Add(tmpHubAttachment);
			}
			// The array is set even when the loop adds nothing, giving an empty attachments array.
			hubFile.attachments = hubAttachments.ToArray();
		}

		public String EmailForCourtesyMessage { get; set; }

		public void AddAttachment(Model.File file)
        {
            this.attachments.Add(file);
        }

		#region Internal

		internal static string TranslateDocumentType(DocumentType documentType)
		{
			string documentTypeConverted = null;
			switch (documentType)
			{
				case DocumentType.SDI:
					documentTypeConverted = "SDI";
					break;
				case DocumentType.B2B:
					documentTypeConverted = "B2B";
					break;
				case DocumentType.PEC:
					documentTypeConverted = "PEC";
					break;
				case DocumentType.EMAIL:
					documentTypeConverted = "EMAIL";
					break;
			}
			// An enum value with no matching case returns null.
			return documentTypeConverted;
		}
		#endregion
	}
}
