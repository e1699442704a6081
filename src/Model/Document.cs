/*
 * Models an outgoing document: metadata fixed at construction, one main File, and attachments kept
 * in insertion order. CopyTo fills a hub file in three steps: File.CopyTo, then
 * DocumentMetadata.CopyTo, then a fresh hub Attachment for each attachment. TranslateDocumentType
 * serves DocumentFilter by mapping the type enum to the hub's code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.HubService;

namespace ZALVINIA.Hub.Model
{
	public partial class Document
	{
		private List< File> attachments;

		internal void CopyTo(HubService.File hubFile)
		{
			// Without a main file the method returns at once, so neither the metadata nor the
			// attachments are written to the hub file.
			if (File == null)
				return;

			File.CopyTo(hubFile);
			Metadata.CopyTo(hubFile);
			Attachment attachment = null;
			// Each call rebuilds the hub attachments array from the stored attachments, replacing
			// any array already on the hub file.
			List<Attachment> attachments = new List<Attachment>();
			foreach (var attach in Attachments)
			{
				attachment = new Attachment();
				attach.CopyTo(attachment);
				attachments.Add(attachment);
			}
			hubFile.attachments = attachments.ToArray();
		}

		public DocumentState DocumentState
		{
			get; private set;
		}

		public DocumentMetadata Metadata
		{
			get; private set;
		}

		public File File
		{
			get; set;
		}

		public void AddAttachment(FileType type, string name, byte[] content)
		{
			AddAttachment(type, name, content, null);
		}

		/// <summary>
		/// The new File holds only a name, type, content and annotation. HubId and the hub name
		/// stay unset.
		/// </summary>
		public void AddAttachment(FileType type, string name, byte[] content, string annotation)
		{
			AddAttachment(new File
			{
				Metadata = new FileMetadata
				{
					Name = name,
					Type = type
				},
				Content = content,
				Annotation = annotation
			});
		}

		public IEnumerable< File> Attachments
		{
			get
			{
				return attachments;
			}
		}
	}
}
