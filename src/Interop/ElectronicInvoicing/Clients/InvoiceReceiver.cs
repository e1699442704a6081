/*
 * Exposes invoice receiving to COM clients by wrapping one receiver client that is built in the
 * constructor with fixed service endpoints. Authenticate turns any failure into a result object
 * carrying an error code and message, while GetAvailableInvoices passes the client's document
 * states into a result without catching anything. Close is passed straight through to the shared
 * client.
 */
using System;
using System.Runtime.InteropServices;

using ZALVINIA.Hub.Interop.ElectronicInvoicing.Model;
using ZALVINIA.Hub.Model;
using ZALVINIA.Hub.Model.Interop;
using ZALVINIA.Hub.Clients;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients
{    
    /// <summary>
    /// A dual interface lets COM callers bind either early through the vtable or late through
    /// IDispatch.
    /// </summary>
    [ComVisible(true)]
    [Guid("4EC99DD6-A2D4-4463-8B37-DAA3F3C33E8D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceReceiver
    {
        AuthenticationResult Authenticate(string username, string password, string securityToken, 
            string applicationName);

        ReceivingInvoicesResult GetAvailableInvoices(DateTime fromDate);

        void Close();
    }

    /// <summary>
    /// With no generated class interface, COM sees these members only through IInvoiceReceiver,
    /// which is set as the default.
    /// </summary>
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients.InvoiceReceiver")]
    [ComVisible(true)]
    [Guid("BCCC0E9D-0C22-4BCA-99B9-B15B005954DD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IInvoiceReceiver))]
    public class InvoiceReceiver : IInvoiceReceiver
    {
        /// <summary>
        /// Shared by every call and never recreated, so after Close this instance keeps holding the
        /// closed client.
        /// </summary>
        HubReceiverClient hubReceiver;

        public InvoiceReceiver()
        {
            // COM activation needs this parameterless constructor, so the endpoints are set here;
            // the read and message services use the same address.
            var serviceAddress = new ServicesAddress
            {
                AuthenticationServiceAddress = "https://soap-b2b-auth-service-test.agyo.io/AuthApi_v1/AuthApi.ws",
                HubReadServiceAddress = "https://soap-b2bapi-b2bhub-test.agyo.io/B2BReadApi_v7/B2BReadApi.ws",
                HubWriteServiceAddress = "https://soap-b2bapi-b2bhub-test.agyo.io/B2BWriteApi_v7/B2BWriteApi.ws",
                MessageServiceAddress = "https://soap-b2bapi-b2bhub-test.agyo.io/B2BReadApi_v7/B2BReadApi.ws"
            };
            hubReceiver = new HubReceiverClient(serviceAddress);
        }

        public AuthenticationResult Authenticate(string username, string password, string securityToken,
            string applicationName)
        {
            AuthenticationResult result = new AuthenticationResult();
            // Any exception is caught and reported through IsOK, ErrorCode and ErrorDescription
            // instead of being thrown to the COM caller.
            try
            {
                string token = hubReceiver.Authenticate(new Credential(username, password, securityToken),
                    applicationName);

                result.IsOK = true;
                result.SecurityToken = token;

            } catch (Exception e) {
                result.IsOK = false;
                result.ErrorCode = Error.GetErrorCode(e);
                result.ErrorDescription = e.Message;
            }

            return result;
        }

        public ReceivingInvoicesResult GetAvailableInvoices(DateTime fromDate)
        {
            // Unlike Authenticate, nothing is caught here, so a failing call reaches the caller as
            // an exception.
            return new ReceivingInvoicesResult(hubReceiver.GetAvailableDocumentsStates(fromDate));
        }

        public void Close()
        {
            hubReceiver.Close();
        }
    }
}
