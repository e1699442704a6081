/*
 * Exposes VAT data communication sending to COM and interop callers through IVATDataCommSender.
 * SetWebServicesEndpoints only stores the two addresses. The first Authenticate, SendVATDataComm
 * or GetVATDataCommState call builds a VATDataCommSenderClient from them, and every later call
 * reuses it, so endpoints set after that first call have no effect. Authenticate and
 * SendVATDataComm turn any exception into a result with IsOK false, an error code and the message,
 * while GetVATDataCommState lets exceptions reach the caller.
 */
using System;
using System.Runtime.InteropServices;

using ZALVINIA.Hub.Interop;
using ZALVINIA.Hub.Model.Interop;

namespace ZALVINIA.Hub.Clients.Interop
{
    /// <summary>
    /// Questa classe permette l'uso da clienti COM o con tecnologia interop del Digital Comm Client
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVATDataCommSender))]
    [ProgId("ZALVINIA.Hub.Clients.Interop")]
    [Guid("62DBD48C-CB45-4D79-9DE6-1F718EADFC07")]
    public class VATDataCommSender : IVATDataCommSender
    {
        /// <summary>
        /// Created lazily by InitializeDigitalCommClient and shared by every operation of this
        /// instance.
        /// </summary>
        private VATDataCommSenderClient vatDataCommSenderClient;
        /// <summary>
        /// Held until the client is built; only InitializeDigitalCommClient reads it.
        /// </summary>
        private String authenticationEndpoint;
        private String vatDataCommEndpoint;

        void IVATDataCommSender.SetWebServicesEndpoints(string authenticationEndpoint, string vatDataCommEndpoint)
        {
            this.authenticationEndpoint = authenticationEndpoint;
            this.vatDataCommEndpoint = vatDataCommEndpoint;
        }

        AuthenticationResult IVATDataCommSender.Authenticate(String username, String password, String securityToken, String applicationName)
        {
            AuthenticationResult authenticationResult = new AuthenticationResult();

            try
            {
                InitializeDigitalCommClient();

                // Username, password and security token travel together as one Credential; the
                // returned token goes back to the COM caller inside the result.
                var apiSecurityToken = vatDataCommSenderClient.Authenticate(new ZALVINIA.Hub.Model.Credential(username, password, securityToken), applicationName);

                authenticationResult.IsOK = true;
                authenticationResult.SecurityToken = apiSecurityToken;
            }
            catch (Exception ex)
            {
                authenticationResult.IsOK = false;
                authenticationResult.ErrorCode = Error.GetErrorCode(ex);
                authenticationResult.ErrorDescription = ex.Message;
            }

            return authenticationResult;
        }

        SendingVATDataCommResult IVATDataCommSender.SendVATDataComm(String transmitterId, String senderId, VATDataComm vatDataComm)
        {
            // Created before the try so that the catch block can fill the failure fields on the
            // same object.
            SendingVATDataCommResult _sendingVATDataCommResult = new SendingVATDataCommResult();
            try
            {
                InitializeDigitalCommClient();

                ZALVINIA.Hub.Model.VATDataComm _vatDataComm = new ZALVINIA.Hub.Model.VATDataComm();
                // The interop VATDataComm is copied into a new ZALVINIA.Hub.Model instance, which
                // is the type the client accepts.
                vatDataComm.CopyTo(_vatDataComm);
                ZALVINIA.Hub.Model.SendingVATDataCommResult _clientSendingVATDataCommResult = vatDataCommSenderClient.SendVATDataComm(new ZALVINIA.Hub.Model.Transmitter(transmitterId), new ZALVINIA.Hub.Model.Sender(senderId), _vatDataComm);
                _sendingVATDataCommResult.CopyFrom(_clientSendingVATDataCommResult);
            }
            catch (Exception ex)
            {
                _sendingVATDataCommResult.IsOK = false;
                _sendingVATDataCommResult.ErrorCode = Error.GetErrorCode(ex);
                _sendingVATDataCommResult.ErrorDescription = ex.Message;
            }

            return _sendingVATDataCommResult;
        }

        VATDataCommState IVATDataCommSender.GetVATDataCommState(String hubId)
        {
            VATDataCommState vatDataCommState = new VATDataCommState();

            // There is no try/catch here, so a failure while building the client or querying the
            // state propagates to the caller.
            InitializeDigitalCommClient();

            var clientVATDataCommState = vatDataCommSenderClient.GetVATDataCommState(hubId);

            vatDataCommState.CopyFrom(clientVATDataCommState);

            return vatDataCommState;
        }

        void IVATDataCommSender.Close()
        {
            if (vatDataCommSenderClient != null)
                vatDataCommSenderClient.Close();
        }

        /// <summary>
        /// Returns early once a client exists, which is why the endpoints are fixed after first
        /// use.
        /// </summary>
        private void InitializeDigitalCommClient()
        {
            if (vatDataCommSenderClient != null)
                return;

            vatDataCommSenderClient = new VATDataCommSenderClient(new ServicesAddress
            {
                AuthenticationServiceAddress = authenticationEndpoint,
                VATDataCommServiceAddress = vatDataCommEndpoint
            });
        }
    }
}
