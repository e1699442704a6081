/*
 * Collects the per-document states of an uploaded bundle. The list starts empty, is filled through
 * the internal AddDocumentState, and is exposed to callers only as an enumerable.
 */
using System.Collections.Generic;

namespace ZALVINIA.Hub.Model
{
    public class UploadDocumentBundleResult
    {
        private List<DocumentState> documentsStates;

        public UploadDocumentBundleResult()
        {
            documentsStates = new List<DocumentState>();
        }

        internal void AddDocumentState(DocumentState documentState)
        {
            this.documentsStates.Add(documentState);
        }

        public IEnumerable<DocumentState> DocumentsStates
        {
            get { return this.documentsStates; }
        }
    }
}
