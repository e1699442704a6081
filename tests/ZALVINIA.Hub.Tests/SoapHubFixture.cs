/*
 * Starts the built HubServer stub once for every test class in the "hub" collection, stops it
 * afterwards, and supplies the constants and helpers those tests share. The fixture runs the stub
 * with dotnet and collects its stdout and stderr into one buffer. Construction blocks until a "Now
 * listening on" line arrives, and fails with the captured output if the process exits or a minute
 * passes. Soap holds the service addresses, three accounts with their VAT ids and an invoice
 * builder. Its Upload and Receiver helpers each open and authenticate a fresh client.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using ZALVINIA.Hub.Clients;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Tests
{
    /// <summary>
    /// The tests that talk to the hub's SOAP services share one stand-in (stubs/HubServer), started
    /// from its build output on port 443 before the first of them and stopped after the last.
    /// </summary>
    [CollectionDefinition("hub")]
    public class HubCollection : ICollectionFixture<SoapHubFixture>
    {
    }

    public sealed class SoapHubFixture : IDisposable
    {
        private readonly Process server;
        /// <summary>
        /// Both output handlers append here and can run on different threads, hence the lock in
        /// Collect. If startup fails, the buffer becomes the exception text.
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// Set by Collect when the server reports it is listening; the constructor waits on it.
        /// </summary>
        private readonly ManualResetEventSlim listening = new ManualResetEventSlim();

        public SoapHubFixture()
        {
            // tests/ZALVINIA.Hub.Tests/bin/<configuration>/net10.0 -> stubs/HubServer/bin/<configuration>/net10.0
            string project = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", ".."));
            // Appends the test's own bin/<configuration>/<framework> tail, so the stub runs from
            // the matching build configuration and must already be built there.
            string folder = Path.Combine(project, "..", "..", "stubs", "HubServer", Path.GetRelativePath(project, AppContext.BaseDirectory));
            server = new Process { StartInfo = new ProcessStartInfo("dotnet", "HubServer.dll") { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardError = true } };
            server.OutputDataReceived += Collect;
            server.ErrorDataReceived += Collect;
            server.Start();
            // Asynchronous reading starts only after Start. Without it the handlers never fire and
            // the listening event is never set.
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            // Polls in 200 ms slices so that a crashed process or the 60-second limit is noticed
            // while waiting. The loop ends as soon as the event is set.
            for (Stopwatch watch = Stopwatch.StartNew(); !listening.Wait(200); )
                if (server.HasExited || watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    // Called here because a constructor that throws leaves no fixture instance for
                    // xUnit to dispose, and the process would keep running.
                    Dispose();
                    throw new InvalidOperationException("The SOAP stand-in did not start:\n" + output);
                }
        }

        private void Collect(object sender, DataReceivedEventArgs line)
        {
            lock (output)
                output.AppendLine(line.Data);
            // Data is null when a stream closes, hence the null check. Only the first match
            // matters; setting the event again has no effect.
            if (line.Data != null && line.Data.Contains("Now listening on"))
                listening.Set();
        }

        public void Dispose()
        {
            // Kill(true) ends the whole process tree. WaitForExit then makes sure the process is
            // gone before its handle is released.
            if (!server.HasExited)
                server.Kill(true);
            server.WaitForExit();
            server.Dispose();
        }
    }

    /// <summary>What the SOAP tests use: the stand-in's addresses, its accounts and small documents.</summary>
    internal static class Soap
    {
        /// <summary>
        /// Passed as the application name to every factory and Authenticate call, and compared with
        /// ApplicationName on VAT states.
        /// </summary>
        public const string App = "ZALVINIA.Hub.Tests";
        /// <summary>
        /// VAT ids of the three accounts below, in the same order. Tests use them as transmitter,
        /// sender, recipient and accountant ids.
        /// </summary>
        public const string AlfaId = "IT01234567890", BetaId = "IT09876543210", GammaId = "IT05555555555";
        public static readonly Credential Alfa = new Credential("alfa.sender", "Alfa-2026");
        public static readonly Credential Beta = new Credential("beta.recipient", "Beta-2026");
        public static readonly Credential Gamma = new Credential("studio.gamma", "Gamma-2026");
        public static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj<</Type/Catalog>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n");

        /// <summary>A "soap-" address set on the stand-in, one path per service.</summary>
        public static ServicesAddress Addresses()
        {
            return new ServicesAddress
            {
                AuthenticationServiceAddress = "https://localhost/soap-auth/AuthApi_v1/AuthApi.ws",
                HubReadServiceAddress = "https://localhost/soap-docs/B2BReadApi_v7/B2BReadApi.ws",
                HubWriteServiceAddress = "https://localhost/soap-docs/B2BWriteApi_v7/B2BWriteApi.ws",
                MessageServiceAddress = "https://localhost/soap-messages/MessageApi_v4/MessageApi.ws",
                SubjectServiceAddress = "https://localhost/soap-registry/AnagraficaB2BApi_v2/AnagraficaB2BApi.ws",
                VATDataCommServiceAddress = "https://localhost/soap-vat/FlussoCompletoAdempimenti_v2/FlussoCompletoAdempimenti.ws"
            };
        }

        /// <summary>A small invoice (FatturaPA, private recipient) from Alfa to Beta.</summary>
        public static byte[] Invoice(string number, DateTime date)
        {
            // The number fills both ProgressivoInvio and Numero, and the date is written as
            // yyyy-MM-dd. The download test reads these back as Metadata.Number and IssuedDate.
            return Encoding.UTF8.GetBytes(
                "<p:FatturaElettronica versione=\"FPR12\" xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\">" +
                "<FatturaElettronicaHeader><DatiTrasmissione><IdTrasmittente><IdPaese>IT</IdPaese><IdCodice>01234567890</IdCodice></IdTrasmittente>" +
                "<ProgressivoInvio>" + number + "</ProgressivoInvio><FormatoTrasmissione>FPR12</FormatoTrasmissione><CodiceDestinatario>BETA001</CodiceDestinatario></DatiTrasmissione></FatturaElettronicaHeader>" +
                "<FatturaElettronicaBody><DatiGenerali><DatiGeneraliDocumento><TipoDocumento>TD01</TipoDocumento><Divisa>EUR</Divisa>" +
                "<Data>" + date.ToString("yyyy-MM-dd") + "</Data><Numero>" + number + "</Numero><ImportoTotaleDocumento>122.00</ImportoTotaleDocumento>" +
                "</DatiGeneraliDocumento></DatiGenerali></FatturaElettronicaBody></p:FatturaElettronica>");
        }

        public static Document Document(string number, DateTime date)
        {
            // Uses the same number and date for the metadata and the XML body, so both describe
            // one invoice.
            return new Document(date, number, number + ".xml", Invoice(number, date), FileType.XML);
        }

        /// <summary>Alfa sends a document to Beta on the given flow; its state after the upload.</summary>
        public static DocumentState Upload(Document document, FlowType flowType)
        {
            // Each upload opens, authenticates and disposes its own sender, so callers hold no
            // session.
            using (IHubSenderClient sender = SenderFactory.Create(App, Addresses()))
            {
                sender.Authenticate(Alfa, App);
                // The Flow carries only the flow type. Only the resulting DocumentState is
                // returned to the caller.
                return sender.UploadDocument(new Transmitter(AlfaId), new Sender(AlfaId), new Recipient(BetaId), document, new Flow(flowType, null)).DocumentState;
            }
        }

        public static IHubReceiverClient Receiver(Credential credential)
        {
            // Returned signed in and not disposed; the caller owns it and wraps it in using.
            IHubReceiverClient receiver = ReceiverFactory.Create(App, Addresses());
            receiver.Authenticate(credential, App);
            return receiver;
        }
    }
}
