/*
 * Checks model translations that need no hub: status names to types and back, flow strings and the
 * flow entries they copy, file types by extension, p7m unwrapping, hub ids parsed from an
 * already-loaded fault, and FEPA responses read into FEPAState. Each test builds its input in
 * memory, and where a translation runs both ways both directions are asserted. The FEPA tests
 * parse under the Italian culture to show amounts with a dot are read the same whatever the
 * machine's culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using Xunit;
using ZALVINIA.Hub.Clients.Exceptions;
using ZALVINIA.Hub.Clients.RawObjects.FEPA.GetFEOperation;
using ZALVINIA.Hub.Clients.RawObjects.FEPA.UploadFEOperation;
using ZALVINIA.Hub.Model;
using WriteApi = ZALVINIA.Hub.HubB2BWriteApi;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>
    /// The model rules that the clients rest on: status and flow translations, file types, p7m
    /// decoding, the hub ids of an already loaded file and the FEPA state.
    /// </summary>
    public class ModelRulesTests
    {
        /// <summary>
        /// Each row checks that parsing ignores case (the lower-cased name gives the same type) and
        /// that the type maps back to the exact upper-case name; note "MANCATA CONSEGNA" keeps its
        /// space.
        /// </summary>
        [Theory]
        [InlineData("CARICATO", DocumentFlowStatusType.Loaded)]
        [InlineData("A_DISPOSIZIONE", DocumentFlowStatusType.AvailableOnHub)]
        [InlineData("RICEVUTO", DocumentFlowStatusType.ReceivedByRecipient)]
        [InlineData("NESSUNA_RISPOSTA", DocumentFlowStatusType.NoAnswer)]
        [InlineData("MANCATA CONSEGNA", DocumentFlowStatusType.FailedDelivery)]
        [InlineData("SCARTATO", DocumentFlowStatusType.RejectedByAgyo)]
        [InlineData("SCARTATA", DocumentFlowStatusType.RejectedBySdI)]
        [InlineData("SCARICATO", DocumentFlowStatusType.Downloaded)]
        public void StatusNamesTranslateBothWays(string statusName, DocumentFlowStatusType statusType)
        {
            Assert.Equal(statusType, DocumentState.TranslateStatusName(statusName));
            Assert.Equal(statusType, DocumentState.TranslateStatusName(statusName.ToLowerInvariant()));
            Assert.Equal(statusName, DocumentState.TranslateStatusType(statusType));
        }

        [Fact]
        public void UnknownStatusNamesAreUndefinedAndUndefinedHasNoName()
        {
            // An unrecognised name falls to Undefined rather than throwing, and Undefined maps
            // back to null, so that round trip does not restore the name.
            Assert.Equal(DocumentFlowStatusType.Undefined, DocumentState.TranslateStatusName("IN_VIAGGIO"));
            Assert.Null(DocumentState.TranslateStatusType(DocumentFlowStatusType.Undefined));
        }

        /// <summary>
        /// PASSIVESDI, SDIPA and SDIPR all become FlowType.SDI; only the PA or PR flag tells the
        /// last two apart.
        /// </summary>
        [Theory]
        [InlineData("B2B", FlowType.B2B, false, false)]
        [InlineData("SDI", FlowType.SDI, false, false)]
        [InlineData("PASSIVESDI", FlowType.SDI, false, false)]
        [InlineData("SDIPA", FlowType.SDI, true, false)]
        [InlineData("SDIPR", FlowType.SDI, false, true)]
        [InlineData("EMAIL", FlowType.EMail, false, false)]
        public void FlowTypeStringsSetTypeAndPaPrFlags(string type, FlowType flowType, bool isPA, bool isPR)
        {
            Flow flow = new Flow(type);

            Assert.Equal(flowType, flow.FlowType);
            Assert.Equal(isPA, flow.IsPA());
            Assert.Equal(isPR, flow.IsPR());
        }

        [Fact]
        public void FlowCopiesSdiVariantsAsSdiWithDigitalStorageAndCourtesyEntries()
        {
            // An SDIPR flow with digital storage for tax period 2026 and issue date 5 March 2026,
            // and no e-mail settings.
            Flow flow = new FlowFactory().Create(FlowType.SDIPR, new DigitalStorage { InvoiceTaxPeriod = 2026, InvoiceIssueDate = new DateTime(2026, 3, 5) }, null);
            WriteApi.Flow hubFlow = new WriteApi.Flow();

            // The second argument is the courtesy e-mail address that ends up as the last extra
            // entry.
            flow.CopyTo(hubFlow, "amministrazione@beta.example");

            Assert.True(flow.IsPR());
            Assert.Equal("SDI", hubFlow.type);
            // The entries must come in exactly this order: cctAutoUpload, tax period, issue date
            // as yyyy-MM-dd, then the courtesy e-mail; comparing sequences makes the order part of
            // the rule, and the type is plain "SDI" even though the flow keeps its PR flag.
            Assert.Equal(new[] { "cctAutoUpload=true", "fatturaEmessa.periodoImposta=2026", "fatturaEmessa.dataEmissione=2026-03-05", "email=amministrazione@beta.example" },
                hubFlow.extraData.Select(e => e.name + "=" + e.value));

            // The older service's flow takes the same channel names.
            var olderFlow = new ZALVINIA.Hub.HubService.Flow();
            var olderStore = new ZALVINIA.Hub.HubService.Flow();
            flow.CopyTo(olderFlow);
            // A STORE flow keeps its own type name when copied to the older service's flow.
            new FlowFactory().Create(FlowType.STORE).CopyTo(olderStore);
            Assert.Equal("SDI", olderFlow.type);
            Assert.Equal("STORE", olderStore.type);
        }

        [Fact]
        public void EMailFlowCarriesSubjectCcAndBodyEntries()
        {
            // Subject, cc and body become extras in that order; the courtesy address passed to
            // CopyTo is null, so no email entry is added.
            Flow flow = new FlowFactory().Create(FlowType.EMail, null, new EMail { Subject = "Fattura 7", Cc = "cc@beta.example", Body = "In allegato" });
            WriteApi.Flow hubFlow = new WriteApi.Flow();

            flow.CopyTo(hubFlow, null);

            Assert.Equal("EMAIL", hubFlow.type);
            Assert.Equal(new[] { "subject=Fattura 7", "cc=cc@beta.example", "body=In allegato" }, hubFlow.extraData.Select(e => e.name + "=" + e.value));
        }

        /// <summary>
        /// Only the last extension counts and case is ignored: ".PDF" is PDF, while ".xml.p7m" and
        /// a name without extension are both Unknown.
        /// </summary>
        [Theory]
        [InlineData("IT01234567890_00001.xml", FileType.XML)]
        [InlineData("copia.PDF", FileType.PDF)]
        [InlineData("IT01234567890_00001.xml.p7m", FileType.Unknown)]
        [InlineData("senza_estensione", FileType.Unknown)]
        public void FileTypeComesFromTheExtension(string fileName, FileType fileType)
        {
            Assert.Equal(fileType, ZALVINIA.Hub.Model.File.TranslateType(fileName));
        }

        [Fact]
        public void SignedP7mIsDecodedToItsContentAndOtherFilesAreLeftAlone()
        {
            byte[] invoice = Encoding.UTF8.GetBytes("<FatturaElettronica versione=\"FPR12\"/>");
            byte[] signed;
            // Builds a real CMS signed message with the content attached (detached is false),
            // signed with a throwaway self-signed certificate valid from yesterday to tomorrow.
            using (RSA key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=Alfa Forniture", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)))
                {
                    var cms = new SignedCms(new ContentInfo(invoice), false);
                    cms.ComputeSignature(new CmsSigner(certificate));
                    signed = cms.Encode();
                }
            }

            // Each file's only name is its hubName, and the p7m one is in upper case, so the p7m
            // check here ignores case.
            var p7m = new ZALVINIA.Hub.Model.File { Content = signed, Metadata = new FileMetadata(new WriteApi.Metadata { hubName = "IT01234567890_00001.XML.P7M" }) };
            var xml = new ZALVINIA.Hub.Model.File { Content = invoice, Metadata = new FileMetadata(new WriteApi.Metadata { hubName = "IT01234567890_00002.xml" }) };
            p7m.CalculateDecodedContent();
            xml.CalculateDecodedContent();

            // Decoding unwraps the signature back to the original bytes; a plain XML file gets
            // null, not a copy of its content.
            Assert.Equal(invoice, p7m.DecodedContent);
            Assert.Null(xml.DecodedContent);
        }

        /// <summary>
        /// The rows cover the ids as a list after "hubId:" or "hubId=", HTML-escaped quotes around
        /// one comma-joined value or around each id, and a message with no ids, for which HubIds is
        /// null.
        /// </summary>
        [Theory]
        [InlineData("File gia' caricato con hubId: [\"a1\",\"b2\"]", new[] { "a1", "b2" })]
        [InlineData("Documento duplicato hubId=[\"c3\"]", new[] { "c3" })]
        [InlineData("Errore: hubId '[&quot;d4,e5&quot;]' gia' presente", new[] { "d4", "e5" })]
        [InlineData("Errore: hubId '[&quot;f6&quot;,&quot;g7&quot;]' gia' presente", new[] { "f6", "g7" })]
        [InlineData("Errore di validazione generico", null)]
        public void AlreadyLoadedFileReadsTheHubIdsOfTheFaultMessage(string message, string[] hubIds)
        {
            var fault = new FaultException<ZALVINIA.Hub.HubService.ValidationException>(
                new ZALVINIA.Hub.HubService.ValidationException { code = "400", message = message });

            var exception = new FileAlreadyLoadedException(fault);

            // The exception exposes the fault's code and message unchanged.
            Assert.Equal("400", exception.Code);
            Assert.Equal(message, exception.Message);
            Assert.Equal(hubIds, exception.HubIds);
        }

        /// <summary>The service writes amounts with a dot, whatever the culture of the machine reading them.</summary>
        private static FEPAState InItalian(Func<FEPAState> read)
        {
            // The previous culture is restored in finally, so a failing parse does not leave it-IT
            // set on the thread for later tests.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");
            try
            {
                return read();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FepaStateFromADetailQueryReadsFieldsAndFlags()
        {
            // Valid and invalid fields are mixed: DateCreation "non una data" and IdStatus "x"
            // cannot be parsed and are expected as null and 0 rather than an exception.
            var response = new GetFEResponse
            {
                GetFEResult = new GetFEResult
                {
                    InfoFE = new InfoFE
                    {
                        Numero = "7/A",
                        Data = "2026-03-05",
                        DateCreation = "non una data",
                        IdFattura = "1207",
                        IdStatus = "x",
                        ImportoTotaleDocumento = "1220.50",
                        StatusName = "Consegnata",
                        FileList = new[] { new FileInfoDC { FileType = "FatturaInviata" }, new FileInfoDC { FileType = "FatturaFirmataInviata" } },
                        ElencoMessaggiSdI = new[] { new ElencoMessaggiSdI { MessaggioSdIDC = new MessaggioSdIDC() } }
                    }
                }
            };

            // In it-IT the dot is a group separator, so "1220.50" read with the current culture
            // would not come out as 1220.50; expecting 1220.50m shows the amount is read with a
            // dot as decimal point.
            var state = InItalian(() => new FEPAState(response));

            Assert.Equal("7/A", state.Numero);
            Assert.Equal(new DateTime(2026, 3, 5), state.Data);
            Assert.Null(state.DateCreation);
            Assert.Equal(1207, state.IdFattura);
            Assert.Equal(0, state.IdStatus);
            Assert.Equal(1220.50m, state.ImportoTotaleDocumento);
            // With both listed file types and one SdI message entry, both flags are expected true.
            Assert.True(state.HasBeenSignedAndSent());
            Assert.True(state.ThereAreSdIResults());
        }

        [Fact]
        public void FepaStateFromAnUploadResponseHasNoSdIFlags()
        {
            // An upload response carries no file list and no SdI messages, so both flags come out
            // false.
            var state = InItalian(() => new FEPAState(new UploadFEResponse { UploadFEResult = new UploadFEResult { Numero = "8/A", FileName = "IT01234567890_00003.xml", ImportoTotaleDocumento = "99.90" } }));

            Assert.Equal("IT01234567890_00003.xml", state.FileName);
            Assert.Equal(99.90m, state.ImportoTotaleDocumento);
            Assert.False(state.HasBeenSignedAndSent());
            Assert.False(state.ThereAreSdIResults());
        }
    }
}
