using System;
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Client for periodic VAT reports, with authentication, sending and state lookup by hub
    /// identifier.
    /// </summary>
    public interface IVATDataCommSenderClient : IDisposable
    {
        string Authenticate(Credential credential, string applicationName);

        /// <summary>
        /// Returns one result for each report in the bundle.
        /// </summary>
        IEnumerable<SendingVATDataCommResult> SendVATDataCommBundle(VATDataCommBundle bundle);

        SendingVATDataCommResult SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm);

        VATDataCommState GetVATDataCommState(string hubId);
    }
}
