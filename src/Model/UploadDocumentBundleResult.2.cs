using System.Collections.Generic;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Collects per-document states for a bundle upload. Callers see the list read-only, and only
    /// the assembly adds to it.
    /// </summary>
    public class UploadDocumentBundleResult
    {
        private List<DocumentState> documentsStates;

        public UploadDocumentBundleResult()
        {
            documentsStates = new List<DocumentState>();
        }

        internal void AddDocumentState(DocumentState documentState)
        {
            documentsStates.Add(documentState);
        }

        public IEnumerable<DocumentState> DocumentsStates { get { return documentsStates; } }
    }
}
