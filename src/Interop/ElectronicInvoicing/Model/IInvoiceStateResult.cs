/*
 * Dual COM interface for an invoice-state lookup result: a success flag, the uploaded invoice's
 * state and an error object.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
	[Guid("4905A1B9-393D-42DF-8C8A-07ECACD47F95")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IInvoiceStateResult
	{
		bool IsOK { get; }
		UploadedInvoice UploadedInvoiceState { get; }
		Error Error { get; }
	}

}
