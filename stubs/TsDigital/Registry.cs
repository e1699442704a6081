// Part of the stand-in for the TsDigital SDK (not the real SDK): the company registry, read
// from the companies of hub-data.json.
using System.Linq;
using TsDigital.Security;

namespace TsDigital.Registry
{
    public class CompanyRegistry
    {
        /// <summary>The platform's identifier of the company (the data file's "id").</summary>
        public string Id { get; internal set; }
    }

    public interface ICompanyRegistries
    {
        /// <summary>
        /// The company whose VAT number ("partitaIva", with or without its country code) or tax
        /// code ("codiceFiscale") is the given fiscal id; null when there is none.
        /// </summary>
        CompanyRegistry GetCompanyRegistryByFiscalId(string fiscalId);
    }

    public static class CompanyRegistriesFactory
    {
        public static ICompanyRegistries Create(UserIdentity userIdentity, string itemId, string registryEndpoint)
        {
            return new CompanyRegistries(userIdentity, registryEndpoint, TargetEnvironmnetType.Production);
        }

        public static ICompanyRegistries Create(UserIdentity userIdentity, string itemId, TargetEnvironmnetType targetEnvironment)
        {
            return new CompanyRegistries(userIdentity, null, targetEnvironment);
        }
    }

    internal class CompanyRegistries : UserService, ICompanyRegistries
    {
        internal CompanyRegistries(UserIdentity userIdentity, string endpoint, TargetEnvironmnetType targetEnvironment)
            : base(userIdentity, endpoint, targetEnvironment)
        {
        }

        public CompanyRegistry GetCompanyRegistryByFiscalId(string fiscalId)
        {
            this.RequireAccount();

            CompanyRecord company = HubStore.Data.Companies.FirstOrDefault(c =>
                HubStore.SameFiscalId(c.PartitaIva, fiscalId) || HubStore.SameFiscalId(c.CodiceFiscale, fiscalId));
            return company == null ? null : new CompanyRegistry { Id = company.Id };
        }
    }
}
