/*
 * Builds FileMetadata from four sources: write-API metadata, read-API metadata with its status, an
 * uploaded invoice state, or a received invoice. Each constructor derives Type from the name
 * through File.TranslateType, so the type follows the name's last extension, not the content.
 */
using System;
using ZALVINIA.Hub.HubB2BReadApi;
using ZALVINIA.Hub.HubB2BWriteApi;
using TsDigital.EInvoicing.Receiving;
using TsDigital.EInvoicing.Sending;

namespace ZALVINIA.Hub.Model
{
    public partial class FileMetadata
    {
        public FileMetadata()
        {
        }

        public FileMetadata(ZALVINIA.Hub.HubB2BWriteApi.Metadata metadata)
            : this()
        {
            Type = File.TranslateType(metadata.name);
            Name = metadata.name;
            HubName = metadata.hubName;
            Size = metadata.size;
            // Hash is wrapped only when present. Otherwise it stays null, and readers of Hash must
            // allow for that.
            if (metadata.hash != null)
                Hash = new ZALVINIA.Hub.Model.Hash(metadata.hash);
        }

        public FileMetadata(ZALVINIA.Hub.HubB2BReadApi.Metadata metadata, ZALVINIA.Hub.HubB2BReadApi.Status status)
            : this()
        {
            Type = File.TranslateType(metadata.name);
            Name = metadata.name;
            // HubName and ExternalIdentification come from the status object, not from the
            // metadata, so a null status throws here.
            HubName = status.hubName;
            Size = metadata.size;
            ExternalIdentification = status.extId;
            if (metadata.hash != null)
                Hash = new ZALVINIA.Hub.Model.Hash(metadata.hash);
        }

        public FileMetadata(UploadedInvoiceState uploadedInvoiceState)
            : this()
        {
            // The SdI id is set even when FileMetadata is null. In that case Type, Name, HubName
            // and Size keep their defaults.
            ExternalIdentification = uploadedInvoiceState.SdiId;
            if (uploadedInvoiceState.FileMetadata != null)
            {
                Type = File.TranslateType(uploadedInvoiceState.FileMetadata.Name);
                Name = uploadedInvoiceState.FileMetadata.Name;
                HubName = uploadedInvoiceState.FileMetadata.HubName;
                Size = uploadedInvoiceState.FileMetadata.Size;
            }
        }

        /// <summary>
        /// Only the id, name and type are filled. HubName stays null, so IsP7M on a File built from
        /// this tests the name.
        /// </summary>
        public FileMetadata(ReceivedInvoice receivedInvoice)
            : this()
        {
            ExternalIdentification = receivedInvoice.SdiId;
            Type = File.TranslateType(receivedInvoice.FileName);
            Name = receivedInvoice.FileName;
        }
    }
}
