// Part of the stand-in for the TsDigital SDK (not the real SDK): periodic VAT data
// communications, kept in a process-wide store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using TsDigital.Security;

namespace TsDigital.FiscalLink
{
    public class FiscalCommunication
    {
        public string TransmitterId { get; set; }
        public string SenderId { get; set; }
        public string SignatoryFiscalCode { get; set; }
        public string SignatoryPin { get; set; }
        public string CompanyFiscalCode { get; set; }
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
    }

    public class UploadedFiscalCommunicationResult
    {
        public string SdiId { get; internal set; }
        public string HubId { get; internal set; }
        public string UploadedCommunicationUrl { get; internal set; }
        public bool IsError { get; internal set; }
        public string Message { get; internal set; }
    }

    public class FiscalCommunicationState
    {
        public string CompanyFiscalCode { get; internal set; }
        public string TransmitterId { get; internal set; }
        public string SenderId { get; internal set; }
        public string CommunicationFileType { get; internal set; }
        public string FileName { get; internal set; }
        public int Year { get; internal set; }
        public int Period { get; internal set; }
        public string HubId { get; internal set; }
        public string SdiId { get; internal set; }
        public string StatusName { get; internal set; }
    }

    public interface IFiscalCommunicationSender
    {
        UploadedFiscalCommunicationResult UploadFiscalCommunication(FiscalCommunication fiscalCommunication);

        /// <summary>The stored communication; throws for an unknown hub id.</summary>
        FiscalCommunicationState GetFiscalCommunicationState(string hubId);
    }

    public static class FiscalCommunicationSenderFactory
    {
        public static IFiscalCommunicationSender Create(UserIdentity userIdentity, string itemId, string fiscalCommunicationEndpoint)
        {
            return new FiscalCommunicationSender(userIdentity, fiscalCommunicationEndpoint, TargetEnvironmnetType.Production);
        }

        public static IFiscalCommunicationSender Create(UserIdentity userIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new FiscalCommunicationSender(userIdentity, null, targetEnvironment);
        }
    }

    /// <summary>
    /// Stores each communication with a new hub id and SdI-style id and the status "INVIATO".
    /// File type, year and period come from the file's XML (elements CodiceFornitura,
    /// AnnoImposta, Trimestre or Mese, whatever their namespace) when it is XML and has them;
    /// otherwise the type is "LIPE" and year and period are the quarter before the upload.
    /// </summary>
    internal class FiscalCommunicationSender : UserService, IFiscalCommunicationSender
    {
        internal const string SentStatus = "INVIATO";
        internal const string DefaultFileType = "LIPE";

        private static readonly Dictionary<string, FiscalCommunicationState> communications = new Dictionary<string, FiscalCommunicationState>(StringComparer.OrdinalIgnoreCase);

        internal FiscalCommunicationSender(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
            : base(userIdentity, endpoint, targetEnvironment)
        {
        }

        public UploadedFiscalCommunicationResult UploadFiscalCommunication(FiscalCommunication fiscalCommunication)
        {
            if (fiscalCommunication == null)
                throw new ArgumentNullException(nameof(fiscalCommunication));

            Account account = this.RequireAccount();
            if (string.IsNullOrWhiteSpace(fiscalCommunication.FileName) || fiscalCommunication.FileContent == null || fiscalCommunication.FileContent.Length == 0)
                throw new ArgumentException("The communication has no file name or no content.", nameof(fiscalCommunication));
            if (string.IsNullOrWhiteSpace(fiscalCommunication.SenderId))
                throw new ArgumentException("The communication has no sender.", nameof(fiscalCommunication));

            string transmitterId = string.IsNullOrWhiteSpace(fiscalCommunication.TransmitterId) ? fiscalCommunication.SenderId : fiscalCommunication.TransmitterId;
            if (!account.ActsFor(fiscalCommunication.SenderId) && !account.ActsFor(transmitterId))
                throw new UnauthorizedAccessException("User '" + account.Username + "' acts neither for sender '" + fiscalCommunication.SenderId + "' nor for transmitter '" + transmitterId + "'.");

            XDocument xml = TryParse(fiscalCommunication.FileContent);
            DateTime previousQuarter = DateTime.UtcNow.AddMonths(-3);
            var state = new FiscalCommunicationState
            {
                CompanyFiscalCode = string.IsNullOrWhiteSpace(fiscalCommunication.CompanyFiscalCode)
                    ? (FindValue(xml, "CodiceFiscale") ?? fiscalCommunication.SenderId)
                    : fiscalCommunication.CompanyFiscalCode,
                TransmitterId = transmitterId,
                SenderId = fiscalCommunication.SenderId,
                CommunicationFileType = FindValue(xml, "CodiceFornitura") ?? DefaultFileType,
                FileName = fiscalCommunication.FileName,
                Year = FindNumber(xml, "AnnoImposta") ?? previousQuarter.Year,
                Period = FindNumber(xml, "Trimestre") ?? FindNumber(xml, "Mese") ?? (previousQuarter.Month + 2) / 3,
                HubId = HubStore.NewHubId(),
                SdiId = HubStore.NextSdiId(),
                StatusName = SentStatus
            };

            lock (HubStore.Sync)
            {
                communications.Add(state.HubId, state);
            }

            return new UploadedFiscalCommunicationResult
            {
                SdiId = state.SdiId,
                HubId = state.HubId,
                UploadedCommunicationUrl = this.Endpoint + "/fiscal-communications/" + state.HubId,
                IsError = false,
                Message = "Communication " + state.FileName + " (" + state.CommunicationFileType + " " + state.Year + "/" + state.Period + ") uploaded with hub id " + state.HubId + "."
            };
        }

        public FiscalCommunicationState GetFiscalCommunicationState(string hubId)
        {
            Account account = this.RequireAccount();

            FiscalCommunicationState state;
            lock (HubStore.Sync)
            {
                if (string.IsNullOrEmpty(hubId) || !communications.TryGetValue(hubId, out state))
                    throw new KeyNotFoundException("No fiscal communication with hub id '" + hubId + "'.");
            }
            if (!account.ActsFor(state.TransmitterId) && !account.ActsFor(state.SenderId) && !account.ActsFor(state.CompanyFiscalCode))
                throw new UnauthorizedAccessException("User '" + account.Username + "' may not see fiscal communication '" + hubId + "'.");

            return new FiscalCommunicationState
            {
                CompanyFiscalCode = state.CompanyFiscalCode,
                TransmitterId = state.TransmitterId,
                SenderId = state.SenderId,
                CommunicationFileType = state.CommunicationFileType,
                FileName = state.FileName,
                Year = state.Year,
                Period = state.Period,
                HubId = state.HubId,
                SdiId = state.SdiId,
                StatusName = state.StatusName
            };
        }

        /// <summary>The parsed file, or null when it is not XML (e.g. a signed .p7m).</summary>
        private static XDocument TryParse(byte[] content)
        {
            try
            {
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(new MemoryStream(content), settings))
                {
                    return XDocument.Load(reader);
                }
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>The trimmed text of the first element with this local name, or null.</summary>
        private static string FindValue(XDocument xml, string localName)
        {
            if (xml == null)
                return null;
            XElement element = xml.Descendants().FirstOrDefault(e => e.Name.LocalName == localName && !e.HasElements);
            return element == null || string.IsNullOrWhiteSpace(element.Value) ? null : element.Value.Trim();
        }

        private static int? FindNumber(XDocument xml, string localName)
        {
            int number;
            return int.TryParse(FindValue(xml, localName), out number) ? number : (int?)null;
        }
    }
}
