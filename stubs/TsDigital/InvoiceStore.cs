// Part of the stand-in for the TsDigital SDK (not the real SDK): the process-wide store of
// uploaded invoices, their status histories and the SdI messages derived from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using TsDigital.EInvoicing.Receiving;
using TsDigital.EInvoicing.Sending;

namespace TsDigital.EInvoicing
{
    internal class StoredSdiMessage
    {
        public SdiMessage Message { get; set; }
        public byte[] Content { get; set; }
    }

    internal class StoredInvoice
    {
        public string HubId { get; set; }
        public string SdiId { get; set; }
        public string TransmitterId { get; set; }
        public string SenderId { get; set; }
        public string RecipientId { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime IssueDate { get; set; }
        public string FlowType { get; set; }
        public string FileName { get; set; }
        public string HubFileName { get; set; }
        public byte[] Content { get; set; }
        public List<File> Attachments { get; set; } = new List<File>();
        public DigitalStorage DigitalStorage { get; set; }
        public string EmailForCourtesyMessage { get; set; }
        public DateTime? ReceiptDate { get; set; }
        public DateTime? SdiReceiptDate { get; set; }
        public DateTime? DownloadedOn { get; set; }
        public List<Status> Statuses { get; } = new List<Status>();
        public List<StoredSdiMessage> Messages { get; } = new List<StoredSdiMessage>();

        public bool IsSdiFlow
        {
            get { return this.FlowType != null && this.FlowType.StartsWith("SDI", StringComparison.OrdinalIgnoreCase); }
        }

        public Status CurrentHubStatus
        {
            get { return this.Statuses.LastOrDefault(s => s.SourceType == InvoiceStore.HubSource); }
        }

        public long LastChange
        {
            get { return this.Statuses[this.Statuses.Count - 1].Timestamp; }
        }

        public bool IsDecided
        {
            get
            {
                string name = this.CurrentHubStatus.Name;
                return name == InvoiceStore.Accepted || name == InvoiceStore.Rejected;
            }
        }
    }

    /// <summary>
    /// Uploaded invoices, shared by every client in the process. Status progression:
    /// <list type="bullet">
    /// <item>upload: HUB "CARICATO";</item>
    /// <item>then, for an SdI flow (flow type starting with "SDI"): HUB "INVIATO" with a new SdI
    /// id, and at once the SdI's outcome: SDI "CONSEGNATA" plus an "RC" delivery receipt message
    /// built from the invoice's data (receipt and SdI receipt dates set);</item>
    /// <item>for any other flow (B2B, PEC, ...): HUB "A_DISPOSIZIONE", available to the
    /// recipient (receipt date set);</item>
    /// <item>the recipient's ConfirmDownload: HUB "SCARICATO" while the invoice is still
    /// undecided (a later confirmation only records the date);</item>
    /// <item>the recipient's AcceptInvoice / RejectInvoice: HUB "ACCETTATO" / "RIFIUTATO"
    /// (the reason in the description), once; the invoice is then no longer active.</item>
    /// </list>
    /// Every status carries its source type ("HUB" or "SDI") and a strictly increasing
    /// timestamp in milliseconds since 1970-01-01 UTC.
    /// </summary>
    internal static class InvoiceStore
    {
        internal const string HubSource = "HUB";
        internal const string SdiSource = "SDI";
        internal const string Uploaded = "CARICATO";
        internal const string SentToSdi = "INVIATO";
        internal const string Delivered = "CONSEGNATA";
        internal const string Available = "A_DISPOSIZIONE";
        internal const string Downloaded = "SCARICATO";
        internal const string Accepted = "ACCETTATO";
        internal const string Rejected = "RIFIUTATO";

        private static readonly Dictionary<string, StoredInvoice> invoices = new Dictionary<string, StoredInvoice>(StringComparer.OrdinalIgnoreCase);

