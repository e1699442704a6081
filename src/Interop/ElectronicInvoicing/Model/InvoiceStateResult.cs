using System;
using System.Runtime.InteropServices;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    /// <summary>
    /// Rappresenta lo stato della fattura trasmessa o il risultato negativo ottenuto dall'esecuzione della richiesta.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IInvoiceStateResult))]
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Model.InvoiceStateResult")]
    [GuidAttribute("230A155F-59DC-4FB9-B58E-4CF000E8EE67")]

    public class InvoiceStateResult : IInvoiceStateResult
	{
		private Error error;

		public InvoiceStateResult()
		{
		}

		/// <summary>
		/// On success Error stays null, and on failure UploadedInvoiceState stays null. Callers
		/// must check IsOK first.
		/// </summary>
		internal InvoiceStateResult(ZALVINIA.Hub.Model.DocumentState documentState)
		{
			this.UploadedInvoiceState = new UploadedInvoice(documentState);
			this.IsOK = true;
		}

		/// <summary>
		/// The exception message and the code taken from any nested Win32Exception are captured in
		/// Error.
		/// </summary>
		internal InvoiceStateResult(Exception ex)
		{
			this.error = new Error(ex);
			this.IsOK = false;
		}

		/// <summary>
		/// Indica l'esito della richiesta.<br/>True = Richiesta eseguita con successo.<br/>False = Richiesta eseguita con errori.
		/// </summary>
		public bool IsOK { get; private set; }

		/// <summary>
		/// Stato della fattura trasmessa.
		/// </summary>
		public UploadedInvoice UploadedInvoiceState { get; private set; }

		public Error Error
		{
			get
			{
				return this.error;
			}
		}
	}
}
