/*
 * Declares sending VAT settlement data either as a bundle yielding several results or as one
 * communication.
 */
using System.Collections.Generic;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    public interface IVATDataCommSenderClient
    {
        string Authenticate(Credential credential, string applicationName);
        IEnumerable<SendingVATDataCommResult> SendVATDataCommBundle(VATDataCommBundle bundle);
        SendingVATDataCommResult SendVATDataComm(Transmitter transmitter, Sender sender, VATDataComm vatDataComm);
    }
}
