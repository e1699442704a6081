/*
 * Receiver-side facade over a Hub object. The constructor creates the Hub from the service
 * addresses and TLS version, SetAuthentication passes credentials on, and each download or query
 * call forwards to it.
 */
using System;
using System.Collections.Generic;

using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial class HubReceiverClient : IHubReceiverClient, IDisposable
    {
        /// <summary>
        /// Each receiver creates its own Hub; nothing here shares one between instances.
        /// </summary>
        public HubReceiverClient(ServicesAddress servicesAddress, Int32 tlsVersion) { hub = new Hub(servicesAddress, tlsVersion); }

        public void SetAuthentication(Credential credential, String securityToken, String applicationName) { hub.SetAuthentication(credential, securityToken, applicationName); }

        public File DownloadFile(DocumentIdentity documentIdentity) { return hub.DownloadFile(documentIdentity); }

        /// <summary>
        /// AddRange enumerates the hub's sequence at once, so the caller gets a finished list
        /// instead of a lazily evaluated query.
        /// </summary>
        public IEnumerable<DocumentState> GetDocumentsChangedFrom(DocumentFilter filter, DateTime fromDate)
        {
            List<DocumentState> documents = new List<DocumentState>();

            documents.AddRange(hub.GetDocumentsStatesChangedFrom(filter, fromDate));

            return documents;
        }

        public Boolean DocumentExists(DocumentIdentity documentIdentity) { return hub.DocumentExists(documentIdentity); }

        public IEnumerable<SdIMessage> DownloadMessages(DocumentIdentity documentIdentity) { return hub.DownloadMessages(documentIdentity); }

        public string ConvertInvoiceInHtmlFormat(byte[] fileContent) { return hub.ConvertInvoiceInHtmlFormat(fileContent); }
    }
}
