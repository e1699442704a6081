/*
 * Drives the REST sender, receiver, VAT communication and registry clients end to end against the
 * hub, built both through their factories and through direct constructors. Alfa sends and Beta
 * receives; each test makes fresh random document numbers and takes a start time before uploading,
 * so listings can be narrowed to its own invoices even with other runs' data present. Every client
 * is disposed by a using block and is authenticated, by password or token, before its first hub
 * call. The last tests pin which interface members throw NotSupportedException over REST and which
 * exceptions signal a wrong password, an unknown hub id or an unknown fiscal id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Clients.Registries;
using ZALVINIA.Hub.Interop;
using ZALVINIA.Hub.Model;
using File = ZALVINIA.Hub.Model.File;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>
    /// The REST clients and their factories as a caller uses them, over the TsDigital
    /// stand-in (stubs/TsDigital, accounts from stubs/hub-data.json).
    /// </summary>
    public class RestClientTests
    {
        /// <summary>
        /// The application name sent with each sign-in; the two ids are the sending and receiving
        /// companies as VAT numbers with the IT prefix.
        /// </summary>
        private const string App = "ZALVINIA-TESTS";
        private const string AlfaId = "IT01234567890";
        private const string BetaId = "IT09876543210";
        private static readonly Credential Alfa = new Credential("alfa.sender", "Alfa-2026");
        private static readonly Credential Beta = new Credential("beta.recipient", "Beta-2026");

        /// <summary>
        /// Stage and production addresses come from the same factory; only the onStage flag
        /// differs.
        /// </summary>
        private static ServicesAddress StageAddress()
        {
            return new ServicesAddressFactory(onStage: true).CreateServiceAddress();
        }

        private static ServicesAddress ProductionAddress()
        {
            return new ServicesAddressFactory().CreateServiceAddress();
        }

        private static string NewNumber()
        {
            // "R" plus ten hex characters of a new GUID, e.g. "R3f9a0c1b2d", different on each
            // call.
            return "R" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        private static byte[] InvoiceXml(string number)
        {
            // A minimal invoice; its Numero is what the HTML rendering and the SdI receipt are
            // later searched for.
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><FatturaElettronica versione=\"FPR12\">"
                + "<Numero>" + number + "</Numero><ImportoTotaleDocumento>122.00</ImportoTotaleDocumento></FatturaElettronica>");
        }

        private static Document NewInvoice(string number)
        {
            // Issued 1 June 2026 with file name "IT01234567890_<number>.xml", later expected back
            // as FileMetadata.Name; the small PDF attachment makes HasAttachments true on the
            // receiving side.
            var document = new Document(new DateTime(2026, 6, 1), number, AlfaId + "_" + number + ".xml", InvoiceXml(number), FileType.XML);
            document.AddAttachment(FileType.PDF, "order.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 order " + number));
            return document;
        }

        private static DocumentState Upload(IHubSenderClient sender, string number, FlowType flowType)
        {
            // Always Alfa to Beta with Alfa as transmitter; only the DocumentState part of the
            // upload result is returned.
            return sender.UploadDocument(new Transmitter(AlfaId), new Sender(AlfaId), new Recipient(BetaId), NewInvoice(number), new FlowFactory().Create(flowType)).DocumentState;
        }

        [Fact]
        public void SignInReusesAValidTokenAndSetAuthenticationSignsInWithAToken()
        {
            using (IHubSenderClient sender = SenderFactory.Create(App, StageAddress()))
            using (IHubSenderClient withToken = new HubSenderClientRest(App, "tests-agent", "1.0", "item-1"))
            using (IHubSenderClient withUnknownToken = new HubSenderClientRest(App, "tests-agent", "1.0", "item-1"))
            {
                // Password sign-in returns the token that the rest of the test reuses.
                string token = sender.Authenticate(Alfa, App);
                Assert.False(string.IsNullOrEmpty(token));
                // A valid token is reused without checking the password; an unknown one falls back to it.
                Assert.Equal(token, sender.Authenticate(new Credential(Alfa.Username, "not-the-password", token), App));
                string renewed = sender.Authenticate(new Credential(Alfa.Username, Alfa.Password, "unknown-token"), App);
                // The fallback is a fresh password sign-in, so it yields a different token.
                Assert.NotEqual(token, renewed);

                // This client never signs in with a password; the token alone must allow listing,
                // and every state listed under Alfa's filter has Alfa as sender.
                withToken.SetAuthentication(Alfa, token, App);
                Assert.All(withToken.GetDocumentsStatesChangedFrom(new DocumentFilter { SenderId = AlfaId }, DateTime.UtcNow.AddHours(-1)),
                    state => Assert.Equal(AlfaId, state.Sender.Id));
                // Setting an unknown token does not fail by itself; the first hub call then throws
                // UnauthorizedAccessException.
                withUnknownToken.SetAuthentication(Alfa, "unknown-token", App);
                Assert.Throws<UnauthorizedAccessException>(() => withUnknownToken.GetDocumentsStatesChangedFrom(new DocumentFilter(), DateTime.UtcNow));
            }
        }

        [Fact]
        public void SenderUploadsAnInvoiceWithAnAttachmentReadsItsStateAndConvertsItToHtml()
        {
            string number = NewNumber();
            DateTime from = DateTime.UtcNow;
            using (IHubSenderClient sender = SenderFactory.Create(App, ProductionAddress(), 3072))
            {
                sender.Authenticate(Alfa, App);
                // Conversion needs no upload; the HTML shows the number after a bold "Numero"
                // label.
                string html = sender.ConvertInvoiceInHtmlFormat(InvoiceXml(number));
                Assert.Contains("<b>Numero</b>: " + number, html);

                // An SDIPR upload is expected back at once as Delivered, with hub status
                // "INVIATO", its longer displayed name and SdI results already present.
                DocumentState uploaded = Upload(sender, number, FlowType.SDIPR);
                Assert.Equal(number, uploaded.DocumentMetadata.Number);
                Assert.Equal(DocumentFlowStatusType.Delivered, uploaded.StatusType);
                Assert.Equal("INVIATO", uploaded.HubStatusName);
                Assert.Equal("EMESSA (RECAPITATA AL DESTINATARIO)", uploaded.DisplayedStatusName);
                Assert.True(uploaded.HasSdIResults);

                // Reading the state again gives the same timestamp; Name keeps the uploaded file
                // name while HubName is the hub's own name starting with the transmitter id and
                // "_".
                DocumentState state = sender.GetDocumentState(uploaded.DocumentIdentity);
                Assert.Equal(uploaded.Timestamp, state.Timestamp);
                Assert.Equal(BetaId, state.Recipient.Id);
                Assert.Equal(AlfaId + "_" + number + ".xml", state.FileMetadata.Name);
                Assert.StartsWith(AlfaId + "_", state.FileMetadata.HubName);
                Assert.NotNull(state.DeliveryDate);
                Assert.True(state.Active);

                // Single over the states changed since the start time proves the upload is listed
                // exactly once.
                DocumentState changed = Assert.Single(sender.GetDocumentsStatesChangedFrom(new DocumentFilter { SenderId = AlfaId }, from),
                    s => s.DocumentIdentity.HubId == uploaded.DocumentIdentity.HubId);
                Assert.Equal(DocumentFlowStatusType.Delivered, changed.StatusType);
            }
        }

        [Fact]
        public void RecipientSeesChangesDownloadsReadsMessagesConfirmsAcceptsAndRejects()
        {
            string number = NewNumber();
            DateTime from = DateTime.UtcNow;
            DocumentIdentity[] ids;
            using (IHubSenderClient sender = new HubSenderClientRest(App, StageAddress()))
            {
                sender.Authenticate(Alfa, App);
                // One SDI bundle with two invoices, numbers ending "-1" and "-2"; the download
                // below checks that ids[0] is the "-1" invoice.
                var bundle = new DocumentBundle { Transmitter = new Transmitter(AlfaId), Sender = new Sender(AlfaId), Recipient = new Recipient(BetaId), Flow = new FlowFactory().Create(FlowType.SDI) };
                bundle.AddDocument(NewInvoice(number + "-1"));
                bundle.AddDocument(NewInvoice(number + "-2"));
                ids = sender.UploadDocumentBundle(bundle).DocumentsStates.Select(s => s.DocumentIdentity).ToArray();
            }

            using (IHubReceiverClient receiver = ReceiverFactory.Create(App, StageAddress(), 3072))
            {
                receiver.Authenticate(Beta, App);
                // Only this test's two ids are kept, because other invoices sent to Beta may also
                // have changed since the start time.
                List<DocumentState> changes = receiver.GetDocumentsChangedFrom(new DocumentFilter { RecipientId = BetaId }, from)
                    .Where(s => ids.Any(id => id.HubId == s.DocumentIdentity.HubId)).ToList();
                Assert.Equal(2, changes.Count);
                Assert.All(changes, s => { Assert.Equal(AlfaId, s.Sender.Id); Assert.Equal("INVIATO", s.StatusName); Assert.True(s.HasAttachments); });
                Assert.True(receiver.DocumentExists(ids[0]));

                Document document = receiver.DownloadDocument(ids[0]);
                Assert.Equal(number + "-1", document.Metadata.Number);
                Assert.Equal(InvoiceXml(number + "-1"), document.File.Content);
                Assert.Equal(DocumentFlowStatusType.Delivered, document.DocumentState.StatusType);
                // DownloadFile gives only the main file with its uploaded name; as plain XML it
                // has no decoded content.
                File file = receiver.DownloadFile(ids[0]);
                Assert.Equal(AlfaId + "_" + number + "-1.xml", file.Metadata.Name);
                Assert.Equal(InvoiceXml(number + "-1"), file.Content);
                file.CalculateDecodedContent();
                Assert.Null(file.DecodedContent);

                // Exactly one SdI message is expected for the first invoice: a receipt of type
                // "RC" whose file names the invoice number.
                SdIMessage message = Assert.Single(receiver.DownloadMessages(ids[0]));
                Assert.Equal("RC", message.Type);
                Assert.Equal(ids[0].HubId, message.DocumentHubId);
                Assert.Contains("<NumeroFattura>" + number + "-1</NumeroFattura>", Encoding.UTF8.GetString(message.File.Content));

                // Confirming the download moves the invoice to Downloaded before it is accepted;
                // the accepted one stops being active and the rejection reason shows up in the
                // other's description.
                receiver.ConfirmDocumentDownload(ids[0]);
                Assert.Equal(DocumentFlowStatusType.Downloaded, receiver.GetDocumentState(ids[0]).StatusType);
                receiver.AcceptDocument(ids[0], "ok");
                receiver.RejectDocument(ids[1], "wrong amount");
                DocumentState accepted = receiver.GetDocumentState(ids[0]);
                DocumentState rejected = receiver.GetDocumentState(ids[1]);
                Assert.Equal(DocumentFlowStatusType.Accepted, accepted.StatusType);
                Assert.False(accepted.Active);
                Assert.Equal(DocumentFlowStatusType.Refuse, rejected.StatusType);
                Assert.Contains("wrong amount", rejected.Description);
            }
        }

        [Fact]
        public void VATCommunicationAndBundleAreSentAndAStateRead()
        {
            ServicesAddress address = StageAddress();
            // Both clients are built over the same ServicesAddress object; the factory appends
            // "|agent|version|item" to its authentication address, and the assert shows the second
            // creation does not append it again.
            using (IVATDataCommSenderClient client = VATDataCommSenderClientFactory.Create(App, "tests-agent", "1.0", "item-1", address))
            using (IVATDataCommSenderClient reader = VATDataCommSenderClientFactory.Create(App, "tests-agent", "1.0", "item-1", address))
            {
                // Both clients give the address the same extra parameters, once.
                Assert.Equal(StageAddress().AuthenticationServiceAddress + "|tests-agent|1.0|item-1", address.AuthenticationServiceAddress);
                client.Authenticate(Alfa, App);
                SendingVATDataCommResult single = client.SendVATDataComm(new Transmitter(AlfaId), new Sender(AlfaId), NewVATDataComm(1));
                Assert.True(single.IsOK);
                // The returned Url ends with the new hub id.
                Assert.EndsWith(single.HubId, single.Url);

                var bundle = new VATDataCommBundle { Transmitter = new Transmitter(AlfaId), Sender = new Sender(AlfaId) };
                bundle.AddDataComm(NewVATDataComm(2));
                bundle.AddDataComm(NewVATDataComm(3));
                List<SendingVATDataCommResult> results = client.SendVATDataCommBundle(bundle).ToList();
                Assert.Equal(2, results.Count);
                // The single send and the two bundle sends must yield three distinct hub ids.
                Assert.Equal(3, results.Append(single).Select(r => r.HubId).Distinct().Count());

                // A separately authenticated client reads a state sent by the other client.
                reader.Authenticate(Alfa, App);
                VATDataCommState state = reader.GetVATDataCommState(results[1].HubId);
                Assert.Equal(results[1].HubId, state.HubId);
                Assert.Equal(results[1].IdFile, state.SrId);
                Assert.Equal("IVP18", state.FileType);
                Assert.Equal("2026", state.Year);
                // Each field comes from the third communication: supply code, year, quarter "3",
                // file name "LIPE_Q3.xml" and the fiscal code without the IT prefix.
                Assert.Equal("3", state.Period);
                Assert.Equal("LIPE_Q3.xml", state.FileName);
                Assert.Equal("01234567890", state.FiscalCode);
                Assert.Equal(AlfaId, state.Sender.Id);
                Assert.Equal("INVIATO", state.Status);
            }
        }

        private static VATDataComm NewVATDataComm(int quarter)
        {
            // The quarter appears both in the XML and in the file name, so a state can be matched
            // to its communication either way.
            string xml = "<Fornitura><CodiceFornitura>IVP18</CodiceFornitura><AnnoImposta>2026</AnnoImposta><Trimestre>" + quarter + "</Trimestre></Fornitura>";
            return new VATDataComm
            {
                CompanyFiscalCode = "01234567890",
                File = new File { Metadata = new FileMetadata { Name = "LIPE_Q" + quarter + ".xml" }, Content = Encoding.UTF8.GetBytes(xml) }
            };
        }

        [Fact]
        public void RegistryGivesACompanyIdByFiscalIdWithSignInOrAToken()
        {
            // One registry comes from the factory on stage, the other from the constructor on
            // production; the token from the gamma sign-in is then set on the second without a
            // password.
            using (IHubRegistryClient registry = RegistryFactory.Create(App, StageAddress()))
            using (IHubRegistryClient withToken = new HubRegistryClient(App, ProductionAddress()))
            {
                string token = registry.Authenticate(new Credential("studio.gamma", "Gamma-2026"));
                // The gamma account looks up Beta's company by the prefixed id and, below, Alfa's
                // by the bare number.
                Assert.Equal("c0a1f000-0000-4000-8000-000000000002", registry.GetTsDigitalCompanyId(BetaId));

                withToken.SetAuthentication(token);
                Assert.Equal("c0a1f000-0000-4000-8000-000000000001", withToken.GetTsDigitalCompanyId("01234567890"));
            }
        }

        [Fact]
        public void AWrongPasswordFails()
        {
            using (IHubSenderClient sender = SenderFactory.Create(App, StageAddress()))
            {
                // A wrong password throws at sign-in rather than returning an empty token.
                Assert.Throws<UnauthorizedAccessException>(() => sender.Authenticate(new Credential(Alfa.Username, "Wrong-2026"), App));
            }
        }

        [Fact]
        public void AnUnknownHubIdDoesNotExistAndHasNoState()
        {
            using (IHubReceiverClient receiver = ReceiverFactory.Create(App, ProductionAddress()))
            {
                receiver.Authenticate(Beta, App);
                // A random GUID as hub id: DocumentExists answers false, while GetDocumentState
                // throws KeyNotFoundException.
                var unknown = new DocumentIdentity(Guid.NewGuid().ToString());
                Assert.False(receiver.DocumentExists(unknown));
                Assert.Throws<KeyNotFoundException>(() => receiver.GetDocumentState(unknown));
            }
        }

        [Fact]
        public void AnUnknownFiscalIdFailsWithTheLibrarysMessage()
        {
            using (IHubRegistryClient registry = new HubRegistryClient(App, "tests-agent", "1.0", "item-1"))
            {
                registry.Authenticate(Alfa);
                // Assert.Throws matches the exact type, so the failure must be a plain Exception,
                // not a subclass, carrying this exact message.
                Exception error = Assert.Throws<Exception>(() => registry.GetTsDigitalCompanyId("IT99999999999"));
                Assert.Equal("GetTsDigitalCompanyId: azienda con identificativo fiscale IT99999999999 non trovata su TS Digital", error.Message);
            }
        }

        [Fact]
        public void MembersAddedByTheMergedInterfacesMapToHubRestOrThrowNotSupported()
        {
            string number = NewNumber();
            DateTime from = DateTime.UtcNow;
            using (IHubSenderClient sender = new HubSenderClientRest(App, ProductionAddress(), 3072))
            using (IHubReceiverClient receiver = new HubReceiverClientRest(App, "tests-agent", "1.0", "item-1"))
            {
                sender.Authenticate(Alfa, App);
                DocumentIdentity id = Upload(sender, number, FlowType.B2B).DocumentIdentity;
                // The DateTime overload of GetDocumentsStates works over REST and lists the new
                // B2B invoice as AvailableOnHub, while the DocumentFilter overload and the
                // accountants lookup throw NotSupportedException.
                DocumentState sent = Assert.Single(sender.GetDocumentsStates(from), s => s.DocumentIdentity.HubId == id.HubId);
                Assert.Equal(DocumentFlowStatusType.AvailableOnHub, sent.StatusType);
                Assert.Throws<NotSupportedException>(() => sender.GetDocumentsStates(new DocumentFilter()));
                Assert.Throws<NotSupportedException>(() => sender.GetSignedUpAccountants(AlfaId));

                receiver.Authenticate(Beta, App);
                // The receiver, built without an address, still reads the state of the invoice the
                // sender uploaded.
                DocumentState state = receiver.GetDocumentState(id);
                Assert.Equal(number, state.DocumentMetadata.Number);
                Assert.Equal(DocumentFlowStatusType.AvailableOnHub, state.StatusType);
                // Every listing and sharing member of the receiver shown here throws
                // NotSupportedException, whatever its argument.
                Assert.Throws<NotSupportedException>(() => receiver.GetAvailableDocumentsStates());
                Assert.Throws<NotSupportedException>(() => receiver.GetAvailableDocumentsStates(DocumentType.B2B));
                Assert.Throws<NotSupportedException>(() => receiver.GetAvailableDocumentsStates(new Recipient(BetaId)));
                Assert.Throws<NotSupportedException>(() => receiver.GetAvailableDocumentsStates(from));
                Assert.Throws<NotSupportedException>(() => receiver.GetReceivedDocumentsStates(from));
                Assert.Throws<NotSupportedException>(() => receiver.GetExpiredTimeLimitDocumentsStates(from));
                Assert.Throws<NotSupportedException>(() => receiver.GetSignedUpAccountants(BetaId));
                Assert.Throws<NotSupportedException>(() => receiver.ShareDocument(id, new Accountant("IT05555555555")));
            }
        }
    }
}
