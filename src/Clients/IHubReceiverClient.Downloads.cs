/*
 * Declares the receiving side of the hub client: authentication, listing document states changed
 * since a date, downloading documents, files and messages, confirming or rejecting a document,
 * HTML conversion of file content, and closing. DocumentExists is marked Obsolete, so callers get
 * a compiler warning.
 */
using System;
using System.Collections.Generic;
using HubModel = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial interface IHubReceiverClient : IDisposable
    {
        void SetAuthentication(HubModel.Credential credential, string securityToken, string applicationName);

        IEnumerable<HubModel.DocumentState> GetDocumentsChangedFrom(HubModel.DocumentFilter filter, DateTime fromDate);

        void RejectDocument(HubModel.DocumentIdentity documentiIdentity, string reason);

        HubModel.Document DownloadDocument(HubModel.DocumentIdentity documentIdentity);

        HubModel.File DownloadFile(HubModel.DocumentIdentity documentIdentity);

        void ConfirmDocumentDownload(HubModel.DocumentIdentity documentIdentity);

        [Obsolete]
        bool DocumentExists(HubModel.DocumentIdentity documentIdentity);

        IEnumerable<HubModel.SdIMessage> DownloadMessages(HubModel.DocumentIdentity documentIdentity);

        string ConvertInvoiceInHtmlFormat(byte[] fileContent);

        void Close();
    }
}
