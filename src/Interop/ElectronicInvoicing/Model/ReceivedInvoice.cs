/*
 * COM-visible received invoice whose values all come from the Invoice base copying a
 * DocumentState; this type adds no members of its own.
 */
using System.Runtime.InteropServices;
using ModelCore = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    /// <summary>
    /// Rappresenta una fattura ricevuta.
    /// </summary>
	[ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IReceivedInvoice))]
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Model.ReceivedInvoice")]
    [GuidAttribute("89E86525-500A-4BF0-9882-A3045A460E26")]
	public class ReceivedInvoice : Invoice, IReceivedInvoice
	{
		/// <summary>
		/// Lets COM clients create it; properties stay at their defaults.
		/// </summary>
		public ReceivedInvoice()
		{
		}

		internal ReceivedInvoice(ModelCore.DocumentState documentState)
            : base(documentState)
		{
		}
	}
}