        internal static StoredInvoice Upload(Account account, Invoice invoice)
        {
            if (invoice == null)
                throw new ArgumentNullException(nameof(invoice));
            if (string.IsNullOrWhiteSpace(invoice.SenderId))
                throw new ArgumentException("The invoice has no sender.", nameof(invoice));
            if (string.IsNullOrWhiteSpace(invoice.RecipientId))
                throw new ArgumentException("The invoice has no recipient.", nameof(invoice));
            if (invoice.File == null || string.IsNullOrWhiteSpace(invoice.File.Name) || invoice.File.Content == null || invoice.File.Content.Length == 0)
                throw new ArgumentException("The invoice has no file, or its file has no name or no content.", nameof(invoice));

            string transmitterId = string.IsNullOrWhiteSpace(invoice.TransmitterId) ? invoice.SenderId : invoice.TransmitterId;
            if (!account.ActsFor(invoice.SenderId) && !account.ActsFor(transmitterId))
                throw new UnauthorizedAccessException("User '" + account.Username + "' acts neither for sender '" + invoice.SenderId + "' nor for transmitter '" + transmitterId + "'.");

            var stored = new StoredInvoice
            {
                HubId = HubStore.NewHubId(),
                TransmitterId = transmitterId,
                SenderId = invoice.SenderId,
                RecipientId = invoice.RecipientId,
                DocumentNumber = invoice.Id,
                IssueDate = invoice.IssueDate,
                FlowType = invoice.FlowType,
                FileName = invoice.File.Name,
                HubFileName = transmitterId.Trim().ToUpperInvariant() + "_" + HubStore.NextFileProgressive() + FullExtension(invoice.File.Name),
                Content = (byte[])invoice.File.Content.Clone(),
                Attachments = invoice.Attachments.Select(a => new File { Name = a.Name, Content = a.Content == null ? null : (byte[])a.Content.Clone() }).ToList(),
                EmailForCourtesyMessage = invoice.EmailForCourtesyMessage
            };
            if (invoice.DigitalStorage != null)
            {
                stored.DigitalStorage = new DigitalStorage
                {
                    InvoiceTaxPeriod = invoice.DigitalStorage.InvoiceTaxPeriod,
                    InvoiceIssueDate = invoice.DigitalStorage.InvoiceIssueDate
                };
            }

            lock (HubStore.Sync)
            {
                AddStatus(stored, Uploaded, HubSource, "Invoice uploaded to the hub by " + account.Username + " as " + stored.HubFileName + ".");
                if (stored.IsSdiFlow)
                {
                    stored.SdiId = HubStore.NextSdiId();
                    Status sent = AddStatus(stored, SentToSdi, HubSource, "Invoice sent to the SdI, identifier " + stored.SdiId + ".");
                    Status delivered = AddStatus(stored, Delivered, SdiSource, "Delivered to recipient " + stored.RecipientId + ".");
                    stored.ReceiptDate = HubStore.ToDateTime(delivered.Timestamp);
                    stored.SdiReceiptDate = stored.ReceiptDate;
                    stored.Messages.Add(CreateDeliveryReceipt(stored, sent.Timestamp, delivered.Timestamp));
                }
                else
                {
                    Status available = AddStatus(stored, Available, HubSource, "Available to recipient " + stored.RecipientId + ".");
                    stored.ReceiptDate = HubStore.ToDateTime(available.Timestamp);
                }
                invoices.Add(stored.HubId, stored);
            }
            return stored;
        }

        /// <summary>An invoice sent by, through or to one of the account's companies; throws otherwise.</summary>
        internal static StoredInvoice FindVisible(Account account, string hubId)
        {
            lock (HubStore.Sync)
            {
                StoredInvoice invoice = Find(hubId);
                if (!account.ActsFor(invoice.TransmitterId) && !account.ActsFor(invoice.SenderId) && !account.ActsFor(invoice.RecipientId))
                    throw new UnauthorizedAccessException("User '" + account.Username + "' may not see invoice '" + hubId + "'.");
                return invoice;
            }
        }

        /// <summary>Invoices matching the condition, oldest last change first.</summary>
        internal static List<StoredInvoice> Select(Func<StoredInvoice, bool> condition)
        {
            lock (HubStore.Sync)
            {
                return invoices.Values.Where(condition).OrderBy(i => i.LastChange).ToList();
            }
        }

        internal static void ConfirmDownload(Account account, string hubId)
        {
            lock (HubStore.Sync)
            {
                StoredInvoice invoice = FindAsRecipient(account, hubId);
                if (invoice.DownloadedOn == null && !invoice.IsDecided)
                    AddStatus(invoice, Downloaded, HubSource, "Downloaded by recipient " + invoice.RecipientId + ".");
                invoice.DownloadedOn = DateTime.UtcNow;
            }
        }

        internal static void Decide(Account account, string hubId, bool accept, string reason)
        {
            lock (HubStore.Sync)
            {
                StoredInvoice invoice = FindAsRecipient(account, hubId);
                if (invoice.IsDecided)
                    throw new InvalidOperationException("Invoice '" + hubId + "' is already " + invoice.CurrentHubStatus.Name + ".");

                if (accept)
                    AddStatus(invoice, Accepted, HubSource, "Accepted by recipient " + invoice.RecipientId + ".");
                else
                    AddStatus(invoice, Rejected, HubSource, "Rejected by recipient " + invoice.RecipientId + (string.IsNullOrEmpty(reason) ? "." : ": " + reason));
            }
        }

