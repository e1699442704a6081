/*
 * Declares the sending side: authenticate, upload a bundle, track document states by filter or
 * change date, download, and page through signed-up companies and accountants.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public interface IHubSenderClient
    {
        string Authenticate(Credential credentials, string applicationName);
        UploadDocumentBundleResult UploadDocumentBundle(DocumentBundle bundle);
        DocumentState GetDocumentState(DocumentIdentity documentIdentity);
        IEnumerable<DocumentState> GetDocumentsStates(DocumentFilter filter);
        IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate);
        Document DownloadDocument(DocumentIdentity documentiIdentity);
        /// <summary>
        /// The nullable type allows lastChangeDate to be null; pageNumber and pageSize pick the
        /// page.
        /// </summary>
        IEnumerable<Company> GetSignedUpCompanies(IEnumerable<string> companiesIdentities, DateTime? lastChangeDate, int pageNumber, int pageSize);
        IEnumerable<Accountant> GetSignedUpAccountants(string companyIdentity);
    }
}
