/*
 * COM-visible dual interface for sending VAT settlement data: set both endpoints, authenticate
 * with user, password and security token, send, close.
 */
using System.Runtime.InteropServices;
using ZALVINIA.Hub.Model.Interop;
using SenderId = System.String;
using TransmitterId = System.String;

namespace ZALVINIA.Hub.Clients.Interop
{
    [ComVisible(true)]
    [Guid("5841510F-895E-4519-AD72-0EC4BA72723F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVATDataCommSender
    {
        void SetWebServicesEndpoints(string authenticationEndpoint, string digitalCommLiquidazioneIVAEndpoint);
        AuthenticationResult Authenticate(string user, string password, string securityToken, string applicationName);
        SendingVATDataCommResult SendVATDataComm(TransmitterId transmitterId, SenderId senderId, VATDataComm vatDataComm);
        void Close();
    }
}