        internal static UploadedInvoiceState ToUploadedInvoiceState(StoredInvoice invoice)
        {
            lock (HubStore.Sync)
            {
                return new UploadedInvoiceState
                {
                    HubId = invoice.HubId,
                    SdiId = invoice.SdiId,
                    TransmitterId = invoice.TransmitterId,
                    SenderId = invoice.SenderId,
                    RecipientId = invoice.RecipientId,
                    DocumentNumber = invoice.DocumentNumber,
                    IssueDate = invoice.IssueDate,
                    FlowType = invoice.FlowType,
                    FileMetadata = new UploadedFileMetadata
                    {
                        Name = invoice.FileName,
                        HubName = invoice.HubFileName,
                        Size = invoice.Content.LongLength
                    },
                    Active = !invoice.IsDecided,
                    ReceiptDate = invoice.ReceiptDate,
                    SdiReceiptDate = invoice.SdiReceiptDate,
                    Statuses = invoice.Statuses.ToArray(),
                    SdiMessages = invoice.Messages.Select(m => m.Message).ToArray()
                };
            }
        }

        internal static ReceivedInvoice ToReceivedInvoice(StoredInvoice invoice)
        {
            lock (HubStore.Sync)
            {
                return new ReceivedInvoice
                {
                    HubId = invoice.HubId,
                    SdiId = invoice.SdiId,
                    TransmitterId = invoice.TransmitterId,
                    SenderId = invoice.SenderId,
                    RecipientId = invoice.RecipientId,
                    DocumentNumber = invoice.DocumentNumber,
                    IssueDate = invoice.IssueDate,
                    FlowType = invoice.FlowType,
                    FileName = invoice.FileName,
                    StatusName = invoice.CurrentHubStatus.Name,
                    LastTimestamp = HubStore.ToDateTime(invoice.LastChange),
                    ReceivedOn = invoice.ReceiptDate ?? HubStore.ToDateTime(invoice.LastChange),
                    HasAttachments = invoice.Attachments.Count > 0
                };
            }
        }

        private static StoredInvoice Find(string hubId)
        {
            StoredInvoice invoice;
            if (string.IsNullOrEmpty(hubId) || !invoices.TryGetValue(hubId, out invoice))
                throw new KeyNotFoundException("No invoice with hub id '" + hubId + "'.");
            return invoice;
        }

        private static StoredInvoice FindAsRecipient(Account account, string hubId)
        {
            StoredInvoice invoice = Find(hubId);
            if (!account.ActsFor(invoice.RecipientId))
                throw new UnauthorizedAccessException("User '" + account.Username + "' does not act for recipient '" + invoice.RecipientId + "' of invoice '" + hubId + "'.");
            return invoice;
        }

        private static Status AddStatus(StoredInvoice invoice, string name, string sourceType, string description)
        {
            var status = new Status(name, sourceType, description, HubStore.NextTimestamp());
            invoice.Statuses.Add(status);
            return status;
        }

        /// <summary>"a.xml.p7m" gives ".xml.p7m"; a name without a dot gives "".</summary>
        private static string FullExtension(string fileName)
        {
            string name = System.IO.Path.GetFileName(fileName);
            int dot = name.IndexOf('.');
            return dot < 0 ? string.Empty : name.Substring(dot);
        }

        /// <summary>
        /// The SdI's delivery receipt ("RC") for an invoice: a small XML document naming the
        /// invoice's SdI id, hub file name, SHA-256 hash, dates, recipient and number.
        /// </summary>
        private static StoredSdiMessage CreateDeliveryReceipt(StoredInvoice invoice, long receivedTimestamp, long deliveredTimestamp)
        {
            int sequence = invoice.Messages.Count + 1;
            int dot = invoice.HubFileName.IndexOf('.');
            string baseName = dot < 0 ? invoice.HubFileName : invoice.HubFileName.Substring(0, dot);
            string fileName = baseName + "_RC_" + sequence.ToString("000") + ".xml";

            var receipt = new XDocument(
                new XDeclaration("1.0", "UTF-8", null),
                new XElement("RicevutaConsegna",
                    new XAttribute("versione", "1.0"),
                    new XElement("IdentificativoSdI", invoice.SdiId),
                    new XElement("NomeFile", invoice.HubFileName),
                    new XElement("Hash", Convert.ToHexString(SHA256.HashData(invoice.Content)).ToLowerInvariant()),
                    new XElement("DataOraRicezione", HubStore.ToDateTime(receivedTimestamp).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture)),
                    new XElement("DataOraConsegna", HubStore.ToDateTime(deliveredTimestamp).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture)),
                    new XElement("Destinatario",
                        new XElement("Codice", invoice.RecipientId)),
                    new XElement("RiferimentoFattura",
                        new XElement("NumeroFattura", invoice.DocumentNumber ?? string.Empty),
                        new XElement("AnnoFattura", invoice.IssueDate.Year)),
                    new XElement("MessageId", invoice.SdiId + "-" + sequence.ToString("000"))));

            return new StoredSdiMessage
            {
                Message = new SdiMessage
                {
                    HubId = HubStore.NewHubId(),
                    SdiId = invoice.SdiId,
                    Type = "RC",
                    Description = "Delivery receipt: invoice delivered to recipient " + invoice.RecipientId + ".",
                    FileName = fileName
                },
                Content = Encoding.UTF8.GetBytes(receipt.Declaration + "\n" + receipt.Root)
            };
        }
    }
}
