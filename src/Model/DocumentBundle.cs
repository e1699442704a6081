using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Bundle di documenti.
    /// I documenti inseriti nel bundle <b>DEVONO</b> avere stesso trasmittente, mittente e destinatario.
    /// Almeno uno tra trasmittente, mittente e destinatario <b>DEVE</b> avere un valore non nullo.
    /// </summary>
    public class DocumentBundle
    {
        /// <summary>
        /// Costruttore della classe. Aggiunge un bundle di documenti.
        /// </summary>
        public DocumentBundle()
        {
            // Documents always starts empty and is never null. AddDocument does not check that
            // documents share the same transmitter, sender and recipient; callers must keep that
            // rule themselves.
            documents = new List<Document>();
        }

        /// <summary>
        /// Trasmittente del documento.
        /// </summary>
        public Transmitter Transmitter
        {
            get;
            set;
        }

        /// <summary>
        /// Mittente del documento.
        /// </summary>
        public Sender Sender
        {
            get;
            set;
        }

        /// <summary>
        /// Destinatario del documento.
        /// </summary>
        public Recipient Recipient
        {
            get;
            set;
        }

        /// <summary>
        /// Struttura utile al mantenimento su Hub dello stato interno.
        /// Contiene anche Id, descrizione e timestamp dello stato impostati dal cliente.
        /// </summary>
        public Flow Flow
        {
            get;
            set;
        }

        /// <summary>
        /// Appends the document as it is; null and duplicates are accepted, since nothing checks
        /// for them.
        /// </summary>
        public void AddDocument(Document document)
        {
            documents.Add(document);
        }

        private List<Document> documents;

        /// <summary>
        /// Internal and read-only, so outside code can add documents only through AddDocument.
        /// </summary>
        internal IEnumerable<Document> Documents
        {
            get { return documents; }
        }
    }
}
