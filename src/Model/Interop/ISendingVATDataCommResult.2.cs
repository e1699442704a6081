using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Model.Interop
{
	/// <summary>
	/// Keep the GUID stable; the identifiers and link are meaningful only when IsOK is true.
	/// </summary>
	[Guid("7F162A05-3933-4197-A55E-C3919BE32864")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ISendingVATDataCommResult
	{
		string IdFile { get; }
		string HubId { get; }
		string Url { get; }
		bool IsOK { get; }
		string ErrorCode { get; }
		string ErrorDescription { get; }
	}
}
