using System;
using System.Runtime.InteropServices;
using ModelCore = ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    /// <summary>
    /// Rappresenta la fattura trasmessa o il risultato negativo dell'esecuzione della richiesta.
    /// </summary>
	[ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IUploadInvoiceResult))]
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Model.UploadInvoiceResult")]
    [GuidAttribute("CC1536E6-B9BE-44B1-A318-D89879E05818")]

    public class UploadInvoiceResult : IUploadInvoiceResult
	{
		private Error error;

		public UploadInvoiceResult()
		{
		}

		/// <summary>
		/// Only the document state of the upload result is kept. On failure UploadedInvoice stays
		/// null.
		/// </summary>
		internal UploadInvoiceResult(ModelCore.UploadDocumentResult uploadDocumentResult)
		{
			this.UploadedInvoice = new UploadedInvoice(uploadDocumentResult.DocumentState);
			this.IsOK = true;
		}

		/// <summary>
		/// This constructor is public, unlike the success one, and sets IsOK false with the
		/// exception details.
		/// </summary>
		public UploadInvoiceResult(Exception ex)
		{
			this.error = new Error(ex);
			this.IsOK = false;
		}

		/// <summary>
		/// Indica l'esito della richiesta.<br/>True = Richiesta eseguita con successo.<br/>False = Richiesta eseguita con errori.
		/// </summary>
		public bool IsOK { get; private set; }

		/// <summary>
		/// Fattura trasmessa
		/// </summary>
		public UploadedInvoice UploadedInvoice { get; private set; }

		public Error Error
		{
			get
			{
				return this.error;
			}
		}
	}
}
