// Part of the stand-in for the TsDigital SDK (not the real SDK): sign-in and identities.
// Accounts come from hub-data.json; tokens live in the process-wide HubStore.
using System;

namespace TsDigital.Security
{
    /// <summary>
    /// The platform environment a client is built for. The stand-in keeps one store for both;
    /// the environment only shows in the URLs it hands out.
    /// </summary>
    public enum TargetEnvironmnetType
    {
        Integration,
        Production
    }

    public class ApplicationIdentity
    {
        public ApplicationIdentity(string userAgent, string applicationCode, string applicationVersion)
        {
            this.UserAgent = userAgent;
            this.ApplicationCode = applicationCode;
            this.ApplicationVersion = applicationVersion;
        }

        public string UserAgent { get; private set; }
        public string ApplicationCode { get; private set; }
        public string ApplicationVersion { get; private set; }
    }

    public class Credential
    {
        public Credential(string username, string password)
        {
            this.Username = username;
            this.Password = password;
        }

        public string Username { get; private set; }
        public string Password { get; private set; }
    }

    /// <summary>
    /// A signed-in user: the token the services check on every call, and the user name it was
    /// issued to (null when only a token is known).
    /// </summary>
    public class UserIdentity
    {
        public UserIdentity(ApplicationIdentity applicationIdentity, string accessToken, string username)
        {
            this.ApplicationIdentity = applicationIdentity;
            this.Token = accessToken;
            this.Username = username;
        }

        public ApplicationIdentity ApplicationIdentity { get; private set; }
        public string Token { get; private set; }
        public string Username { get; private set; }
    }

    public interface IAuthentication
    {
        /// <summary>Signs in with user name and password; throws when they do not match an account.</summary>
        UserIdentity Authenticate(Credential credential);

        /// <summary>Throws when the token is unknown or was issued to another user.</summary>
        void ValidateAccessToken(string accessToken, string username);
    }

    public static class AuthenticationFactory
    {
        public static IAuthentication Create(ApplicationIdentity applicationIdentity, string itemId, string endpoint)
        {
            return new Authentication(applicationIdentity);
        }

        public static IAuthentication Create(ApplicationIdentity applicationIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new Authentication(applicationIdentity);
        }
    }

    internal class Authentication : IAuthentication
    {
        private readonly ApplicationIdentity applicationIdentity;

        internal Authentication(ApplicationIdentity applicationIdentity)
        {
            this.applicationIdentity = applicationIdentity;
        }

        public UserIdentity Authenticate(Credential credential)
        {
            if (credential == null)
                throw new ArgumentNullException(nameof(credential));

            string token = HubStore.SignIn(credential.Username, credential.Password);
            return new UserIdentity(this.applicationIdentity, token, credential.Username);
        }

        public void ValidateAccessToken(string accessToken, string username)
        {
            HubStore.RequireAccount(accessToken, username);
        }
    }
}
