// The stand-in for the hub's SOAP services (not the real hub): its state, in memory, and the
// answer to each operation, computed from what was sent before. Accounts and registry come from
// hub-data.json. Status progression (status lists "HUB" and "SDI", ms timestamps):
// upload: HUB "CARICATO"; an SdI flow then HUB "INVIATO" with a new SdI id, SDI "CONSEGNATA" and
// an "RC" receipt message built from the invoice; any other flow HUB "A_DISPOSIZIONE" for the
// recipient. The recipient's confirmDownloads: "RICEVUTO" (once); acceptFiles / rejectFiles:
// "ACCETTATO" / "RIFIUTATO" (reason as description), no longer active. An available document not
// answered within AnswerTermDays of its date reads as "NESSUNA_RISPOSTA" from then on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using Auth = ZALVINIA.Hub.HubAuthService;
using Msg = ZALVINIA.Hub.HubMessageService;
using Read = ZALVINIA.Hub.HubB2BReadApi;
using Reg = ZALVINIA.Hub.HubAnagraficaService;
using Vat = HubVATDataCommService;
using Write = ZALVINIA.Hub.HubB2BWriteApi;

namespace HubServer
{
    /// <summary>A refusal: "401" authentication, "400" bad input, "404" unknown hub id or subject.</summary>
    class HubFault : Exception
    {
        public HubFault(string code, string message) : base(message) { Code = code; }
        public string Code { get; private set; }
    }

