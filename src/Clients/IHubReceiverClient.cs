/*
 * Declares the receiving side of the hub client: authenticate, list document states by type,
 * recipient or date, accept or reject, download and confirm downloads, read one state, list a
 * company's accountants and share documents with them.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public partial interface IHubReceiverClient
    {
        /// <summary>
        /// No other member takes the credentials or this returned string.
        /// </summary>
        string Authenticate(Credential credentials, string applicationName);
        /// <summary>
        /// The overloads differ only in the single filter they take, so no call combines type,
        /// recipient and date.
        /// </summary>
        IEnumerable<DocumentState> GetAvailableDocumentsStates();
        IEnumerable<DocumentState> GetAvailableDocumentsStates(DocumentType documentType);
        IEnumerable<DocumentState> GetAvailableDocumentsStates(Recipient recipient);
        IEnumerable<DocumentState> GetAvailableDocumentsStates(DateTime fromDate);
        IEnumerable<DocumentState> GetReceivedDocumentsStates(DateTime fromDate);
        IEnumerable<DocumentState> GetExpiredTimeLimitDocumentsStates(DateTime fromDate);
        /// <summary>
        /// Accept and reject each take one free-text reason with the identity.
        /// </summary>
        void AcceptDocument(DocumentIdentity documentiIdentity, string reason);
        DocumentState GetDocumentState(DocumentIdentity documentIdentity);
        IEnumerable<Accountant> GetSignedUpAccountants(string companyId);
        void ShareDocument(DocumentIdentity documentIdentity, Accountant accountant);
    }
}
