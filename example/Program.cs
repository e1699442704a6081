// The ZALVINIA.Hub example: one round trip through the hub's SOAP services. Alfa signs in and
// sends two invoices to Beta as one B2B bundle; Beta lists what is available, downloads one
// invoice with its SdI messages, accepts one and rejects the other; Alfa sends a VAT data
// communication and reads its state.
//
// Run it against the SOAP stand-in, as root, from the repository's root:
//   dotnet run --project stubs/HubServer                                      (one shell)
//   SSL_CERT_FILE=$PWD/stubs/hub-server-cert.pem dotnet run --project example (another)
// The hub's host may be given as the first argument (default https://localhost), e.g.
//   dotnet run --project example -- https://localhost:8443
using System;
using System.Linq;
using System.Text;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Model;

static class Program
{
    const string App = "ZALVINIA.Hub.Example";
    const string Alfa = "IT01234567890", Beta = "IT09876543210";

    static int Main(string[] args)
    {
        string host = args.Length > 0 ? args[0].TrimEnd('/') : "https://localhost";
        ServicesAddress addresses = new ServicesAddress
        {
            AuthenticationServiceAddress = host + "/soap-auth/AuthApi_v1/AuthApi.ws",
            HubReadServiceAddress = host + "/soap-docs/B2BReadApi_v7/B2BReadApi.ws",
            HubWriteServiceAddress = host + "/soap-docs/B2BWriteApi_v7/B2BWriteApi.ws",
            MessageServiceAddress = host + "/soap-messages/MessageApi_v4/MessageApi.ws",
            SubjectServiceAddress = host + "/soap-registry/AnagraficaB2BApi_v2/AnagraficaB2BApi.ws",
            VATDataCommServiceAddress = host + "/soap-vat/FlussoCompletoAdempimenti_v2/FlussoCompletoAdempimenti.ws"
        };

        try
        {
            // 1-2. Alfa signs in and sends two invoices to Beta as one B2B bundle.
            DocumentState[] sent;
            using (IHubSenderClient sender = SenderFactory.Create(App, addresses))
            {
                sender.Authenticate(new Credential("alfa.sender", "Alfa-2026"), App);
                Console.WriteLine("Signed in as alfa.sender on " + host);

                Document first = Invoice("EX-2026-001");
                first.AddAttachment(FileType.PDF, "EX-2026-001.pdf",
                    Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj<</Type/Catalog>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n"));
                var bundle = new DocumentBundle
                {
                    Transmitter = new Transmitter(Alfa), Sender = new Sender(Alfa), Recipient = new Recipient(Beta),
                    Flow = new Flow(FlowType.B2B, null)
                };
                bundle.AddDocument(first);
                bundle.AddDocument(Invoice("EX-2026-002"));

                sent = sender.UploadDocumentBundle(bundle).DocumentsStates.ToArray();
                Console.WriteLine("Uploaded " + sent.Length + " invoices, the first with a PDF attachment (B2B, " + Alfa + " -> " + Beta + "):");
                foreach (DocumentState state in sent)
                    Print(state);
            }

            // 3. Beta signs in and lists the documents available to it.
            using (IHubReceiverClient receiver = ReceiverFactory.Create(App, addresses))
            {
                receiver.Authenticate(new Credential("beta.recipient", "Beta-2026"), App);
                Console.WriteLine("Signed in as beta.recipient");
                DocumentState[] available = receiver.GetAvailableDocumentsStates().ToArray();
                Console.WriteLine(available.Length + " documents available to Beta; the two just sent:");
                foreach (DocumentState state in available.Where(a => sent.Any(s => s.DocumentIdentity.HubId == a.DocumentIdentity.HubId)))
                    Print(state);

                // 4. Beta downloads the first invoice and its SdI messages.
                Document document = receiver.DownloadDocument(sent[0].DocumentIdentity);
                Console.WriteLine("Downloaded " + document.File.Metadata.Name + ", " + document.File.Content.Length + " bytes");
                SdIMessage[] messages = receiver.DownloadMessages(sent[0].DocumentIdentity).ToArray();
                if (messages.Length == 0)
                    Console.WriteLine("0 SdI messages: a B2B invoice does not pass through the SdI");
                else
                    Console.WriteLine(messages.Length + " SdI messages: " + string.Join(", ", messages.Select(m => m.Type + " " + m.FileName)));

                // 5. Beta accepts the first invoice and rejects the second.
                receiver.AcceptDocument(sent[0].DocumentIdentity, null);
                receiver.RejectDocument(sent[1].DocumentIdentity, "Quantities differ from the order");
                Console.WriteLine("Accepted " + sent[0].DocumentMetadata.Number + ", rejected " + sent[1].DocumentMetadata.Number + "; their states now:");
                Print(receiver.GetDocumentState(sent[0].DocumentIdentity));
                DocumentState rejected = receiver.GetDocumentState(sent[1].DocumentIdentity);
                Print(rejected);
                Console.WriteLine("  reason: " + rejected.Description);
            }

            // 6. Alfa sends a VAT data communication (first quarter) and reads its state.
            using (var vat = new VATDataCommSenderClient(addresses))
            {
                vat.Authenticate(new Credential("alfa.sender", "Alfa-2026"), App);
                string xml = "<Fornitura><Intestazione><CodiceFornitura>IVP18</CodiceFornitura></Intestazione><Comunicazione><Frontespizio>" +
                    "<CodiceFiscale>01234567890</CodiceFiscale><AnnoImposta>" + DateTime.Today.Year + "</AnnoImposta></Frontespizio>" +
                    "<DatiContabili><Modulo><Trimestre>1</Trimestre></Modulo></DatiContabili></Comunicazione></Fornitura>";
                var communication = new VATDataComm
                {
                    CompanyFiscalCode = "01234567890",
                    File = new File { Metadata = new FileMetadata { Name = "IT01234567890_LI_00001.xml" }, Content = Encoding.UTF8.GetBytes(xml) }
                };
                SendingVATDataCommResult result = vat.SendVATDataComm(new Transmitter(Alfa), new Sender(Alfa), communication);
                Console.WriteLine("VAT data communication sent: " + (result.IsOK ? "OK" : "failed: " + result.Message) + ", hub id " + result.HubId + ", file id " + result.IdFile);
                VATDataCommState vatState = vat.GetVATDataCommState(result.HubId);
                Console.WriteLine("Its state: " + vatState.Status + ", " + vatState.FileType + " " + vatState.Year + " quarter " + vatState.Period + ", file " + vatState.FileName);
            }
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("Error: " + e.Message);
            return 1;
        }
    }

    /// <summary>A small FatturaElettronica from Alfa to Beta, dated today.</summary>
    static Document Invoice(string number)
    {
        string date = DateTime.Today.ToString("yyyy-MM-dd");
        string xml = "<p:FatturaElettronica versione=\"FPR12\" xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\">" +
            "<FatturaElettronicaHeader><DatiTrasmissione><IdTrasmittente><IdPaese>IT</IdPaese><IdCodice>01234567890</IdCodice></IdTrasmittente>" +
            "<ProgressivoInvio>" + number.Replace("-", "") + "</ProgressivoInvio><FormatoTrasmissione>FPR12</FormatoTrasmissione><CodiceDestinatario>BETA001</CodiceDestinatario></DatiTrasmissione></FatturaElettronicaHeader>" +
            "<FatturaElettronicaBody><DatiGenerali><DatiGeneraliDocumento><TipoDocumento>TD01</TipoDocumento><Divisa>EUR</Divisa>" +
            "<Data>" + date + "</Data><Numero>" + number + "</Numero><ImportoTotaleDocumento>244.00</ImportoTotaleDocumento>" +
            "</DatiGeneraliDocumento></DatiGenerali></FatturaElettronicaBody></p:FatturaElettronica>";
        return new Document(DateTime.Today, number, "IT01234567890_" + number + ".xml", Encoding.UTF8.GetBytes(xml), FileType.XML);
    }

    static void Print(DocumentState state)
    {
        Console.WriteLine("  " + state.DocumentIdentity.HubId + "  " + state.DocumentMetadata.Number + "  " + state.StatusType + "  " + state.StatusName);
    }
}
