/*
 * Builds an SdIMessage either from a hub message-service Message or from a library SdiMessage with
 * its downloaded file. Each constructor wraps the message's file in a new File whose metadata type
 * is derived from the name.
 */
using ZALVINIA.Hub.HubMessageService;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// A notice from the exchange system, carrying its attached file. The attached file's metadata
    /// is built without HubName, so IsP7M on that file tests its name.
    /// </summary>
    public partial class SdIMessage
    {
        /// <summary>
        /// message.sdi must be non-null, or reading its type throws. Size and Hash are filled only
        /// on this path.
        /// </summary>
        public SdIMessage(Message message)
        {
            Id = message.id;
            Type = message.sdi.type;
            DocumentHubId = message.hubId;
            Description = message.description;
            FileName = message.name;
            SdIIdentification = message.sdi.id;
            File = new File
            {
                Metadata = new FileMetadata
                { 
                    Name = message.name,
                    Type = File.TranslateType(message.name),
                    Size = message.size,
                    Hash = new Hash(message.hash)
                },
                Content = message.content
            };
        }

        /// <summary>
        /// The message's FileName comes from sdiMessage, while the wrapped file's Name comes from
        /// downloadedInvoiceFile, so the two can differ. Size and Hash stay unset.
        /// </summary>
        public SdIMessage(string documentHubId, TsDigital.EInvoicing.SdiMessage sdiMessage, TsDigital.EInvoicing.DownloadedSdiMessageFile downloadedInvoiceFile)
        {
            Id = sdiMessage.HubId;
            Type = sdiMessage.Type;
            DocumentHubId = documentHubId;
            Description = sdiMessage.Description;
            FileName = sdiMessage.FileName;
            SdIIdentification = sdiMessage.SdiId;
            File = new File
            {
                Metadata = new FileMetadata
                {
                    Name = downloadedInvoiceFile.Name,
                    Type = File.TranslateType(downloadedInvoiceFile.Name)
                },
                Content = downloadedInvoiceFile.Content
            };
        }
    }
}
