/*
 * Declares the invoice sender as a dual COM interface, so COM clients can call it through late
 * binding or the vtable. Its members cover initialization, authentication, upload, state lookup
 * and closing, and they return result objects rather than raw values.
 */
using System;
using System.Runtime.InteropServices;

using ZALVINIA.Hub.Model;
using ZALVINIA.Hub.Model.Interop;
using ZALVINIA.Hub.Interop.ElectronicInvoicing.Model;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Clients
{
	[Guid("F1AE1A16-C26D-4A8A-ABCD-5D656FFFA15E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IInvoiceSender
	{
		void SoapInitialize(string applicationCode, bool onStage);
		void RestInitialize(string applicationCode, string applicationVersion, string userAgent, string itemId, bool onStage);
		AuthenticationResult Authenticate(string username, string password, string securityToken, string applicationName);
		/// <summary>
		/// Both byte arrays are passed by ref, so the implementation can replace the caller's
		/// arrays.
		/// </summary>
		UploadInvoiceResult UploadInvoice(string senderId, string transmitterId, string recipientId, DateTime documentDate, string documentNumber, string flowType, string fileName, ref byte[] fileContent, string pdfAttachementName, ref byte[] pdfAttachmentContent);
		InvoiceStateResult GetInvoiceState(string hubId);
		bool OnStage { get; }
		bool SOAP { get; }
		void Close();
	}
}
