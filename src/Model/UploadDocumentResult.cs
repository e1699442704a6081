/*
 * Wraps the updated state of one uploaded document; library code can replace it later through the
 * internal setter.
 */
namespace ZALVINIA.Hub.Model
{
    public class UploadDocumentResult
    { 
        public UploadDocumentResult(DocumentState documentState)
        {
            DocumentState = documentState;
        }

        /// <summary>
        /// Dati di stato aggiornati del documento inviato.
        /// </summary>
        public DocumentState DocumentState
        {
            get;
            internal set;
        }
    }
}
