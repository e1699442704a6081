/*
 * Drives the recipient side of the hub against the local stub. It lists document states through
 * several filters, downloads a CMS-signed file and unwraps it, and moves documents through
 * confirm, accept, reject and share. Each test first uploads fresh invoices as Alfa through
 * Upload, then inspects them as Beta or Gamma, finding them by HubId through Lists. Uploads
 * accumulate across tests, so the assertions check whether one specific document is present rather
 * than counting results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Xunit;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Model;
using static ZALVINIA.Hub.Tests.Soap;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>The receiving side on the SOAP stand-in: lists, downloads, answers and sharing.</summary>
    [Collection("hub")]
    public class SoapReceivingTests
    {
        private static bool Lists(IEnumerable<DocumentState> states, DocumentState document)
        {
            // Compares by HubId rather than by object, since each call returns its own state
            // objects.
            return states.Any(s => s.DocumentIdentity.HubId == document.DocumentIdentity.HubId);
        }

        [Fact]
        public void ListsStatesByFilterDateAvailabilityReceiptAndTerm()
        {
            // Lower bound for the changed-from filters below; both uploads happen after it.
            DateTime from = DateTime.Now.AddSeconds(-1);
            DocumentState fresh = Upload(Document("FT-4001", DateTime.Today), FlowType.B2B);
            // Dated 40 days back. The asserts expect it to be unavailable, and to be expired with
            // NoAnswer, while still changed after from.
            DocumentState old = Upload(Document("FT-4002", DateTime.Today.AddDays(-40)), FlowType.B2B);

            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            using (IHubReceiverClient receiver = Receiver(Beta))
            {
                sender.Authenticate(Alfa, App);
                Assert.True(Lists(sender.GetDocumentsStates(new DocumentFilter { SenderId = AlfaId, StatusType = DocumentFlowStatusType.AvailableOnHub }), fresh));
                Assert.False(Lists(sender.GetDocumentsStates(new DocumentFilter { SenderId = AlfaId, StatusType = DocumentFlowStatusType.AvailableOnHub }), old));
                // StatusActive = true keeps out the old, inactive document, even though it also
                // changed after from.
                Assert.True(Lists(sender.GetDocumentsStatesChangedFrom(new DocumentFilter { RecipientId = BetaId, StatusActive = true }, from), fresh));
                Assert.False(Lists(sender.GetDocumentsStatesChangedFrom(new DocumentFilter { RecipientId = BetaId, StatusActive = true }, from), old));
                // Without a status filter the old document does appear, so its absence above comes
                // from the filters.
                Assert.True(Lists(sender.GetDocumentsStates(from), old));

                Assert.True(Lists(receiver.GetAvailableDocumentsStates(), fresh));
                Assert.False(Lists(receiver.GetAvailableDocumentsStates(), old));
                Assert.True(Lists(receiver.GetAvailableDocumentsStates(DocumentType.B2B), fresh));
                // An SDI filter must miss a document sent on the B2B flow.
                Assert.False(Lists(receiver.GetAvailableDocumentsStates(DocumentType.SDI), fresh));
                Assert.True(Lists(receiver.GetAvailableDocumentsStates(new Recipient(BetaId)), fresh));
                Assert.False(Lists(receiver.GetAvailableDocumentsStates(new Recipient(GammaId)), fresh));
                Assert.True(Lists(receiver.GetAvailableDocumentsStates(from), fresh));
                // A start one minute in the future excludes everything uploaded so far.
                Assert.False(Lists(receiver.GetAvailableDocumentsStates(DateTime.Now.AddMinutes(1)), fresh));
                // Single fails the test if the old document is listed more than once or not at
                // all.
                DocumentState expired = receiver.GetExpiredTimeLimitDocumentsStates(from).Single(s => s.DocumentIdentity.HubId == old.DocumentIdentity.HubId);
                Assert.Equal(DocumentFlowStatusType.NoAnswer, expired.StatusType);
                Assert.False(expired.Active);
                // The received list lacks the fresh document until ConfirmDocumentDownload marks
                // it received.
                Assert.False(Lists(receiver.GetReceivedDocumentsStates(from), fresh));
                receiver.ConfirmDocumentDownload(fresh.DocumentIdentity);
                Assert.True(Lists(receiver.GetReceivedDocumentsStates(from), fresh));
            }
        }

        [Fact]
        public void DownloadsADocumentAndItsSignedFile()
        {
            byte[] xml = Invoice("FT-5001", DateTime.Today);
            byte[] p7m;
            // Builds a throwaway self-signed certificate valid from a day before now to a day
            // after. The invoice is then wrapped in an attached CMS signature, so the upload is a
            // .p7m file.
            using (RSA key = RSA.Create(2048))
            using (X509Certificate2 certificate = new CertificateRequest("CN=Alfa Forniture", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)))
            {
                var cms = new SignedCms(new ContentInfo(xml));
                cms.ComputeSignature(new CmsSigner(certificate));
                p7m = cms.Encode();
            }
            // Sent as FileType.Unknown on the SDI flow. The asserts expect the server to report
            // Delivered and the client to recognise the file as P7M.
            DocumentState sent = Upload(new Document(DateTime.Today, "FT-5001", "FT-5001.xml.p7m", p7m, FileType.Unknown), FlowType.SDI);

            using (var receiver = new HubReceiverClient())
            {
                receiver.Authenticate(Beta, App);
                Document document = receiver.DownloadDocument(sent.DocumentIdentity);
                File file = receiver.DownloadFile(sent.DocumentIdentity);
                // Strips the signature; DecodedContent must then equal the original unsigned xml
                // bytes.
                file.CalculateDecodedContent();

                Assert.Equal("FT-5001", document.Metadata.Number);
                Assert.Equal(DateTime.Today, document.Metadata.IssuedDate);
                Assert.Equal(DocumentFlowStatusType.Delivered, document.DocumentState.StatusType);
                // The document download returns the signed bytes unchanged.
                Assert.Equal(p7m, document.File.Content);
                Assert.Equal(sent.DocumentIdentity.HubId, file.HubId);
                Assert.True(file.IsP7M());
                Assert.Equal(xml, file.DecodedContent);
            }
        }

        [Fact]
        public void ConfirmsAcceptsRejectsAndShares()
        {
            DocumentState first = Upload(Document("FT-7001", DateTime.Today), FlowType.B2B);
            DocumentState second = Upload(Document("FT-7002", DateTime.Today), FlowType.B2B);

            using (IHubReceiverClient beta = Receiver(Beta))
            using (IHubReceiverClient gamma = Receiver(Gamma))
            {
                beta.ConfirmDocumentDownload(first.DocumentIdentity);
                Assert.Equal(DocumentFlowStatusType.ReceivedByRecipient, beta.GetDocumentState(first.DocumentIdentity).StatusType);
                // A second confirm of the same document must not throw.
                beta.ConfirmDocumentDownload(first.DocumentIdentity);
                // Accepting with a null second argument makes the state inactive, as checked
                // below.
                beta.AcceptDocument(first.DocumentIdentity, null);
                beta.RejectDocument(second.DocumentIdentity, "Prezzo diverso dall'ordine");

                DocumentState accepted = beta.GetDocumentState(first.DocumentIdentity);
                DocumentState rejected = beta.GetDocumentState(second.DocumentIdentity);
                Assert.Equal(DocumentFlowStatusType.Accepted, accepted.StatusType);
                Assert.False(accepted.Active);
                Assert.Equal(DocumentFlowStatusType.Refuse, rejected.StatusType);
                Assert.Equal("Prezzo diverso dall'ordine", rejected.Description);

                // Before sharing, GetDocumentState returns null for Gamma, which cannot see the
                // document.
                Assert.Null(gamma.GetDocumentState(first.DocumentIdentity));
                // Alfa is no accountant: the hub's refusal reaches the caller.
                Assert.Throws<FaultException<ZALVINIA.Hub.HubB2BWriteApi.ValidationException>>(() => beta.ShareDocument(first.DocumentIdentity, new Accountant(AlfaId)));
                // Beta's only signed-up accountant must be Gamma. Gamma's state check afterwards
                // shows the document now visible with its accepted status.
                beta.ShareDocument(first.DocumentIdentity, beta.GetSignedUpAccountants(BetaId).Single());
                Assert.Equal(DocumentFlowStatusType.Accepted, gamma.GetDocumentState(first.DocumentIdentity).StatusType);
            }
        }
    }
}
