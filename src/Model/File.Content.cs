/*
 * Builds the model File from a hub read-API document, or from a downloaded invoice together with
 * its uploaded state. It copies a File back into write-API file or attachment objects, and sorts
 * file names into a FileType by extension. It also unwraps the payload of signed .p7m content.
 * CalculateDecodedContent relies on Metadata being set, because IsP7M reads it.
 */
using System.Security.Cryptography.Pkcs;
using ZALVINIA.Hub.HubB2BReadApi;
using ZALVINIA.Hub.HubB2BWriteApi;
using TsDigital.EInvoicing;
using TsDigital.EInvoicing.Sending;
using ZALVINIA.Hub.Model;
using System;

namespace ZALVINIA.Hub.Model
{
    public partial class File
    {
        public File()
        {
        }

        /// <summary>
        /// HubName and the external id come from hubDocument.GetCurrentStatus() rather than from
        /// the metadata, through the two-argument FileMetadata constructor.
        /// </summary>
        public File(ZALVINIA.Hub.HubB2BReadApi.Document hubDocument)
        {
            Metadata = new FileMetadata(hubDocument.metadata, hubDocument.GetCurrentStatus());
            Content = hubDocument.content;
            HubId = hubDocument.identifier.hubId;
            Annotation = hubDocument.metadata.annotation;
        }

        /// <summary>
        /// Annotation is not filled on this path and keeps its default.
        /// </summary>
        public File(DownloadedInvoiceFile invoiceFile, UploadedInvoiceState uploadedInvoiceState)
        {
            Metadata = new FileMetadata(uploadedInvoiceState);
            Content = invoiceFile.Content;
            HubId = uploadedInvoiceState.HubId;
        }

        internal void CopyTo(ZALVINIA.Hub.HubB2BWriteApi.File file)
        {
            file.name = Metadata.Name;
            file.content = Content;
            file.annotation = Annotation;
            file.hubId = HubId;
        }

        /// <summary>
        /// Unlike the file overload, an attachment receives no hubId.
        /// </summary>
        internal void CopyTo(ZALVINIA.Hub.HubB2BWriteApi.Attachment attachment)
        {
            attachment.name = Metadata.Name;
            attachment.content = Content;
            attachment.annotation = Annotation;
        }

        /// <summary>
        /// Worked examples. "a.XML" gives ".XML", then "XML", then FileType.XML. "a.xml.p7m" gives
        /// "p7m", so Unknown, since GetExtension returns only the last extension. A null name, or a
        /// name with no extension, returns Unknown.
        /// </summary>
        internal static ZALVINIA.Hub.Model.FileType TranslateType(string fileName)
        {
            ZALVINIA.Hub.Model.FileType result = ZALVINIA.Hub.Model.FileType.Unknown;
            string extension = System.IO.Path.GetExtension(fileName);

            if (string.IsNullOrEmpty(extension))
                return result;

            // Drops the leading dot that Path.GetExtension includes.
            extension = extension.Remove(0, 1);
            switch (extension.ToUpper())
            {
                case "XML":
                    result = ZALVINIA.Hub.Model.FileType.XML;
                    break;
                case "PDF":
                    result = ZALVINIA.Hub.Model.FileType.PDF;
                    break;
            }

            return result;
        }

        /// <summary>
        /// The test uses HubName, or Name where the hub name is not known, so Metadata must be set
        /// or this throws.
        /// </summary>
        public bool IsP7M()
        {
            if ((Metadata.HubName ?? Metadata.Name ?? "").EndsWith(".p7m", StringComparison.CurrentCultureIgnoreCase))
                return true;
            return false;
        }

        public void CalculateDecodedContent()
        {
            // Null content is left alone. Content that is not .p7m leaves DecodedContent
            // untouched, so callers must handle it staying unset.
            if (Content == null)
                return;
            if (IsP7M())
            {
                // SignedCms.Decode throws CryptographicException when Content is not a valid CMS
                // message. ContentInfo.Content is the embedded payload.
                SignedCms cms = new SignedCms();
                cms.Decode(Content);
                DecodedContent = cms.ContentInfo.Content;
            }
        }
    }
}
