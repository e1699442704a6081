using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    /// <summary>
    /// Rappresenta le fatture ricevute o il risultato negativo ottenuto dall'esecuzione della richiesta.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IReceivingInvoicesResult))]
    [ProgId("ZALVINIA.Hub.Interop.ElectronicInvoicing.Model.ReceivingInvoicesResult")]
    [GuidAttribute("A54B108B-FE01-44A5-BF72-AD6CC9676BFC")]

    public class ReceivingInvoicesResult : IReceivingInvoicesResult
	{
		private Error error;

		public ReceivingInvoicesResult()
		{
		}

		/// <summary>
		/// Materialises the whole sequence into an array because COM clients need an indexable
		/// collection. An empty sequence gives an empty array with IsOK true.
		/// </summary>
		internal ReceivingInvoicesResult(IEnumerable<ZALVINIA.Hub.Model.DocumentState> documentsStates)
		{
			var receivedInvoices = new List<ReceivedInvoice>();
			foreach (var state in documentsStates)
				receivedInvoices.Add(new ReceivedInvoice(state));
			this.ReceivedInvoices = receivedInvoices.ToArray();
			this.IsOK = true;
		}

		/// <summary>
		/// Indica l'esito della richiesta.<br/>True = Richiesta eseguita con successo.<br/>False = Richiesta eseguita con errori.
		/// </summary>
		public bool IsOK { get; private set; }

		/// <summary>
		/// Fatture passive.
		/// </summary>
		public ReceivedInvoice[] ReceivedInvoices { get; private set; }

		/// <summary>
		/// Error is set only here, so it stays null whenever IsOK is true. ReceivedInvoices is left
		/// unchanged by this call.
		/// </summary>
		internal void SetErrorState(Exception ex)
		{
			this.error = new Error(ex);
			this.IsOK = false;
		}

		public Error Error
		{
			get
			{
				return this.error;
			}
		}
	}
}
