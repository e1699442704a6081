/*
 * Wraps a tax-authority message from the message service in a read-only object. It copies the
 * message's identifiers and description, and packs the name, size, hash and content into a File
 * with FileMetadata.
 */
using System;
using ZALVINIA.Hub.HubMessageService;

namespace ZALVINIA.Hub.Model
{
    public partial class SdIMessage
    {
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
