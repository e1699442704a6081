/*
 * Dual COM interface giving the state of a VAT data communication as read-only strings: fiscal
 * code, party identifiers, file type and name, year and period, hub identifier, status and
 * application name.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Model.Interop
{
	[Guid("71D4050E-CF93-471C-B6C3-5344248177B2")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IVATDataCommState
	{
		string FiscalCode { get; }
		string TransmitterId { get; }
		string SenderId { get; }
		string FileType { get; }
		string FileName { get; }
		string Year { get; }
		string Period { get; }
		string HubId { get; }
		string SrId { get; }
		string Status { get; }
		string ApplicationName { get; }
	}
}
