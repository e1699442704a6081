/*
 * Turns either of two FEPA operation responses, upload or get, into one flat state object whose
 * properties keep the invoice's own field names. Both constructors copy the same fields and parse
 * text dates and numbers with TryParse. A value that fails to parse leaves its property null for
 * dates and the total, or 0 for the integer ids, instead of throwing. Only the get response feeds
 * the two private flags behind HasBeenSignedAndSent and ThereAreSdIResults, so an object built
 * from an upload response reports false for both. DocumentState exposes this type through its
 * deprecated FEPAState property.
 */
using System;
using System.Linq;
using ZALVINIA.Hub.Clients.RawObjects.FEPA;
using ZALVINIA.Hub.Clients.RawObjects.FEPA.GetFEOperation;
using ZALVINIA.Hub.Clients.RawObjects.FEPA.UploadFEOperation;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Deprecated
    /// </summary>
	public partial class FEPAState
	{
		/// <summary>
		/// Set only by the get-response constructor, when the file list holds a file of type
		/// "FatturaFirmataInviata".
		/// </summary>
		bool hasBeenSignedAndSent;
		/// <summary>
		/// Set only by the get-response constructor, when the SdI message list is non-empty and its
		/// first entry carries a message.
		/// </summary>
		bool thereAreSdIResults;

		public string CodiceDestinatario
		{
			get; private set;
		}

		public string CodiceFiscaleCedentePrestatore
		{
			get; private set;
		}

		public string CodiceFiscaleCessionarioCommittente
		{
			get; private set;
		}

		public string CognomeCedentePrestatore
		{
			get; private set;
		}

		public string CognomeCessionarioCommittente
		{
			get; private set;
		}

		/// <summary>
		/// The date properties are nullable, so a date that failed to parse shows up as null.
		/// </summary>
		public DateTime? Data
		{
			get; private set;
		}

		public DateTime? DataOraConsegnaSdI
		{
			get; private set;
		}

		public DateTime? DataOraSpedizioneSdI
		{
			get; private set;
		}

		public DateTime? DateChangeStatus
		{
			get; private set;
		}

		public DateTime? DateCreation
		{
			get; private set;
		}

		public string DenominazioneCedentePrestatore
		{
			get; private set;
		}

		public string DenominazioneCessionarioCommittente
		{
			get; private set;
		}

		public string Divisa
		{
			get; private set;
		}

		public string FileName
		{
			get; private set;
		}

		public string IdCodiceCedentePrestatore
		{
			get; private set;
		}

		public string IdCodiceCessionarioCommittente
		{
			get; private set;
		}

		public string IdCodiceEmittenteTrasmittente
		{
			get; private set;
		}

		public int IdFattura
		{
			get; private set;
		}

		public string IdPaeseCedentePrestatore
		{
			get; private set;
		}

		public string IdPaeseCessionarioCommittente
		{
			get; private set;
		}

		public string IdPaeseEmittenteTrasmittente
		{
			get; private set;
		}

		public int IdStatus
		{
			get; private set;
		}

		public int IdUtente
		{
			get; private set;
		}

		public string IdentificativoSdI
		{
			get;  private set;
		}

		/// <summary>
		/// Null when the total was missing or did not parse.
		/// </summary>
		public decimal? ImportoTotaleDocumento
		{
			get; private set;
		}

		public string NomeCedentePrestatore
		{
			get; private set;
		}

		public string NomeCessionarioCommittente
		{
			get; private set;
		}

		public string Numero
		{
			get; private set;
		}

		public string ProgressivoInvio
		{
			get; private set;
		}

		public string SegnalazioniErrori
		{
			get; private set;
		}

		public string StatusName
		{
			get; private set;
		}

		public string TipoDocumento
		{
			get; private set;
		}

		public string TitoloCedentePrestatore
		{
			get; private set;
		}

		public string UserAnnotation
		{
			get; private set;
		}

		public string UserFileName
		{
			get; private set;
		}

		/// <summary>
		/// HasBeenSignedAndSent is internal and ThereAreSdIResults is public. Both only report
		/// flags fixed at construction.
		/// </summary>
		internal bool HasBeenSignedAndSent()
		{
			return hasBeenSignedAndSent;
		}

		public bool ThereAreSdIResults()
		{
			return thereAreSdIResults;
		}
	}
}
