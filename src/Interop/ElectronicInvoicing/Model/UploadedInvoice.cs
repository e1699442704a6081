/*
 * COM-visible transmitted invoice, built by the upload and state result types from a
 * DocumentState; the Invoice base copies every value and nothing is added here.
 */
using System.Runtime.InteropServices;
using ModelCore = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    /// <summary>
    /// Rappresenta una fattura trasmessa.
    /// </summary>
	[ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IUploadedInvoice))]
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Model.UploadedInvoice")]
    [GuidAttribute("ED4A35E5-6C65-4B31-8241-8AD4E4A75B35")]

    public class UploadedInvoice : Invoice, IUploadedInvoice
	{
		/// <summary>
		/// Lets COM clients create it; properties stay at their defaults.
		/// </summary>
		public UploadedInvoice()
		{
		}

		internal UploadedInvoice(ModelCore.DocumentState documentState)
            : base(documentState)
		{
		}
	}
}
