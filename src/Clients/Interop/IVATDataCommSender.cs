using System;
using System.Runtime.InteropServices;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients.Interop
{
    /// <summary>
    /// Dual COM interface, so the sender can be used both by late binding and through its vtable;
    /// the Guid must stay fixed for registered clients.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("5841510F-895E-4519-AD72-0EC4BA72723F")]
    [ComVisible(true)]
    public interface IVATDataCommSender
    {
        /// <summary>
        /// Endpoints are meant to be set before Authenticate or any sending call.
        /// </summary>
        void SetWebServicesEndpoints(string authenticationEndpoint,
                                string digitalCommLiquidazioneIVAEndpoint);

        Model.Interop.AuthenticationResult Authenticate(string user, string password, string securityToken, string applicationName);

        Model.Interop.SendingVATDataCommResult SendVATDataComm(string transmitterId, string senderId, Model.Interop.VATDataComm vatDataComm);

        Model.Interop.VATDataCommState GetVATDataCommState(string hubId);

        void Close();
    }
}
