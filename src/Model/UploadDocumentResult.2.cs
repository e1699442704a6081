namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Wraps the state of a single uploaded document.
    /// </summary>
    public class UploadDocumentResult
    {
        public UploadDocumentResult(DocumentState documentState)
        {
            DocumentState = documentState;
        }

        public DocumentState DocumentState { get; internal set; }
    }
}
