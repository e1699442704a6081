using System;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;

namespace ZALVINIA.Hub.Clients
{
    /// <summary>
    /// Reads the endpoint address of a service contract from the application configuration file
    /// (system.serviceModel/client/endpoint, matched on the contract's ConfigurationName), for the
    /// clients built without an explicit address.
    /// </summary>
    internal static class ConfiguredEndpoint
    {
        internal static string Address(string configurationName)
        {
            string configurationFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            XElement endpoint = null;

            if (System.IO.File.Exists(configurationFile))
                endpoint = XDocument.Load(configurationFile).Descendants("system.serviceModel").Elements("client").Elements("endpoint")
                    .FirstOrDefault(e => (string)e.Attribute("contract") == configurationName);

            if (endpoint == null)
                throw new InvalidOperationException("Nessun endpoint configurato per il contratto " + configurationName + " in " + configurationFile);

            return (string)endpoint.Attribute("address");
        }
    }
}
