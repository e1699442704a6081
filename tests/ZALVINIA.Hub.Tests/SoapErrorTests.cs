/*
 * Exercises the failure paths of the sender and receiver clients against the local HubServer
 * shared by the "hub" collection. Each test builds its own client and asserts either the exact
 * exception type and message, or the fault detail code. The last test shows that a stale token
 * handed to Authenticate is replaced rather than reused.
 */
using System;
using System.ServiceModel;
using Xunit;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Model;
using static ZALVINIA.Hub.Tests.Soap;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>The error paths of the SOAP clients on the stand-in, each once.</summary>
    [Collection("hub")]
    public class SoapErrorTests
    {
        [Fact]
        public void ACallBeforeAuthenticateFailsWithTheLibraryMessage()
        {
            // The client is never authenticated, so the call below is expected to fail before any
            // document lookup.
            using (IHubReceiverClient receiver = ReceiverFactory.Create(App, Addresses()))
            {
                // Assert.Throws<Exception> matches only the exact Exception type, not a subclass,
                // so the client must raise a plain Exception here.
                Exception error = Assert.Throws<Exception>(() => receiver.GetDocumentState(new DocumentIdentity(Guid.NewGuid().ToString())));

                Assert.Equal("Client non autenticato, è necessario effettuare l'autenticazione con il metodo Authenticate", error.Message);
            }
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            {
                var fault = Assert.Throws<FaultException<HubAuthService.AuthenticationException>>(() => sender.Authenticate(new Credential(Alfa.Username, "wrong"), App));

                Assert.Equal("401", fault.Detail.code);
            }
        }

        [Fact]
        public void AnUnknownHubIdIsNotFound()
        {
            // Receiver(Beta) is already signed in, so this failure can only come from the unknown
            // hub id.
            using (IHubReceiverClient receiver = Receiver(Beta))
            {
                Exception error = Assert.Throws<Exception>(() => receiver.ShareDocument(new DocumentIdentity("no-such-document"), new Accountant(GammaId)));

                Assert.Equal("Documento con id [no-such-document] non trovato", error.Message);
            }
        }

        [Fact]
        public void ATokenTheHubNoLongerKnowsLeadsToANewSignIn()
        {
            using (IHubReceiverClient receiver = ReceiverFactory.Create(App, Addresses()))
            {
                // The third Credential argument carries a token the server does not know.
                // Authenticate must return a different one, and the listing call after it proves
                // the new token works.
                string token = receiver.Authenticate(new Credential(Beta.Username, Beta.Password, "token-of-an-old-session"), App);

                Assert.NotEqual("token-of-an-old-session", token);
                Assert.NotNull(receiver.GetAvailableDocumentsStates());
            }
        }
    }
}
