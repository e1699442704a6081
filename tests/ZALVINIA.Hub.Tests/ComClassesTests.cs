/*
 * Drives the COM-visible sender, receiver, registry and VAT communication classes the way a COM
 * client would: each object is created without arguments, set up through its interface's
 * initialize or endpoint methods, then authenticated before any hub call. Outcomes come back as
 * result objects carrying IsOK and error text, and the tests check both the successful and the
 * failing paths. The accounts, ids and helpers (App, Alfa, Beta, Gamma, AlfaId, BetaId, Invoice,
 * Document, Upload, Addresses) come in through the static import of Soap. The class is in the
 * "hub" xUnit collection, so its tests do not run in parallel with the other tests of that
 * collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using ZALVINIA.Hub.Clients.Interop;
using ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients;
using ZALVINIA.Hub.Interop.ElectronicInvoicing.Model;
using ZALVINIA.Hub.Interop.Registries;
using ZALVINIA.Hub.Model;
using static ZALVINIA.Hub.Tests.Soap;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>
    /// The COM-visible classes as a COM client uses them: created without arguments, called through
    /// their COM interfaces, with the addresses they carry themselves. Their fixed SOAP host names
    /// reach the stand-in through the /etc/hosts lines that the test command adds; REST goes to the
    /// TsDigital stand-in.
    /// </summary>
    [Collection("hub")]
    public class ComClassesTests
    {
        /// <summary>What a COM client's CreateObject gives: the one class of the library registered under the ProgId.</summary>
        private static object CreateObject(string progId)
        {
            // Scans every type of the library that holds InvoiceSender for a ProgIdAttribute with
            // this value; Single throws when no type or more than one carries the ProgId, so the
            // test fails instead of picking one.
            return Activator.CreateInstance(typeof(InvoiceSender).Assembly.GetTypes().Single(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId));
        }

        /// <summary>
        /// Alfa is both transmitter and sender and Beta the recipient; the number doubles as the
        /// file name stem, so number "X" uploads "X.xml" and, with a PDF, "X.pdf".
        /// </summary>
        private static UploadInvoiceResult SendInvoice(IInvoiceSender sender, string number, string flowType, bool withPdf)
        {
            byte[] content = Invoice(number, DateTime.Today);
            // Without a PDF an empty array is still passed, because the ref parameter needs a
            // variable; the attachment name is then null.
            byte[] pdf = withPdf ? Pdf : new byte[0];
            return sender.UploadInvoice(AlfaId, AlfaId, BetaId, DateTime.Today, number, flowType, number + ".xml", ref content, withPdf ? number + ".pdf" : null, ref pdf);
        }

        /// <summary>
        /// The four rows cover every pairing of SOAP or REST with stage or production.
        /// </summary>
        [Theory]
        [InlineData(true, true)]
        [InlineData(false, true)]
        [InlineData(true, false)]
        [InlineData(false, false)]
        public void InvoiceSenderUploadsOnEachFlowAndReadsTheState(bool soap, bool onStage)
        {
            IInvoiceSender sender = new InvoiceSender();
            if (soap)
                sender.SoapInitialize(App, onStage);
            else
                sender.RestInitialize(App, "1.0", "tests-agent", "item-1", onStage);
            // The prefix encodes protocol and environment plus six hex characters of a new GUID,
            // e.g. "COM-ST-1a2b3c-" for SOAP on stage, so numbers from different rows and runs do
            // not collide.
            string prefix = "COM-" + (soap ? "S" : "R") + (onStage ? "T" : "P") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + "-";

            Assert.Equal(soap, sender.SOAP);
            Assert.Equal(onStage, sender.OnStage);
            Assert.True(sender.Authenticate(Alfa.Username, Alfa.Password, null, App).IsOK);
            foreach (string flowType in new[] { "SDI", "SDIPA", "SDIPR", "B2B" })
            {
                // Only the plain SDI flow is sent without a PDF; the other three flows carry one.
                UploadInvoiceResult uploaded = SendInvoice(sender, prefix + flowType, flowType, flowType != "SDI");
                Assert.True(uploaded.IsOK, uploaded.Error?.Description);
                Assert.Equal(prefix + flowType, uploaded.UploadedInvoice.DocumentNumber);

                InvoiceStateResult state = sender.GetInvoiceState(uploaded.UploadedInvoice.HubId);
                Assert.True(state.IsOK, state.Error?.Description);
                Assert.Equal(BetaId, state.UploadedInvoiceState.RecipientId);
                // B2B invoices are expected to wait on the hub as A_DISPOSIZIONE, while every SDI
                // variant is expected to read CONSEGNATA right after upload.
                Assert.Equal(flowType == "B2B" ? "A_DISPOSIZIONE" : "CONSEGNATA", state.UploadedInvoiceState.StatusName);
            }
            sender.Close();
        }

        [Fact]
        public void InvoiceSenderReturnsFailuresInItsResults()
        {
            IInvoiceSender sender = new InvoiceSender();
            sender.SoapInitialize(App, true);

            // A wrong password comes back as a result with IsOK false and a description, not as an
            // exception; an upload attempted after that refusal is also just a failed result.
            var refused = sender.Authenticate(Alfa.Username, "wrong", null, App);
            Assert.False(refused.IsOK);
            Assert.False(string.IsNullOrEmpty(refused.ErrorDescription));
            Assert.False(SendInvoice(sender, "COM-NOAUTH", "SDI", false).IsOK);
            Assert.True(sender.Authenticate(Alfa.Username, Alfa.Password, null, App).IsOK);
            // The SOAP hub finds no document and the sender returns no result; REST refuses the id.
            Assert.Null(sender.GetInvoiceState("hub-id-that-does-not-exist"));
            sender.Close();

            IInvoiceSender rest = new InvoiceSender();
            rest.RestInitialize(App, "1.0", "tests-agent", "item-1", true);
            rest.Authenticate(Alfa.Username, Alfa.Password, null, App);
            // Over REST the unknown id gives a failed result whose description quotes the id.
            InvoiceStateResult unknown = rest.GetInvoiceState("hub-id-that-does-not-exist");
            Assert.False(unknown.IsOK);
            Assert.Contains("hub-id-that-does-not-exist", unknown.Error.Description);
            rest.Close();
        }

        [Fact]
        public void InvoiceReceiverListsTheAvailableInvoicesSentToItsCompanies()
        {
            // The window starts a second early so both uploads below fall inside it.
            DateTime from = DateTime.Now.AddSeconds(-1);
            string number = "COM-RCV-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // These uploads go through the imported helper, not through the COM class; the B2B
            // invoice should be offered to Beta, the SDI one should not.
            DocumentState available = Upload(Document(number, DateTime.Today), FlowType.B2B);
            DocumentState sentToSdI = Upload(Document(number + "-SDI", DateTime.Today), FlowType.SDI);

            var receiver = (IInvoiceReceiver)CreateObject("ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients.InvoiceReceiver");
            Assert.True(receiver.Authenticate(Beta.Username, Beta.Password, null, App).IsOK);
            ReceivingInvoicesResult result = receiver.GetAvailableInvoices(from);

            Assert.True(result.IsOK);
            // Both uploaded numbers start with this prefix, so Single here also proves the "-SDI"
            // invoice was left out of the listing.
            ReceivedInvoice invoice = Assert.Single(result.ReceivedInvoices, i => i.DocumentNumber.StartsWith(number));
            Assert.Equal(available.DocumentIdentity.HubId, invoice.HubId);
            Assert.Equal(AlfaId, invoice.SenderId);
            Assert.DoesNotContain(result.ReceivedInvoices, i => i.HubId == sentToSdI.DocumentIdentity.HubId);

            // Gamma signs in on a second receiver and must not see the invoice addressed to Beta's
            // company.
            IInvoiceReceiver other = new InvoiceReceiver();
            other.Authenticate(Gamma.Username, Gamma.Password, null, App);
            Assert.DoesNotContain(other.GetAvailableInvoices(from).ReceivedInvoices, i => i.HubId == invoice.HubId);
            receiver.Close();
            other.Close();
        }

        [Fact]
        public void RegistryServiceGivesCompanyIdsBySignInAndByTokenOnStage()
        {
            // The concrete object is kept next to the interface because SwitchToStage and OnStage
            // are called on it directly.
            var service = new RegistryService();
            IRegistryService registry = service;
            registry.Initialize(App, "1.0", "tests-agent", "item-1", false);

            var signedIn = registry.Authenticate(Beta.Username, Beta.Password);
            Assert.True(signedIn.IsOK);
            string betaCompanyId = registry.GetTsDigitalCompanyId(BetaId);
            Assert.Equal("c0a1f000-0000-4000-8000-000000000002", betaCompanyId);

            // After switching to stage, the token from the production sign-in is set instead of
            // signing in again; the lookup by the bare number without the IT prefix must give the
            // same company id as BetaId did.
            service.SwitchToStage();
            Assert.True(service.OnStage);
            registry.SetAuthentication(signedIn.SecurityToken);
            Assert.Equal(betaCompanyId, registry.GetTsDigitalCompanyId("09876543210"));
            registry.Close();
        }

        [Fact]
        public void VATDataCommSenderSendsTheDecodedFileAndReadsItsState()
        {
            // The supply code, fiscal code, tax year and quarter in this XML are the values the
            // state read back later must echo.
            string xml = "<Fornitura><Intestazione><CodiceFornitura>IVP18</CodiceFornitura></Intestazione><Comunicazione><Frontespizio>" +
                "<CodiceFiscale>01234567890</CodiceFiscale><AnnoImposta>2026</AnnoImposta></Frontespizio>" +
                "<DatiContabili><Modulo><Trimestre>2</Trimestre></Modulo></DatiContabili></Comunicazione></Fornitura>";
            var communication = (ZALVINIA.Hub.Model.Interop.VATDataComm)CreateObject("ZALVINIA.Hub.Model.Interop.VATDataComm");
            communication.CompanyFiscalCode = "01234567890";
            communication.FileName = "IT01234567890_LI_COM02.xml";
            // The content is handed over as Base64 text; the FileType, Year and Period read back
            // below show the sender works from the decoded XML.
            communication.FileContent = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml));
            communication.ReferenceYear = 2026;
            communication.ReferenceQuarter = 2;
            IVATDataCommSender sender = new VATDataCommSender();
            // The endpoints are set explicitly here rather than taken from the class's own fixed
            // host names.
            sender.SetWebServicesEndpoints(Addresses().AuthenticationServiceAddress, Addresses().VATDataCommServiceAddress);

            Assert.True(sender.Authenticate(Alfa.Username, Alfa.Password, null, App).IsOK);
            var sent = sender.SendVATDataComm(AlfaId, AlfaId, communication);
            Assert.True(sent.IsOK, sent.ErrorDescription);
            var state = sender.GetVATDataCommState(sent.HubId);

            // The SrId of the state must equal the IdFile the send returned.
            Assert.Equal(sent.IdFile, state.SrId);
            Assert.Equal("IVP18", state.FileType);
            Assert.Equal("2026", state.Year);
            Assert.Equal("2", state.Period);
            Assert.Equal(AlfaId, state.SenderId);
            sender.Close();
        }
    }
}
