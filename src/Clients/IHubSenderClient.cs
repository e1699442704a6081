/*
 * Declares the sending side: authenticate, upload a bundle, track document states by filter or
 * change date, download, and page through signed-up companies and accountants.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial interface IHubSenderClient
    {
        IEnumerable<DocumentState> GetDocumentsStates(DocumentFilter filter);
        IEnumerable<DocumentState> GetDocumentsStates(DateTime lastStatusChangeDate);
        IEnumerable<Accountant> GetSignedUpAccountants(string companyIdentity);
    }
}
