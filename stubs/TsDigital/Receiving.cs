// Part of the stand-in for the TsDigital SDK (not the real SDK): receiving invoices, accepting
// and rejecting them, over the process-wide InvoiceStore.
using System;
using System.Linq;
using TsDigital.Security;

namespace TsDigital.EInvoicing.Receiving
{
    /// <summary>A snapshot of an invoice as its recipient sees it.</summary>
    public class ReceivedInvoice
    {
        public string HubId { get; internal set; }
        public string SdiId { get; internal set; }
        public string TransmitterId { get; internal set; }
        public string SenderId { get; internal set; }
        public string RecipientId { get; internal set; }
        public string DocumentNumber { get; internal set; }
        public DateTime IssueDate { get; internal set; }
        public string FlowType { get; internal set; }
        public string FileName { get; internal set; }

        /// <summary>The latest hub ("HUB") status name.</summary>
        public string StatusName { get; internal set; }

        /// <summary>When the latest status of any source was set (UTC).</summary>
        public DateTime LastTimestamp { get; internal set; }

        /// <summary>When the invoice reached the recipient (UTC).</summary>
        public DateTime ReceivedOn { get; internal set; }

        public bool HasAttachments { get; internal set; }
    }

    public class ReceiveInvoicesSelectionCriteria
    {
        /// <summary>One of the user's companies; null or empty means all of them.</summary>
        public string RecipientId { get; set; }

        public DateTime LastStatusChangeDateFrom { get; set; }
    }

    public interface IInvoicesReceiver
    {
        ReceivedInvoice[] ReceiveInvoices(ReceiveInvoicesSelectionCriteria criteria);
        void AcceptInvoice(string hubId);
        void RejectInvoice(string hubId, string reason);
    }

    public static class InvoicesReceiverFactory
    {
        public static IInvoicesReceiver Create(UserIdentity userIdentity, string itemId, string readEndpoint, string writeEndpoint)
        {
            return new InvoicesReceiver(userIdentity, readEndpoint, TargetEnvironmnetType.Production);
        }

        public static IInvoicesReceiver Create(UserIdentity userIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new InvoicesReceiver(userIdentity, null, targetEnvironment);
        }
    }

    internal class InvoicesReceiver : UserService, IInvoicesReceiver
    {
        internal InvoicesReceiver(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
            : base(userIdentity, endpoint, targetEnvironment)
        {
        }

        /// <summary>
        /// Invoices addressed to the criteria's recipient (or, without one, to any of the user's
        /// companies) whose last status change is at or after the date.
        /// </summary>
        public ReceivedInvoice[] ReceiveInvoices(ReceiveInvoicesSelectionCriteria criteria)
        {
            if (criteria == null)
                throw new ArgumentNullException(nameof(criteria));

            Account account = this.RequireAccount();
            string recipientId = criteria.RecipientId;
            if (!string.IsNullOrWhiteSpace(recipientId))
                RequireActsFor(account, recipientId);
            long from = HubStore.ToTimestamp(criteria.LastStatusChangeDateFrom);

            return InvoiceStore
                .Select(i => i.LastChange >= from
                    && (string.IsNullOrWhiteSpace(recipientId)
                        ? account.ActsFor(i.RecipientId)
                        : HubStore.SameFiscalId(i.RecipientId, recipientId)))
                .Select(InvoiceStore.ToReceivedInvoice)
                .ToArray();
        }

        public void AcceptInvoice(string hubId)
        {
            InvoiceStore.Decide(this.RequireAccount(), hubId, true, null);
        }

        public void RejectInvoice(string hubId, string reason)
        {
            InvoiceStore.Decide(this.RequireAccount(), hubId, false, reason);
        }
    }
}
