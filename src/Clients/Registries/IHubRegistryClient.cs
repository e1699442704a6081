/*
 * Declares a registry client that authenticates or takes a token, maps a fiscal id to a company
 * id, and closes.
 */
using System;
using Model = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients.Registries
{
    public interface IHubRegistryClient : IDisposable
    {
        string GetTsDigitalCompanyId(string fiscalId);

        string Authenticate(Model.Credential credential);

        void SetAuthentication(string securityToken);

        void Close();
    }
}
