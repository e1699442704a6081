/*
 * Tests the hub sending clients with xUnit facts. Each fact builds clients from the statically
 * imported Soap helpers (App, Addresses, the Alfa and Beta credentials and ids), signs in, calls
 * one operation and asserts on the returned state or content. Facts that read a document back call
 * Upload first, so none depends on another's data or order. Every client is disposed by its using
 * block.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Model;
using static ZALVINIA.Hub.Tests.Soap;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>The sending side on the SOAP stand-in: sign-in, uploads, states, SdI messages, HTML.</summary>
    [Collection("hub")]
    public class SoapSendingTests
    {
        /// <summary>
        /// Checks three things about tokens. Signing in twice with the same credential returns the
        /// same token. A credential carrying that token is accepted by a different client. A
        /// receiver given the token through SetAuthentication can make calls without signing in
        /// itself.
        /// </summary>
        [Fact]
        public void SignsInReusesTheTokenAndTakesAGivenOne()
        {
            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            using (IHubReceiverClient receiver = ReceiverFactory.Create(App, Addresses()))
            using (IHubReceiverClient other = ReceiverFactory.Create(App, Addresses()))
            {
                string token = sender.Authenticate(Alfa, App);

                // A second Authenticate on the same client must return the identical token, not a
                // fresh one.
                Assert.Equal(token, sender.Authenticate(Alfa, App));
                // The third Credential argument hands over the existing token, and the other
                // client must return it unchanged.
                Assert.Equal(token, other.Authenticate(new Credential(Alfa.Username, Alfa.Password, token), App));
                receiver.SetAuthentication(Alfa, token, App);
                // A non-null result shows that the token passed to SetAuthentication is accepted
                // for a real call.
                Assert.NotNull(receiver.GetAvailableDocumentsStates());
            }
        }

        [Fact]
        public void UploadsADocumentWithAttachmentAndABundle()
        {
            Document invoice = Document("FT-2001", DateTime.Today);
            invoice.AddAttachment(FileType.PDF, "FT-2001.pdf", Pdf);
            invoice.EmailForCourtesyMessage = "amministrazione@beta.example";
            // The bundle travels on the PEC flow with an email subject and body, while the single
            // invoice below uses the SDI flow with DigitalStorage data.
            var bundle = new DocumentBundle
            {
                Transmitter = new Transmitter(AlfaId), Sender = new Sender(AlfaId), Recipient = new Recipient(BetaId),
                Flow = new FlowFactory().Create(FlowType.PEC, null, new EMail { Subject = "Fatture di marzo", Body = "In allegato." })
            };
            bundle.AddDocument(Document("FT-2002", DateTime.Today));
            bundle.AddDocument(Document("FT-2003", DateTime.Today));

            using (var sender = new HubSenderClient(Addresses()))
            {
                sender.Authenticate(Alfa, App);
                DocumentState sent = sender.UploadDocument(new Transmitter(AlfaId), new Sender(AlfaId), new Recipient(BetaId), invoice,
                    new FlowFactory().Create(FlowType.SDI, new DigitalStorage { InvoiceTaxPeriod = DateTime.Today.Year, InvoiceIssueDate = DateTime.Today })).DocumentState;
                // The states are expected in the order the documents were added, FT-2002 then
                // FT-2003, as the sequence comparison below requires.
                DocumentState[] pec = sender.UploadDocumentBundle(bundle).DocumentsStates.ToArray();

                Assert.False(string.IsNullOrEmpty(sent.DocumentIdentity.HubId));
                Assert.Equal("INVIATO", sent.StatusName);
                // The hub status and the external state are asserted separately: INVIATO on the
                // hub, CONSEGNATA externally.
                Assert.Equal("CONSEGNATA", sent.ExternalState.Name);
                Assert.True(sent.Flow.IsPR());
                Assert.Equal("FT-2001", sent.DocumentMetadata.Number);
                Assert.EndsWith(".xml", sent.FileMetadata.HubName);
                Assert.Equal(new[] { "FT-2002", "FT-2003" }, pec.Select(s => s.DocumentMetadata.Number));
                // Bundled PEC documents are expected to stay AvailableOnHub rather than reach a
                // delivered status.
                Assert.All(pec, s => Assert.Equal(DocumentFlowStatusType.AvailableOnHub, s.StatusType));
                Assert.All(pec, s => Assert.True(s.Flow.IsPEC()));
            }
        }

        [Fact]
        public void ReadsADocumentStateAndWhetherItExists()
        {
            DocumentState sent = Upload(Document("FT-3001", DateTime.Today), FlowType.SDI);

            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            using (var receiver = new HubReceiverClient(Addresses()))
            {
                sender.Authenticate(Alfa, App);
                receiver.Authenticate(Beta, App);
                // Reads the state by the identity returned from the upload above.
                DocumentState state = sender.GetDocumentState(sent.DocumentIdentity);

                Assert.Equal(DocumentFlowStatusType.Delivered, state.StatusType);
                Assert.Equal("INVIATO", state.HubStatusName);
                // HubStatusName keeps the raw hub name, while DisplayedStatusName carries the
                // longer readable wording.
                Assert.Equal("EMESSA (RECAPITATA AL DESTINATARIO)", state.DisplayedStatusName);
                Assert.Equal(sent.ExternalState.Id, state.ExternalState.Id);
                // The external state id must also appear as the file's external identification.
                Assert.Equal(state.ExternalState.Id, state.FileMetadata.ExternalIdentification);
                Assert.Equal(sent.FileMetadata.HubName, state.FileMetadata.HubName);
                Assert.True(state.HasSdIResults);
                Assert.Equal(DateTime.Today, state.DeliveryDate);
                Assert.Equal(BetaId, state.Recipient.Id);
                Assert.True(receiver.DocumentExists(sent.DocumentIdentity));
                // An unknown random id must give false, not an exception.
                Assert.False(receiver.DocumentExists(new DocumentIdentity(Guid.NewGuid().ToString())));
            }
        }

        [Fact]
        public void DownloadsTheSdIMessagesOfADocument()
        {
            DocumentState sent = Upload(Document("FT-6001", DateTime.Today), FlowType.SDI);

            // This client uses the parameterless constructor instead of Addresses().
            using (var sender = new HubSenderClient())
            {
                sender.Authenticate(Alfa, App);
                // Single makes the test fail unless exactly one message, the receipt, comes back.
                SdIMessage receipt = sender.DownloadMessages(sent.DocumentIdentity).Single();
                string content = Encoding.UTF8.GetString(receipt.File.Content);

                Assert.Equal("RC", receipt.Type);
                Assert.Equal(sent.DocumentIdentity.HubId, receipt.DocumentHubId);
                Assert.Equal(sent.ExternalState.Id, receipt.SdIIdentification);
                Assert.EndsWith("_RC_001.xml", receipt.FileName);
                // The receipt XML must name the uploaded file's hub name in its NomeFile element.
                Assert.Contains("<NomeFile>" + sent.FileMetadata.HubName + "</NomeFile>", content);
                // The hash must be the lowercase hex SHA-256 of the content bytes, so a 32-byte
                // digest becomes 64 hex characters.
                Assert.Equal(Convert.ToHexString(SHA256.HashData(receipt.File.Content)).ToLowerInvariant(), receipt.File.Metadata.Hash.Value);
            }
        }

        [Fact]
        public void ConvertsAnInvoiceToHtml()
        {
            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            {
                // The conversion is called without authenticating first, and it takes an Invoice
                // rather than a Document.
                string html = sender.ConvertInvoiceInHtmlFormat(Invoice("FT-9001", DateTime.Today));

                Assert.StartsWith("<!DOCTYPE html>", html);
                Assert.Contains("FT-9001", html);
            }
        }
    }
}
