/*
 * Dual COM interface for a result of receiving invoices: a success flag, an array of received
 * invoices and an error object.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
	[Guid("5A660C88-189F-49FF-AFE3-ABB8A6520518")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IReceivingInvoicesResult
	{
		bool IsOK { get; }
		ReceivedInvoice[] ReceivedInvoices { get; }
		Error Error { get; }
	}
}
