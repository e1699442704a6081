/*
 * Sender-side facade over a Hub object created in the constructor with call tracing turned off;
 * uploads, state queries and HTML conversion forward to it.
 */
using System;
using System.Collections.Generic;

using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial class HubSenderClient : IHubSenderClient, IDisposable
    {
        public HubSenderClient(ServicesAddress servicesAddress, Int32 tlsVersion) { hub = new Hub(servicesAddress, tlsVersion) { EnableOperationsCallsTrace = false }; }

        public void SetAuthentication(Credential credential, String securityToken, String applicationName) { hub.SetAuthentication(credential, securityToken, applicationName); }

        /// <summary>
        /// The raw hub upload result is wrapped in an UploadDocumentResult before it reaches the
        /// caller.
        /// </summary>
        public UploadDocumentResult UploadDocument(Transmitter transmitter, Sender sender, Recipient recipient, Document document, Flow flow)
        {
            return new UploadDocumentResult(hub.UploadDocument(transmitter, sender, recipient, document, flow));
        }

        /// <summary>
        /// Returns the hub's sequence as it is, without copying it into a list, so enumerating it
        /// is left to the caller.
        /// </summary>
        public IEnumerable<DocumentState> GetDocumentsStatesChangedFrom(DocumentFilter filter, DateTime fromDate)
        {
            return hub.GetDocumentsStatesChangedFrom(filter, fromDate);
        }

        public string ConvertInvoiceInHtmlFormat(byte[] fileContent) { return hub.ConvertInvoiceInHtmlFormat(fileContent); }
    }
}
