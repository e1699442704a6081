// Part of the stand-in for the TsDigital SDK (not the real SDK): the process-wide state that
// every client instance shares (accounts and companies from hub-data.json, access tokens, clock
// and identifiers), and the base of the services that act for a signed-in user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using TsDigital.Security;

namespace TsDigital
{
    internal class Account
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public List<string> Companies { get; set; } = new List<string>();

        /// <summary>True when the account lists the company with this fiscal id.</summary>
        internal bool ActsFor(string fiscalId)
        {
            return this.Companies.Any(company => HubStore.SameFiscalId(company, fiscalId));
        }
    }

    internal class CompanyRecord
    {
        public string Id { get; set; }
        public string PartitaIva { get; set; }
        public string CodiceFiscale { get; set; }
    }

    internal class HubData
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<CompanyRecord> Companies { get; set; } = new List<CompanyRecord>();
    }

    internal static class HubStore
    {
        internal const string DataFileName = "hub-data.json";

        /// <summary>Guards every piece of shared state, here and in the other stores.</summary>
        internal static readonly object Sync = new object();

        private static readonly Dictionary<string, string> usernamesByToken = new Dictionary<string, string>(StringComparer.Ordinal);
        private static HubData data;
        private static long lastTimestamp;
        private static long lastSdiId;
        private static long lastFileProgressive;

        internal static HubData Data
        {
            get
            {
                lock (Sync)
                {
                    if (data == null)
                        data = LoadData();
                    return data;
                }
            }
        }

        private static HubData LoadData()
        {
            string directory = Path.GetDirectoryName(typeof(HubStore).Assembly.Location);
            if (string.IsNullOrEmpty(directory))
                directory = AppContext.BaseDirectory;
            string path = Path.Combine(directory, DataFileName);
            if (!System.IO.File.Exists(path))
                throw new FileNotFoundException("The TsDigital stand-in needs " + DataFileName + " beside its assembly.", path);

            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            return JsonSerializer.Deserialize<HubData>(System.IO.File.ReadAllText(path), options) ?? new HubData();
        }

        /// <summary>Checks user name and password and issues a fresh random token for the user.</summary>
        internal static string SignIn(string username, string password)
        {
            Account account = Data.Accounts.FirstOrDefault(a => string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase));
            if (account == null || !string.Equals(account.Password, password, StringComparison.Ordinal))
                throw new UnauthorizedAccessException("Sign-in failed: wrong user name or password for '" + username + "'.");

            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
            lock (Sync)
            {
                usernamesByToken[token] = account.Username;
            }
            return token;
        }

        /// <summary>The account a token was issued to, or null when the token is unknown.</summary>
        private static Account FindAccountByToken(string token)
        {
            if (string.IsNullOrEmpty(token))
                return null;

            string username;
            lock (Sync)
            {
                if (!usernamesByToken.TryGetValue(token, out username))
                    return null;
            }
            return Data.Accounts.First(a => a.Username == username);
        }

        /// <summary>
        /// The account behind a user identity; throws when there is no identity, its token is
        /// unknown, or its user name is not the token's user.
        /// </summary>
        internal static Account RequireAccount(UserIdentity identity)
        {
            if (identity == null)
                throw new UnauthorizedAccessException("No user identity: authenticate first.");
            return RequireAccount(identity.Token, identity.Username);
        }

        /// <summary>
        /// The account a token was issued to; throws when the token is unknown or, when a user
        /// name is given, was issued to another user.
        /// </summary>
        internal static Account RequireAccount(string token, string username)
        {
            Account account = FindAccountByToken(token);
            if (account == null)
                throw new UnauthorizedAccessException("The access token is not valid: authenticate again.");
            if (!string.IsNullOrEmpty(username) && !string.Equals(account.Username, username, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("The access token was not issued to user '" + username + "'.");
            return account;
        }

        /// <summary>Milliseconds since 1970-01-01 UTC, strictly increasing across calls.</summary>
        internal static long NextTimestamp()
        {
            lock (Sync)
            {
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                lastTimestamp = Math.Max(now, lastTimestamp + 1);
                return lastTimestamp;
            }
        }

        internal static DateTime ToDateTime(long timestamp)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(timestamp).UtcDateTime;
        }

        internal static long ToTimestamp(DateTime dateTime)
        {
            return new DateTimeOffset(dateTime.ToUniversalTime()).ToUnixTimeMilliseconds();
        }

        internal static string NewHubId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>A numeric SdI-style identifier, unique in the process.</summary>
        internal static string NextSdiId()
        {
            lock (Sync)
            {
                lastSdiId++;
                return (100000000 + lastSdiId).ToString();
            }
        }

        /// <summary>The next file progressive: five base-36 characters, as in "0000A".</summary>
        internal static string NextFileProgressive()
        {
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            long value;
            lock (Sync)
            {
                lastFileProgressive++;
                value = lastFileProgressive;
            }

            char[] chars = new char[5];
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                chars[i] = digits[(int)(value % 36)];
                value /= 36;
            }
            return new string(chars);
        }

        /// <summary>
        /// Compares two fiscal ids, ignoring case, blanks and a leading two-letter country code
        /// before digits ("IT01234567890" equals "01234567890").
        /// </summary>
        internal static bool SameFiscalId(string first, string second)
        {
            if (string.IsNullOrWhiteSpace(first) || string.IsNullOrWhiteSpace(second))
                return false;
            return NormalizeFiscalId(first) == NormalizeFiscalId(second);
        }

        private static string NormalizeFiscalId(string fiscalId)
        {
            string value = fiscalId.Trim().ToUpperInvariant();
            if (value.Length > 2 && char.IsLetter(value[0]) && char.IsLetter(value[1]) && value.Skip(2).All(char.IsDigit))
                value = value.Substring(2);
            return value;
        }
    }

    /// <summary>
    /// Base of every service built from a user identity: each call first checks that the
    /// identity's token is a known one and finds the account it belongs to.
    /// </summary>
    internal abstract class UserService
    {
        private readonly UserIdentity userIdentity;

        protected UserService(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
        {
            this.userIdentity = userIdentity;
            this.Endpoint = string.IsNullOrEmpty(endpoint)
                ? "https://" + targetEnvironment.ToString().ToLowerInvariant() + ".tsdigital-standin.invalid"
                : endpoint.TrimEnd('/');
        }

        /// <summary>The endpoint given to the factory, or one named after the environment; used only in URLs.</summary>
        protected string Endpoint { get; private set; }

        protected Account RequireAccount()
        {
            return HubStore.RequireAccount(this.userIdentity);
        }

        /// <summary>Throws unless the account acts for the company with this fiscal id.</summary>
        protected static void RequireActsFor(Account account, string fiscalId)
        {
            if (!account.ActsFor(fiscalId))
                throw new UnauthorizedAccessException("User '" + account.Username + "' does not act for company '" + fiscalId + "'.");
        }
    }
}
