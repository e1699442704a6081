/*
 * Dual COM interface for an invoice upload result, giving a success flag, the uploaded invoice and
 * an error object.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    [Guid("71FCC3C8-A17E-41F7-A6EA-56CA8E91C858")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
    public interface IUploadInvoiceResult
	{
		bool IsOK { get; }
		UploadedInvoice UploadedInvoice { get; }
		Error Error { get; }
	}
}
