/*
 * Holds the hub service addresses; the authentication address is read back with an optional suffix
 * set by SetExtraParameters.
 */
using System;

namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Questa classe contiene tutti gli indirizzi dei servizi componenti HubFatture
    /// </summary>
    public class ServicesAddress
    {
        public String AuthenticationServiceAddress
        {
            // Concatenating with a null part yields the other part, so before SetExtraParameters
            // the plain address is returned, and the result is never null.
            get { return authenticationServiceAddress + extraParameters; }
            set { authenticationServiceAddress = value; }
        }

        public String HubReadServiceAddress { get; set; }

        public String HubWriteServiceAddress { get; set; }

        public String MessageServiceAddress { get; set; }

        public String SubjectServiceAddress { get; set; }

        public String VATDataCommServiceAddress { get; set; }

        private String extraParameters;
        private String authenticationServiceAddress;

        internal Boolean IsSoap()
        {
            // Tests the suffixed address, so a "soap-" inside the suffix also counts.
            if (AuthenticationServiceAddress.Contains("soap-"))
                return true;
            else
                return false;
        }

        internal void SetExtraParameters(String userAgent, String applicationVersion, String itemId)
        {
            // For example, userAgent ua, applicationVersion 1.0 and itemId 42 give |ua|1.0|42. A
            // later call replaces the suffix rather than appending to it.
            extraParameters = "|" + userAgent + "|" + applicationVersion + "|" + itemId;
        }
    }
}
