/*
 * Groups documents for sending under one transmitter, sender, recipient and flow, all shared by
 * every document. Documents are kept in insertion order and can be read back only inside the
 * assembly.
 */
using System.Collections.Generic;

namespace ZALVINIA.Hub.Model
{
	// SEND_DOCUMENT case
	public class DocumentBundle
	{
		List<Document> documents;

		public DocumentBundle()
		{
			documents = new List<Document>();
		}

		public Transmitter Transmitter
		{
			get; set;
		}

		public Sender Sender
		{
			get; set;
		}

		public Recipient Recipient
		{
			get; set;
		}

		public Flow Flow
		{
			get; set;
		}

		public void AddDocument(Document document)
		{
			documents.Add(document);
		}

		internal IEnumerable<Document> Documents
		{
			get
			{
				return documents;
			}
		}
	}
}
