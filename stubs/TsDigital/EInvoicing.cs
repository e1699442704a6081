// Part of the stand-in for the TsDigital SDK (not the real SDK): files, SdI messages and the
// two downloaders (invoice files, SdI message files), over the process-wide InvoiceStore.
using System.Collections.Generic;
using System.Linq;
using TsDigital.Security;

namespace TsDigital.EInvoicing
{
    /// <summary>A named file: an invoice's main file or one of its attachments.</summary>
    public class File
    {
        public string Name { get; set; }
        public byte[] Content { get; set; }
    }

    /// <summary>A message the SdI sent about an invoice (e.g. "RC", the delivery receipt).</summary>
    public class SdiMessage
    {
        public string HubId { get; internal set; }
        public string SdiId { get; internal set; }
        public string Type { get; internal set; }
        public string Description { get; internal set; }
        public string FileName { get; internal set; }
    }

    public class DownloadedInvoiceFile
    {
        public string HubId { get; internal set; }
        public string Name { get; internal set; }
        public byte[] Content { get; internal set; }
    }

    public class DownloadedSdiMessageFile
    {
        public string Name { get; internal set; }
        public byte[] Content { get; internal set; }
    }

    public interface IInvoicesDownloader
    {
        /// <summary>The invoice's main file, as uploaded; for its sender's or recipient's users.</summary>
        DownloadedInvoiceFile DownloadInvoiceFile(string hubId);

        /// <summary>The recipient confirms it downloaded the invoice.</summary>
        void ConfirmDownload(string hubId);
    }

    public interface ISdiMessagesDownloader
    {
        DownloadedSdiMessageFile DownloadSdiMessageFile(string invoiceHubId, string sdiMessageHubId);
    }

    public static class InvoicesDownloaderFactory
    {
        public static IInvoicesDownloader Create(UserIdentity userIdentity, string itemId, string readEndpoint, string writeEndpoint)
        {
            return new InvoicesDownloader(userIdentity, readEndpoint, TargetEnvironmnetType.Production);
        }

        public static IInvoicesDownloader Create(UserIdentity userIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new InvoicesDownloader(userIdentity, null, targetEnvironment);
        }
    }

    public static class SdiMessagesDownloaderFactory
    {
        public static ISdiMessagesDownloader Create(UserIdentity userIdentity, string itemId, string readEndpoint)
        {
            return new SdiMessagesDownloader(userIdentity, readEndpoint, TargetEnvironmnetType.Production);
        }

        public static ISdiMessagesDownloader Create(UserIdentity userIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new SdiMessagesDownloader(userIdentity, null, targetEnvironment);
        }
    }

    internal class InvoicesDownloader : UserService, IInvoicesDownloader
    {
        internal InvoicesDownloader(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
            : base(userIdentity, endpoint, targetEnvironment)
        {
        }

        public DownloadedInvoiceFile DownloadInvoiceFile(string hubId)
        {
            Account account = this.RequireAccount();
            lock (HubStore.Sync)
            {
                StoredInvoice invoice = InvoiceStore.FindVisible(account, hubId);
                return new DownloadedInvoiceFile
                {
                    HubId = invoice.HubId,
                    Name = invoice.FileName,
                    Content = (byte[])invoice.Content.Clone()
                };
            }
        }

        public void ConfirmDownload(string hubId)
        {
            InvoiceStore.ConfirmDownload(this.RequireAccount(), hubId);
        }
    }

    internal class SdiMessagesDownloader : UserService, ISdiMessagesDownloader
    {
        internal SdiMessagesDownloader(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
            : base(userIdentity, endpoint, targetEnvironment)
        {
        }

        public DownloadedSdiMessageFile DownloadSdiMessageFile(string invoiceHubId, string sdiMessageHubId)
        {
            Account account = this.RequireAccount();
            lock (HubStore.Sync)
            {
                StoredInvoice invoice = InvoiceStore.FindVisible(account, invoiceHubId);
                StoredSdiMessage message = invoice.Messages.FirstOrDefault(m => m.Message.HubId == sdiMessageHubId);
                if (message == null)
                    throw new KeyNotFoundException("Invoice '" + invoiceHubId + "' has no SdI message with hub id '" + sdiMessageHubId + "'.");

                return new DownloadedSdiMessageFile
                {
                    Name = message.Message.FileName,
                    Content = (byte[])message.Content.Clone()
                };
            }
        }
    }
}