    class Account
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string[] Companies { get; set; }
    }

    class RegistryCompany
    {
        public string PartitaIva { get; set; }
        public string CodiceFiscale { get; set; }
        public string RagioneSociale { get; set; }
        public string Tipologia { get; set; }
        public string LastChange { get; set; }
        public Reg.Sede SedeLegale { get; set; }
        public string[] Accountants { get; set; }
    }

    class HubData
    {
        public Account[] Accounts { get; set; }
        public RegistryCompany[] Companies { get; set; }
    }

    class StoredDocument
    {
        public string HubId, PackageId, SdiId, TransmitterId, SenderId, RecipientId, FlowType, HubName, Hash;
        public Write.File File;
        public Write.Flow Flow;
        public DateTime? ReceiptDate;
        public List<Read.Status> Hub = new List<Read.Status>(), Sdi = new List<Read.Status>();
        public List<Msg.Message> Messages = new List<Msg.Message>();
        public List<string> SharedWith = new List<string>();
    }

    static class HubState
    {
        const int AnswerTermDays = 15;
        const string Version = "7";
        static readonly object Sync = new object();
        static HubData data;
        static readonly Dictionary<string, string> nonces = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
        static readonly List<StoredDocument> documents = new List<StoredDocument>();
        static readonly Dictionary<string, Vat.InvioFileResponse> communications = new Dictionary<string, Vat.InvioFileResponse>();
        static long lastTimestamp, lastNumber;

        public static void Load(string path)
        {
            data = JsonSerializer.Deserialize<HubData>(System.IO.File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        /// <summary>The reply to one request message contract.</summary>
        public static object Answer(object request, string address)
        {
            lock (Sync)
            {
                switch (request)
                {
                    case Auth.getNonce r: return new Auth.getNonceResponse(GetNonce(r.id));
                    case Auth.verifyDigest r: return new Auth.verifyDigestResponse(VerifyDigest(r.id, r.digest));
                    case Auth.verifyToken r: User(r.id, r.token); return new Auth.verifyTokenResponse();
                    case Write.uploadFiles r: return new Write.uploadFilesResponse(Version, Upload(User(r.auth), r.transmitterId, r.uploads));
                    case Write.acceptFiles r: Decide(User(r.auth), r.reasons, "ACCETTATO"); return new Write.acceptFilesResponse(Version);
                    case Write.rejectFiles r: Decide(User(r.auth), r.reasons, "RIFIUTATO"); return new Write.rejectFilesResponse(Version);
                    case Write.confirmDownloads r: Confirm(User(r.auth), r.hubIds); return new Write.confirmDownloadsResponse(Version);
                    case Write.shareFile r: Share(User(r.auth), r.hubId, r.subjectId); return new Write.shareFileResponse(Version);
                    case Read.listFiles r: return ReadFiles(User(r.auth), r.filter, r.pagination, false, (d, p) => new Read.listFilesResponse(d, p));
                    case Read.downloadFiles r: return ReadFiles(User(r.auth), r.filter, r.pagination, true, (d, p) => new Read.downloadFilesResponse(d, p));
                    case Read.listChangesFrom r: return ListChanges(User(r.auth), r);
                    case Msg.downloadMessages r: return DownloadMessages(User(r.auth), r.hubId, r.index);
                    case Reg.aziendeList r: return Companies(User(r.auth), r);
                    case Reg.commercialistiList r: User(r.auth); return new Reg.commercialistiListResponse(Company(r.companyId).Accountants.Select(a => Azienda(Company(a))).ToArray());
                    case Vat.flussoCompletoAdempimentiRequest1 r: return new Vat.flussoCompletoAdempimentiResponse1(SendCommunication(r.request, address));
                    case Vat.getInvioFileDataRequest r: return new Vat.getInvioFileDataResponse(Communication(r.request));
                    default: throw new HubFault("400", "Operation not served by the stand-in: " + request.GetType().Name);
                }
            }
        }

        #region Accounts and registry

        static string GetNonce(string username)
        {
            Account account = FindAccount(username) ?? throw new HubFault("401", "Unknown user '" + username + "'");
            return nonces[account.Username] = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        }

        /// <summary>Checks the digest against the last nonce given to the user, as Hub.CalculateDigest computes it, and issues a token.</summary>
        static string VerifyDigest(string username, string digest)
        {
            Account account = FindAccount(username);
            string nonce;
            if (account == null || !nonces.Remove(account.Username, out nonce) || digest != Sha256(Sha256(account.Username.ToLower() + account.Password.ToLower()) + nonce))
                throw new HubFault("401", "Authentication failed for user '" + username + "'");

            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
            tokens[token] = account;
            return token;
        }

        /// <summary>The account a token was issued to; "401" for an unknown token or another user's.</summary>
        static Account User(string username, string token)
        {
            Account account;
            if (token == null || !tokens.TryGetValue(token, out account) || !string.Equals(account.Username, username, StringComparison.OrdinalIgnoreCase))
                throw new HubFault("401", "Security token not valid for user '" + username + "'");
            return account;
        }

        /// <summary>The account of a request's Auth (each service has its own type, all with id and securityToken).</summary>
        static Account User(object auth)
        {
            Type type = auth?.GetType();
            return User((string)type?.GetProperty("id").GetValue(auth), (string)type?.GetProperty("securityToken").GetValue(auth));
        }

        static Account FindAccount(string username)
        {
            return data.Accounts.FirstOrDefault(a => string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase));
        }

        static string Sha256(string text)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.Latin1.GetBytes(text))).ToLowerInvariant();
        }

        /// <summary>Fiscal ids compare ignoring case and a leading country code ("IT01234567890" is "01234567890").</summary>
        static bool Same(string first, string second)
        {
            return !string.IsNullOrWhiteSpace(first) && !string.IsNullOrWhiteSpace(second) && Plain(first) == Plain(second);
        }

        static string Plain(string fiscalId)
        {
            string id = fiscalId.Trim().ToUpperInvariant();
            return id.Length > 2 && char.IsLetter(id[0]) && char.IsLetter(id[1]) && id.Skip(2).All(char.IsDigit) ? id.Substring(2) : id;
        }

        static bool ActsFor(Account account, string fiscalId)
        {
            return account.Companies.Any(c => Same(c, fiscalId));
        }

        static RegistryCompany Company(string fiscalId)
        {
            return data.Companies.FirstOrDefault(c => Same(c.PartitaIva, fiscalId) || Same(c.CodiceFiscale, fiscalId)) ?? throw new HubFault("404", "Unknown company '" + fiscalId + "'");
        }

        static Reg.Azienda Azienda(RegistryCompany company)
        {
            return new Reg.Azienda
            {
                partitaIva = company.PartitaIva, codiceFiscale = company.CodiceFiscale, ragioneSociale = company.RagioneSociale, tipologia = company.Tipologia,
                sedeLegale = company.SedeLegale, dataUltimaModifica = Timestamp(DateTime.Parse(company.LastChange, CultureInfo.InvariantCulture)), uffici = new Reg.Ufficio[0]
            };
        }

        /// <summary>The companies among ids (all when none) changed from date, in sign-up order ("DESC": reversed), one page.</summary>
        static Reg.aziendeListResponse Companies(Account account, Reg.aziendeList request)
        {
            string[] ids = (request.ids ?? new string[0]).Where(id => !string.IsNullOrEmpty(id)).ToArray();
            List<Reg.Azienda> found = data.Companies.Where(c => ids.Length == 0 || ids.Any(id => Same(id, c.PartitaIva)))
                .Select(Azienda).Where(a => a.dataUltimaModifica >= request.date).ToList();
            if (request.order == "DESC")
                found.Reverse();
            int size = request.size > 0 ? request.size : Math.Max(found.Count, 1);
            return new Reg.aziendeListResponse(found.Count, found.Skip(request.page * size).Take(size).ToArray());
        }

        #endregion

        #region Documents

        static long Timestamp(DateTime time)
        {
            return new DateTimeOffset(DateTime.SpecifyKind(time, time.Kind == DateTimeKind.Unspecified ? DateTimeKind.Utc : time.Kind)).ToUnixTimeMilliseconds();
        }

        static long Now()
        {
            return lastTimestamp = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), lastTimestamp + 1);
        }

        static Read.Status AddStatus(StoredDocument document, string key, string name, string description, bool active, string code = null)
        {
            var status = new Read.Status
            {
                name = name, description = description, timestamp = Now(), hubName = document.HubName, extId = document.SdiId,
                code = code, type = key, active = active, activeSpecified = true
            };
            (key == "SDI" ? document.Sdi : document.Hub).Add(status);
            return status;
        }

        /// <summary>The HUB statuses, with "NESSUNA_RISPOSTA" once an available document's answer term is past.</summary>
        static List<Read.Status> HubStatuses(StoredDocument document)
        {
            var statuses = new List<Read.Status>(document.Hub);
            Read.Status last = statuses[statuses.Count - 1];
            if (last.name == "A_DISPOSIZIONE" || last.name == "RICEVUTO")
            {
                DateTime from = document.File.dateSpecified ? document.File.date : document.ReceiptDate.Value;
                long term = Math.Max(Timestamp(from.AddDays(AnswerTermDays)), last.timestamp + 1);
                if (term <= DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
                    statuses.Add(new Read.Status
                    {
                        name = "NESSUNA_RISPOSTA", description = "No answer within " + AnswerTermDays + " days of " + from.ToString("yyyy-MM-dd"),
                        timestamp = term, hubName = document.HubName, type = "HUB", active = false, activeSpecified = true
                    });
            }
            return statuses;
        }

        static Read.Status CurrentHubStatus(StoredDocument document)
        {
            return HubStatuses(document).Last();
        }

        static long LastChange(StoredDocument document)
        {
            return HubStatuses(document).Concat(document.Sdi).Max(s => s.timestamp);
        }

        static bool Visible(Account account, StoredDocument document)
        {
            return ActsFor(account, document.SenderId) || ActsFor(account, document.RecipientId) || ActsFor(account, document.TransmitterId)
                || document.SharedWith.Any(s => ActsFor(account, s));
        }

        /// <summary>A document the account may see; "404" otherwise.</summary>
        static StoredDocument Find(Account account, string hubId)
        {
            return documents.FirstOrDefault(d => d.HubId == hubId && Visible(account, d)) ?? throw new HubFault("404", "Document with hub id '" + hubId + "' not found");
        }

        static Write.Document[] Upload(Account account, string transmitterId, Write.Upload[] uploads)
        {
            if (uploads == null || uploads.Length == 0)
                throw new HubFault("400", "Nothing to upload");

            var result = new List<Write.Document>();
            string packageId = Guid.NewGuid().ToString();
            foreach (Write.Upload upload in uploads)
            {
                if (string.IsNullOrWhiteSpace(upload.senderId) || string.IsNullOrWhiteSpace(upload.recipientId) || string.IsNullOrWhiteSpace(upload.flow?.type)
                    || upload.files == null || upload.files.Length == 0)
                    throw new HubFault("400", "An upload needs sender, recipient, flow and files");
                if (!ActsFor(account, upload.senderId) && !ActsFor(account, transmitterId))
                    throw new HubFault("400", "User '" + account.Username + "' acts neither for sender '" + upload.senderId + "' nor for transmitter '" + transmitterId + "'");
                if ((upload.flow.type == "PEC" || upload.flow.type == "EMAIL") && !(upload.flow.extraData ?? new Write.Entry[0]).Any(e => e.name == "subject"))
                    throw new HubFault("400", "A " + upload.flow.type + " flow needs a subject");

                foreach (Write.File file in upload.files)
                {
                    if (string.IsNullOrWhiteSpace(file.name) || file.content == null || file.content.Length == 0)
                        throw new HubFault("400", "A file needs a name and content");
                    result.Add(ToWrite(Store(account, transmitterId ?? upload.senderId, packageId, upload, file)));
                }
            }
            return result.ToArray();
        }

        static StoredDocument Store(Account account, string transmitterId, string packageId, Write.Upload upload, Write.File file)
        {
            XDocument xml = Xml(file.content);
            string format = Value(xml, "FormatoTrasmissione");
            string name = Path.GetFileName(file.name);
            var document = new StoredDocument
            {
                HubId = Guid.NewGuid().ToString(), PackageId = packageId, TransmitterId = transmitterId, SenderId = upload.senderId, RecipientId = upload.recipientId,
                FlowType = upload.flow.type == "SDI" && format == "FPA12" ? "SDIPA" : upload.flow.type == "SDI" && format == "FPR12" ? "SDIPR" : upload.flow.type,
                HubName = transmitterId.Trim().ToUpperInvariant() + "_" + (++lastNumber).ToString("00000") + (name.Contains('.') ? name.Substring(name.IndexOf('.')) : ""),
                Hash = Convert.ToHexString(SHA256.HashData(file.content)).ToLowerInvariant(), File = file, Flow = upload.flow
            };
            documents.Add(document);

            AddStatus(document, "HUB", "CARICATO", "Uploaded by " + account.Username + " as " + document.HubName, true);
            if (upload.flow.type == "SDI")
            {
                document.SdiId = (100000000 + lastNumber).ToString();
                Read.Status sent = AddStatus(document, "HUB", "INVIATO", "Sent to the SdI with id " + document.SdiId, true);
                Read.Status delivered = AddStatus(document, "SDI", "CONSEGNATA", "Delivered to recipient " + document.RecipientId, true, "RC");
                document.ReceiptDate = DateTimeOffset.FromUnixTimeMilliseconds(delivered.timestamp).UtcDateTime;
                document.Messages.Add(Receipt(document, Value(xml, "CodiceDestinatario") ?? document.RecipientId, sent.timestamp, delivered.timestamp));
            }
            else
            {
                Read.Status available = AddStatus(document, "HUB", "A_DISPOSIZIONE", "Available to recipient " + document.RecipientId, true);
                document.ReceiptDate = DateTimeOffset.FromUnixTimeMilliseconds(available.timestamp).UtcDateTime;
            }
            return document;
        }

        /// <summary>The SdI's delivery receipt ("RC") of an invoice, naming its SdI id, hub file name, hash, dates, recipient and number.</summary>
        static Msg.Message Receipt(StoredDocument document, string recipientCode, long received, long delivered)
        {
            string name = document.HubName.Split('.')[0] + "_RC_" + (document.Messages.Count + 1).ToString("000") + ".xml";
            var receipt = new XElement("RicevutaConsegna",
                new XElement("IdentificativoSdI", document.SdiId),
                new XElement("NomeFile", document.HubName),
                new XElement("Hash", document.Hash),
                new XElement("DataOraRicezione", DateTimeOffset.FromUnixTimeMilliseconds(received).ToString("o")),
                new XElement("DataOraConsegna", DateTimeOffset.FromUnixTimeMilliseconds(delivered).ToString("o")),
                new XElement("Destinatario", new XElement("Codice", recipientCode)),
                new XElement("RiferimentoFattura", new XElement("NumeroFattura", document.File.id), new XElement("AnnoFattura", document.File.date.Year)));
            byte[] content = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + receipt);
            return new Msg.Message
            {
                id = Guid.NewGuid().ToString(), hubId = document.HubId, type = "SDI", name = name, description = "Delivery receipt: delivered to recipient " + document.RecipientId,
                size = content.Length, hash = new Msg.Hash { type = "SHA-256", value = Convert.ToHexString(SHA256.HashData(content)).ToLowerInvariant() }, content = content,
                sdi = new Msg.Sdi { id = document.SdiId, type = "RC" }
            };
        }

        static Write.Document ToWrite(StoredDocument document)
        {
            Read.Status current = CurrentHubStatus(document), sdi = document.Sdi.LastOrDefault();
            return new Write.Document
            {
                identifier = new Write.Identifier { hubId = document.HubId, packageId = document.PackageId },
                transmitterId = document.TransmitterId, senderId = document.SenderId, recipientId = document.RecipientId,
                flow = new Write.Flow { type = document.FlowType, extraData = document.Flow.extraData },
                metadata = new Write.Metadata
                {
                    id = document.File.id, date = document.File.date, name = document.File.name, hubName = document.HubName, size = document.File.content.Length,
                    hash = new Write.Hash { type = "SHA-256", value = document.Hash }
                },
                status = new Write.Status
                {
                    name = current.name, description = current.description, timestamp = current.timestamp, active = current.active, activeSpecified = true,
                    extStatus = sdi == null ? null : new Write.ExtStatus { id = sdi.extId, name = sdi.name, description = sdi.description, timestamp = sdi.timestamp, source = sdi.type }
                }
            };
        }

        static Read.Document ToRead(StoredDocument document, bool withContent)
        {
            var statuses = new List<Read.MapStatusListItem> { new Read.MapStatusListItem { key = "HUB", value = HubStatuses(document).ToArray() } };
            if (document.Sdi.Count > 0)
                statuses.Add(new Read.MapStatusListItem { key = "SDI", value = document.Sdi.ToArray() });
            return new Read.Document
            {
                identifier = new Read.Identifier { hubId = document.HubId, packageId = document.PackageId },
                transmitterId = document.TransmitterId, senderId = document.SenderId, recipientId = document.RecipientId, flowType = document.FlowType,
                metadata = new Read.Metadata
                {
                    id = document.File.id, date = document.File.date, name = document.File.name, size = document.File.content.Length,
                    hash = new Read.Hash { type = "SHA-256", value = document.Hash }, annotation = document.File.annotation
                },
                status = statuses.ToArray(),
                receiptDate = document.ReceiptDate ?? default(DateTime), receiptDateSpecified = document.ReceiptDate.HasValue,
                content = withContent ? document.File.content : null
            };
        }

        /// <summary>The account's documents matching the filter (a null or empty value does not restrict), one page.</summary>
        static object ReadFiles(Account account, Read.Filter filter, Read.Pagination pagination, bool withContent, Func<Read.Document[], Read.Page, object> reply)
        {
            filter = filter ?? new Read.Filter();
            string[] hubIds = (filter.identifiers ?? new Read.Identifier[0]).Select(i => i?.hubId).Where(id => !string.IsNullOrEmpty(id)).ToArray();
            IEnumerable<StoredDocument> found = Select(account, filter.statusName, filter.transmitterId, filter.senderIds, filter.recipientIds)
                .Where(d => (hubIds.Length == 0 || hubIds.Contains(d.HubId))
                    && (string.IsNullOrEmpty(filter.flowType) || d.FlowType.StartsWith(filter.flowType))
                    && (!filter.statusActiveSpecified || CurrentHubStatus(d).active == filter.statusActive));
            Read.Page page;
            Read.Document[] result = Page(found, pagination, withContent, out page);
            return reply(result, page);
        }

        static Read.listChangesFromResponse ListChanges(Account account, Read.listChangesFrom request)
        {
            IEnumerable<StoredDocument> found = Select(account, request.statusName, request.transmitterId, request.senderIds, request.recipientIds)
                .Where(d => LastChange(d) >= request.from && LastChange(d) <= request.to);
            Read.Page page;
            Read.Document[] result = Page(found, request.pagination, false, out page);
            return new Read.listChangesFromResponse(result, page);
        }

        static IEnumerable<StoredDocument> Select(Account account, string statusName, string transmitterId, string[] senderIds, string[] recipientIds)
        {
            senderIds = (senderIds ?? new string[0]).Where(id => !string.IsNullOrEmpty(id)).ToArray();
            recipientIds = (recipientIds ?? new string[0]).Where(id => !string.IsNullOrEmpty(id)).ToArray();
            return documents.Where(d => Visible(account, d)
                && (string.IsNullOrEmpty(statusName) || string.Equals(CurrentHubStatus(d).name, statusName, StringComparison.OrdinalIgnoreCase))
                && (string.IsNullOrEmpty(transmitterId) || Same(d.TransmitterId, transmitterId))
                && (senderIds.Length == 0 || senderIds.Any(id => Same(id, d.SenderId)))
                && (recipientIds.Length == 0 || recipientIds.Any(id => Same(id, d.RecipientId))));
        }

        /// <summary>Oldest change first; page numbers count from 0.</summary>
        static Read.Document[] Page(IEnumerable<StoredDocument> found, Read.Pagination pagination, bool withContent, out Read.Page page)
        {
            List<StoredDocument> all = found.OrderBy(LastChange).ToList();
            int number = pagination?.page ?? 0, size = pagination != null && pagination.size > 0 ? pagination.size : 10;
            page = new Read.Page { number = number, totalPages = (all.Count + size - 1) / size };
            return all.Skip(number * size).Take(size).Select(d => ToRead(d, withContent)).ToArray();
        }

        static Msg.downloadMessagesResponse DownloadMessages(Account account, string hubId, long index)
        {
            StoredDocument document = Find(account, hubId);
            return new Msg.downloadMessagesResponse(document.Messages.Skip((int)index).ToArray(), document.Messages.Count.ToString());
        }

        /// <summary>The recipient's answer to documents awaiting one.</summary>
        static void Decide(Account account, Write.Reason[] reasons, string answer)
        {
            foreach (Write.Reason reason in reasons ?? new Write.Reason[0])
            {
                StoredDocument document = Find(account, reason.hubId);
                string current = CurrentHubStatus(document).name;
                if (!ActsFor(account, document.RecipientId))
                    throw new HubFault("400", "Only the recipient answers document '" + document.HubId + "'");
                if (current != "A_DISPOSIZIONE" && current != "RICEVUTO")
                    throw new HubFault("400", "Document '" + document.HubId + "' awaits no answer: it is " + current);
                AddStatus(document, "HUB", answer, string.IsNullOrEmpty(reason.description) ? answer + " by recipient " + document.RecipientId : reason.description, false);
            }
        }

        static void Confirm(Account account, string[] hubIds)
        {
            foreach (string hubId in hubIds ?? new string[0])
            {
                StoredDocument document = Find(account, hubId);
                if (!ActsFor(account, document.RecipientId) || CurrentHubStatus(document).name != "A_DISPOSIZIONE")
                    throw new HubFault("400", "Document '" + hubId + "' is not available for download confirmation to " + account.Username);
                AddStatus(document, "HUB", "RICEVUTO", "Received by recipient " + document.RecipientId, true);
            }
        }

        /// <summary>Shares a document with an accountant of one of its companies that the account acts for.</summary>
        static void Share(Account account, string hubId, string subjectId)
        {
            StoredDocument document = Find(account, hubId);
            RegistryCompany accountant = Company(subjectId);
            if (!data.Companies.Any(c => (Same(c.PartitaIva, document.SenderId) || Same(c.PartitaIva, document.RecipientId))
                && ActsFor(account, c.PartitaIva) && c.Accountants.Any(a => Same(a, accountant.PartitaIva))))
                throw new HubFault("400", "'" + subjectId + "' is not an accountant of a company of document '" + hubId + "'");
            if (!document.SharedWith.Any(s => Same(s, accountant.PartitaIva)))
                document.SharedWith.Add(accountant.PartitaIva);
        }

        #endregion

        #region VAT data communications

        static Vat.FlussoCompletoAdempimentiResponse SendCommunication(Vat.FlussoCompletoAdempimentiRequest request, string address)
        {
            Account account = User(request?.auth);
            byte[] content;
            try
            {
                content = Convert.FromBase64String(request.base64FileContent ?? "");
            }
            catch (FormatException)
            {
                throw new HubFault("400", "The file content is not base64");
            }
            if (content.Length == 0 || string.IsNullOrWhiteSpace(request.filename) || string.IsNullOrWhiteSpace(request.senderId))
                throw new HubFault("400", "A communication needs sender, file name and content");
            if (!ActsFor(account, request.senderId) && !ActsFor(account, request.transmitterId))
                throw new HubFault("400", "User '" + account.Username + "' acts neither for sender '" + request.senderId + "' nor for transmitter '" + request.transmitterId + "'");

            XDocument xml = Xml(content);
            var stored = new Vat.InvioFileResponse
            {
                hubId = Guid.NewGuid().ToString(), sdiId = (100000000 + ++lastNumber).ToString(),
                codiceFiscale = request.codiceFiscale ?? Value(xml, "CodiceFiscale") ?? request.senderId,
                transmitter = request.transmitterId ?? request.senderId, sender = request.senderId,
                tipo = Value(xml, "CodiceFornitura") ?? "LIPE", fileName = request.filename,
                anno = Value(xml, "AnnoImposta"), periodo = Value(xml, "Trimestre") ?? Value(xml, "Mese"), stato = "INVIATO", appName = request.auth.appName
            };
            communications.Add(stored.hubId, stored);
            return new Vat.FlussoCompletoAdempimentiResponse
            {
                hubId = stored.hubId, sdiId = stored.sdiId, url = address + "/FlussoCompletoAdempimenti_v2/" + stored.hubId, isError = false,
                message = "Communication " + stored.fileName + " (" + stored.tipo + " " + stored.anno + "/" + stored.periodo + ") received with hub id " + stored.hubId
            };
        }

        static Vat.InvioFileResponse Communication(Vat.InvioFileRequest request)
        {
            Account account = User(request?.auth);
            Vat.InvioFileResponse stored;
            if (request.hubId == null || !communications.TryGetValue(request.hubId, out stored)
                || !(ActsFor(account, stored.sender) || ActsFor(account, stored.transmitter) || ActsFor(account, stored.codiceFiscale)))
                throw new HubFault("404", "Communication with hub id '" + request.hubId + "' not found");
            return stored;
        }

        #endregion

        /// <summary>The file as XML, or null when it is not XML (e.g. a signed .p7m).</summary>
        static XDocument Xml(byte[] content)
        {
            try
            {
                return XDocument.Load(new MemoryStream(content));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The text of the first element with this local name, whatever its namespace, or null.</summary>
        static string Value(XDocument xml, string localName)
        {
            return xml?.Descendants().FirstOrDefault(e => e.Name.LocalName == localName && !e.HasElements)?.Value.Trim();
        }
    }
}
