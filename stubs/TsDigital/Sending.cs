// Part of the stand-in for the TsDigital SDK (not the real SDK): sending invoices and reading
// the states of sent invoices, over the process-wide InvoiceStore.
using System;
using System.Collections.Generic;
using System.Linq;
using TsDigital.Security;

namespace TsDigital.EInvoicing.Sending
{
    /// <summary>An invoice to upload; callers fill it in (or derive from it and fill it in their constructor).</summary>
    public class Invoice
    {
        private readonly List<File> attachments = new List<File>();

        public string TransmitterId { get; set; }
        public string SenderId { get; set; }
        public string RecipientId { get; set; }

        /// <summary>The invoice's number.</summary>
        public string Id { get; set; }

        public DateTime IssueDate { get; set; }
        public File File { get; set; }

        /// <summary>The flow type name, e.g. "B2B", "SDI", "SDIPA", "SDIPR".</summary>
        public string FlowType { get; set; }

        public DigitalStorage DigitalStorage { get; set; }
        public string EmailForCourtesyMessage { get; set; }

        public void AddAttachment(File attachment)
        {
            if (attachment == null)
                throw new ArgumentNullException(nameof(attachment));
            this.attachments.Add(attachment);
        }

        internal IReadOnlyList<File> Attachments
        {
            get { return this.attachments; }
        }
    }

    public class DigitalStorage
    {
        public int InvoiceTaxPeriod { get; set; }
        public DateTime InvoiceIssueDate { get; set; }
    }

    /// <summary>One step of an invoice's status history.</summary>
    public class Status
    {
        internal Status(string name, string sourceType, string description, long timestamp)
        {
            this.Name = name;
            this.SourceType = sourceType;
            this.Description = description;
            this.Timestamp = timestamp;
        }

        public string Name { get; private set; }

        /// <summary>"HUB" for the hub's own statuses, "SDI" for SdI outcomes.</summary>
        public string SourceType { get; private set; }

        public string Description { get; private set; }

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Timestamp { get; private set; }
    }

    public class UploadedFileMetadata
    {
        /// <summary>The name the file was uploaded with.</summary>
        public string Name { get; internal set; }

        /// <summary>The name the hub gave the file: transmitter id, "_", a five-character progressive, the original extensions.</summary>
        public string HubName { get; internal set; }

        public long Size { get; internal set; }
    }

    /// <summary>A snapshot of an uploaded invoice and its status history.</summary>
    public class UploadedInvoiceState
    {
        public string HubId { get; internal set; }
        public string SdiId { get; internal set; }
        public string TransmitterId { get; internal set; }
        public string SenderId { get; internal set; }
        public string RecipientId { get; internal set; }
        public string DocumentNumber { get; internal set; }
        public DateTime IssueDate { get; internal set; }
        public string FlowType { get; internal set; }
        public UploadedFileMetadata FileMetadata { get; internal set; }

        /// <summary>False once the recipient has accepted or rejected the invoice.</summary>
        public bool Active { get; internal set; }

        public DateTime? ReceiptDate { get; internal set; }
        public DateTime? SdiReceiptDate { get; internal set; }
        public Status[] Statuses { get; internal set; }
        public SdiMessage[] SdiMessages { get; internal set; }

        /// <summary>The latest status of any source, or null when there is none.</summary>
        public Status GetCurrentStatus()
        {
            return this.Statuses.LastOrDefault();
        }

        /// <summary>The latest status of the given source type ("HUB", "SDI"), or null.</summary>
        public Status GetCurrentStatusBySourceType(string sourceType)
        {
            return this.Statuses.LastOrDefault(s => string.Equals(s.SourceType, sourceType, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasSdiMessages()
        {
            return this.SdiMessages != null && this.SdiMessages.Length > 0;
        }
    }

    public class ActiveInvoicesStatesSelectionCriteria
    {
        /// <summary>One of the user's companies; null or empty means all of them.</summary>
        public string SenderId { get; set; }

        public DateTime LastStatusChangeDateFrom { get; set; }
    }

    public interface IInvoicesSender
    {
        UploadedInvoiceState UploadInvoice(Invoice invoice);
        UploadedInvoiceState GetUploadedInvoiceState(string hubId);
        UploadedInvoiceState[] GetUploadedInvoicesStates(ActiveInvoicesStatesSelectionCriteria criteria);
    }

    public static class InvoicesSenderFactory
    {
        public static IInvoicesSender Create(UserIdentity userIdentity, string itemId, string readEndpoint, string writeEndpoint)
        {
            return new InvoicesSender(userIdentity, writeEndpoint, TargetEnvironmnetType.Production);
        }

        public static IInvoicesSender Create(UserIdentity userIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new InvoicesSender(userIdentity, null, targetEnvironment);
        }
    }

    internal class InvoicesSender : UserService, IInvoicesSender
    {
        internal InvoicesSender(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
            : base(userIdentity, endpoint, targetEnvironment)
        {
        }

        public UploadedInvoiceState UploadInvoice(Invoice invoice)
        {
            StoredInvoice stored = InvoiceStore.Upload(this.RequireAccount(), invoice);
            return InvoiceStore.ToUploadedInvoiceState(stored);
        }

        public UploadedInvoiceState GetUploadedInvoiceState(string hubId)
        {
            StoredInvoice stored = InvoiceStore.FindVisible(this.RequireAccount(), hubId);
            return InvoiceStore.ToUploadedInvoiceState(stored);
        }

        /// <summary>
        /// Invoices sent by the criteria's sender (or, without one, sent by or through any of the
        /// user's companies) whose last status change is at or after the date.
        /// </summary>
        public UploadedInvoiceState[] GetUploadedInvoicesStates(ActiveInvoicesStatesSelectionCriteria criteria)
        {
            if (criteria == null)
                throw new ArgumentNullException(nameof(criteria));

            Account account = this.RequireAccount();
            string senderId = criteria.SenderId;
            if (!string.IsNullOrWhiteSpace(senderId))
                RequireActsFor(account, senderId);
            long from = HubStore.ToTimestamp(criteria.LastStatusChangeDateFrom);

            return InvoiceStore
                .Select(i => i.LastChange >= from
                    && (string.IsNullOrWhiteSpace(senderId)
                        ? account.ActsFor(i.SenderId) || account.ActsFor(i.TransmitterId)
                        : HubStore.SameFiscalId(i.SenderId, senderId)))
                .Select(InvoiceStore.ToUploadedInvoiceState)
                .ToArray();
        }
    }
}
