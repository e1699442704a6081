/*
 * Declares the sending side of the hub client: obtaining or setting authentication, uploading a
 * single document or a bundle, reading one document's state or the states changed since a date,
 * downloading documents and messages, and paging through signed-up companies filtered by
 * identities and an optional last-change date. It also covers HTML conversion of file content and
 * closing.
 */
using System;
using System.Collections.Generic;
using HubModel = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial interface IHubSenderClient : IDisposable
    {
        string Authenticate(HubModel.Credential credentials, string applicationName);

        void SetAuthentication(HubModel.Credential credential, string securityToken, string applicationName);

        HubModel.UploadDocumentBundleResult UploadDocumentBundle(HubModel.DocumentBundle bundle);
        HubModel.UploadDocumentResult UploadDocument(HubModel.Transmitter transmitter, HubModel.Sender sender, HubModel.Recipient recipient, HubModel.Document document, HubModel.Flow flow);

        HubModel.DocumentState GetDocumentState(HubModel.DocumentIdentity documentIdentity);

        IEnumerable<HubModel.DocumentState> GetDocumentsStatesChangedFrom(HubModel.DocumentFilter filter, DateTime fromDate);

        HubModel.Document DownloadDocument(HubModel.DocumentIdentity documentIdentity);

        IEnumerable<HubModel.SdIMessage> DownloadMessages(HubModel.DocumentIdentity documentIdentity);

        IEnumerable<HubModel.Company> GetSignedUpCompanies(IEnumerable<string> companiesIdentities, DateTime? lastChangeDate, int pageNumber, int pageSize);

        string ConvertInvoiceInHtmlFormat(byte[] fileContent);

        void Close();
    }
}
