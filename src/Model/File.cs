/*
 * Represents a file with metadata, raw content and an optional annotation, either built empty by
 * the caller or read from a hub document with content. CopyTo writes it onto a hub file or
 * attachment. FileMetadata derives the file type from the name's extension.
 * CalculateDecodedContent unwraps a .p7m signed envelope into DecodedContent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.Pkcs;

namespace ZALVINIA.Hub.Model
{
	public partial class File
	{
		public File(HubService.DocumentWithContent documentWithContent)
		{
			// The annotation is read from the hub metadata, and HubId stays unset.
			Metadata = new FileMetadata(documentWithContent.metadata);
			Content = documentWithContent.content;
			Annotation = documentWithContent.metadata.annotation;
		}

		public FileMetadata Metadata
		{
			get; set;
		}

		public byte[] Content
		{
			get; set;
		}

		public string Annotation
		{
			get; set;
		}

		public byte[] DecodedContent
		{
			get; set;
		}

		public string HubId
		{
			get;set;
		}

		internal void CopyTo(HubService.File file)
		{
            // Metadata must be set before either CopyTo is called, because both read
            // Metadata.Name. The attachment form carries no HubId.
            file.name = Metadata.Name;
			file.content = Content;
			file.annotation = Annotation;
			file.hubId = HubId;
		}

		internal void CopyTo(HubService.Attachment attachment)
		{
			attachment.name = Metadata.Name;
			attachment.content = Content;
			attachment.annotation = Annotation;
		}
	}

	public partial class FileMetadata
	{
		public FileMetadata(HubService.Metadata metadata) : this()
		{
			Type = File.TranslateType(metadata.name);
			Name = metadata.name;
			HubName = metadata.hubName;
			Size = metadata.size;
			// A Hash is created only when the hub supplies one; otherwise it stays null.
			if (metadata.hash != null)
				Hash = new Hash(metadata.hash);
		}

		public FileType Type
		{
			get; set;
		}

		public string Name
		{
			get; set;
		}

		/// <summary>
		/// The private setter means only the hub-metadata constructor can set HubName.
		/// </summary>
		public string HubName
		{
			get; private set;
		}

		public long Size
		{
			get; set;
		}

		public Hash Hash
		{
			get; set;
		}

		public string ExternalIdentification
		{
			get; set;
		}

		public DateTime ShippingDate
		{
			get; set;
		}

		public DateTime DeliveryDate
		{
			get; set;
		}
	}
}
