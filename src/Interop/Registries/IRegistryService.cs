/*
 * Dual COM interface for a registry service. It covers initialization, authentication by
 * credentials or by setting a security token, lookup of a company identifier from a fiscal
 * identifier, and closing.
 */
using System;
using System.Runtime.InteropServices;

using ZALVINIA.Hub.Model;
using ZALVINIA.Hub.Model.Interop;

namespace ZALVINIA.Hub.Interop.Registries
{
	[Guid("6011D162-C15A-4752-A63E-20B42B879251")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IRegistryService
	{
		void Initialize(string applicationCode, string applicationVersion, string userAgent, string itemId, bool onStage);
		string GetTsDigitalCompanyId(string fiscalId);
		AuthenticationResult Authenticate(string username, string password);
		void SetAuthentication(string securityToken);
		void Close();
	}
}
