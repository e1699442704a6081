/*
 * Covers the registry queries, VAT data communications, tracing switches and TLS-taking
 * constructors against the local stub. Communication builds a minimal VAT file per quarter, and
 * the server reports that quarter back as Period. The tracing test writes a configuration file and
 * flips an appSettings key. It then reads the request, response and call-log files the clients
 * write into the library's folder, so it changes files shared with every client in the process.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Model;
using static ZALVINIA.Hub.Tests.Soap;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>The registry, VAT data communications, tracing and the TLS constructors on the SOAP stand-in.</summary>
    [Collection("hub")]
    public class SoapRegistryVatTraceTests
    {
        /// <summary>
        /// Folder of the client library assembly, where the trace configuration is read and the
        /// trace files are written.
        /// </summary>
        private static readonly string LibraryFolder = Path.GetDirectoryName(typeof(HubSenderClient).Assembly.Location);

        private static VATDataComm Communication(int quarter)
        {
            // The quarter goes into both Trimestre and the file name, so each call yields a
            // distinct file.
            string xml = "<Fornitura><Intestazione><CodiceFornitura>IVP18</CodiceFornitura></Intestazione><Comunicazione><Frontespizio>" +
                "<CodiceFiscale>01234567890</CodiceFiscale><AnnoImposta>2026</AnnoImposta></Frontespizio>" +
                "<DatiContabili><Modulo><Trimestre>" + quarter + "</Trimestre></Modulo></DatiContabili></Comunicazione></Fornitura>";
            return new VATDataComm
            {
                CompanyFiscalCode = "01234567890",
                File = new Model.File { Metadata = new FileMetadata { Name = "IT01234567890_LI_0000" + quarter + ".xml" }, Content = Encoding.UTF8.GetBytes(xml) }
            };
        }

        [Fact]
        public void ListsSignedUpCompaniesPageByPageAndAccountants()
        {
            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            {
                sender.Authenticate(Alfa, App);
                // Filtering by one id returns exactly one company, used for the detail asserts
                // below.
                Company beta = sender.GetSignedUpCompanies(new[] { BetaId }, null, 0, 10).Single();

                // Page 0 of size 2 gives the first two ids and page 1 the remaining one, in the
                // order Alfa, Beta, Gamma.
                Assert.Equal(new[] { AlfaId, BetaId }, sender.GetSignedUpCompanies(null, null, 0, 2).Select(c => c.VatTaxId));
                Assert.Equal(new[] { GammaId }, sender.GetSignedUpCompanies(null, null, 1, 2).Select(c => c.VatTaxId));
                // A change-date lower bound drops Alfa and keeps the two companies changed on or
                // after it.
                Assert.Equal(new[] { BetaId, GammaId }, sender.GetSignedUpCompanies(null, new DateTime(2026, 3, 1), 0, 10).Select(c => c.VatTaxId));
                Assert.Equal("Beta Servizi S.p.A.", beta.CompanyName);
                Assert.Equal("09876543210", beta.FiscalCode);
                Assert.Equal("Torino", beta.LegalResidence.City);
                // .Date drops the time part, so only the day is compared.
                Assert.Equal(new DateTime(2026, 3, 2), beta.LastChangeDate.Date);
                Assert.Equal("Studio Gamma Commercialisti", sender.GetSignedUpAccountants(AlfaId).Single().CompanyName);
            }
        }

        [Fact]
        public void SendsVatCommunicationsAndReadsTheirState()
        {
            var bundle = new VATDataCommBundle { Transmitter = new Transmitter(AlfaId), Sender = new Sender(AlfaId) };
            // Quarters 2 and 3 go into the bundle; quarter 1 is sent alone below.
            bundle.AddDataComm(Communication(2));
            bundle.AddDataComm(Communication(3));

            using (var client = new VATDataCommSenderClient(Addresses()))
            {
                client.Authenticate(Alfa, App);
                SendingVATDataCommResult sent = client.SendVATDataComm(new Transmitter(AlfaId), new Sender(AlfaId), Communication(1));
                SendingVATDataCommResult[] bundled = client.SendVATDataCommBundle(bundle).ToArray();
                VATDataCommState state = client.GetVATDataCommState(sent.HubId);

                Assert.True(sent.IsOK);
                // Each bundled communication gets its own hub id.
                Assert.Equal(2, bundled.Select(r => r.HubId).Distinct().Count());
                Assert.Equal(sent.IdFile, state.SrId);
                Assert.Equal("2026", state.Year);
                Assert.Equal("1", state.Period);
                // Results follow the order of AddDataComm, so the second result is quarter 3.
                Assert.Equal("3", client.GetVATDataCommState(bundled[1].HubId).Period);
                Assert.Equal("IVP18", state.FileType);
                Assert.Equal("IT01234567890_LI_00001.xml", state.FileName);
                Assert.Equal("01234567890", state.FiscalCode);
                Assert.Equal(AlfaId, state.Sender.Id);
                Assert.Equal(App, state.ApplicationName);
            }
        }

        [Fact]
        public void TracesSoapMessagesAndOperationCalls()
        {
            // Enables call tracing for upload, state reads and message downloads through a file in
            // the library folder; it is deleted later in the test.
            string configuration = Path.Combine(LibraryFolder, "AgyoConnectorConfig.xml");
            System.IO.File.WriteAllText(configuration,
                "<configuration><traceUploadDocumentCall enabled=\"true\"/><traceGetDocumentStateCall enabled=\"true\"/><traceDownloadMessagesCall enabled=\"true\"/></configuration>");
            // Clears old trace files so the asserts cannot pass on output from an earlier run.
            // File.Delete does not throw when a file is missing.
            foreach (string trace in new[] { "OperationsCallsTrace.log", "request.xml", "response.xml" })
                System.IO.File.Delete(Path.Combine(LibraryFolder, trace));

            using (var client = new VATDataCommSenderClient())
            using (var hub = new Clients.Hub(Addresses()) { EnableOperationsCallsTrace = true })
            {
                // Turns on writing request.xml and response.xml for this client. The asserts read
                // the last pair, which comes from GetVATDataCommState.
                client.ActivateTraceSoapMessage();
                client.Authenticate(Alfa, App);
                string hubId = client.SendVATDataComm(new Transmitter(AlfaId), new Sender(AlfaId), Communication(4)).HubId;
                client.GetVATDataCommState(hubId);
                Assert.Contains("getInvioFileData", System.IO.File.ReadAllText(Path.Combine(LibraryFolder, "request.xml")));
                Assert.Contains(hubId, System.IO.File.ReadAllText(Path.Combine(LibraryFolder, "response.xml")));

                hub.Authenticate(Alfa, App);
                DocumentState sent = hub.UploadDocument(new Transmitter(AlfaId), new Sender(AlfaId), new Recipient(BetaId), Document("FT-1101", DateTime.Today), new Flow(FlowType.SDI, null));
                hub.GetDocumentState(sent.DocumentIdentity);
                // These three hub calls match the three switches in the configuration and produce
                // the log entries checked at the end.
                hub.DownloadMessages(sent.DocumentIdentity);
            }

            // The SoapMessageTracer setting turns tracing on for every client built afterwards.
            SetSoapMessageTracer("true");
            // The setting is saved to the config file, so finally restores it even when the assert
            // fails. Otherwise it would leak into later runs.
            try
            {
                using (var sender = new HubSenderClient())
                    sender.Authenticate(Beta, App);
                // The freshly built client traced its Authenticate call without
                // ActivateTraceSoapMessage, which shows the setting is picked up when a client is
                // built.
                Assert.Contains("verifyDigest", System.IO.File.ReadAllText(Path.Combine(LibraryFolder, "request.xml")));
            }
            finally
            {
                SetSoapMessageTracer("false");
            }
            System.IO.File.Delete(configuration);
            // Each traced call writes Input and Output entries under the service operation's name
            // rather than the client method's name.
            string log = System.IO.File.ReadAllText(Path.Combine(LibraryFolder, "OperationsCallsTrace.log"));
            Assert.Contains("uploadFiles - Input", log);
            Assert.Contains("listFiles - Output", log);
            Assert.Contains("downloadMessages - Output", log);
        }

        private static void SetSoapMessageTracer(string value)
        {
            // Opens the test host's own exe config. The SoapMessageTracer key must already exist
            // in appSettings, or the indexer returns null and the next line throws.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings["SoapMessageTracer"].Value = value;
            configuration.Save(ConfigurationSaveMode.Modified);
            // Without RefreshSection, later ConfigurationManager reads would see the cached value
            // instead of the saved one.
            ConfigurationManager.RefreshSection("appSettings");
        }

        [Fact]
        public void TlsConstructorsSetTheProtocolAndSignIn()
        {
            // 3072 is the value of SecurityProtocolType.Tls12. The assert below checks it was
            // applied to the process-wide ServicePointManager setting.
            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses(), 3072))
            using (var receiver = new HubReceiverClient(Addresses(), 3072))
            {
                Assert.Equal(SecurityProtocolType.Tls12, ServicePointManager.SecurityProtocol);
                Assert.False(string.IsNullOrEmpty(sender.Authenticate(Alfa, App)));
                receiver.Authenticate(Beta, App);
                Assert.NotNull(receiver.GetAvailableDocumentsStates());
            }
        }
    }
}
