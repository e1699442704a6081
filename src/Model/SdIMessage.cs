/*
 * Wraps a tax-authority message from the message service in a read-only object. It copies the
 * message's identifiers and description, and packs the name, size, hash and content into a File
 * with FileMetadata.
 */
using System;
using ZALVINIA.Hub.HubMessageService;

namespace ZALVINIA.Hub.Model
{
    public class SdIMessage
    {
        public SdIMessage(Message message)
        {
            Id = message.id;
            // message.sdi must be non-null, because both the message type and the SdI
            // identification are read from it.
            Type = message.sdi.type;
            DocumentHubId = message.hubId;
            Description = message.description;
            FileName = message.name;
            SdIIdentification = message.sdi.id;
            // The message name serves three purposes: it is FileName, it is the metadata Name, and
            // File.TranslateType derives the file type from it. message.hash goes through the
            // message-service Hash constructor, so it must be non-null too.
            File = new File {
                Metadata = new FileMetadata { Name = message.name, Type = File.TranslateType(message.name), Size = message.size, Hash = new Hash(message.hash) },
                Content = message.content
            };
        }

        /// <summary>
        /// Identificativo del messaggio.
        /// </summary>
        public string Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Tipo messaggio.
        /// </summary>
        public string Type
        {
            get;
            private set;
        }

        /// <summary>
        /// Nome file del messaggio.
        /// </summary>
        public string FileName
        {
            get;
            private set;
        }

        /// <summary>
        /// Identificativo del documento cui il messaggio si riferisce.
        /// </summary>
        public string DocumentHubId
        {
            get;
            private set;
        }

        /// <summary>
        /// Descrizione messaggio.
        /// </summary>
        public string Description
        {
            get;
            private set;
        }

        /// <summary>
        /// Identificativo, per il documento SdI, assegnato da Sdi all'invio.
        /// </summary>
        public string SdIIdentification
        {
            get;
            private set;
        }

        /// <summary>
        /// Metadati del file.
        /// </summary>
        public File File
        {
            get;
            private set;
        }
    }
}
