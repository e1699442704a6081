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
	public class FEPAState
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
		
		public FEPAState(UploadFEResponse uploadFEResponse)
		{
			UploadFEResult result = uploadFEResponse.UploadFEResult;
			CodiceDestinatario = result.CodiceDestinatario;
			CodiceFiscaleCedentePrestatore = result.CodiceFiscaleCedentePrestatore;
			CodiceFiscaleCessionarioCommittente = result.CodiceFiscaleCessionarioCommittente;
			CognomeCedentePrestatore = result.CognomeCedentePrestatore;
			CognomeCessionarioCommittente = result.CognomeCessionarioCommittente;
			// One DateTime local is reused for all five dates. Each property is assigned only when
			// its own parse succeeds, so an earlier parse never leaks into a later property.
			// Parsing follows the current culture, so day and month order depends on the machine's
			// settings.
			DateTime date;
			if (DateTime.TryParse(result.Data, out date))
				Data = date;
			if (DateTime.TryParse(result.DataOraConsegnaSdI, out date))
				DataOraConsegnaSdI = date;
			if (DateTime.TryParse(result.DataOraSpedizioneSdI, out date))
				DataOraSpedizioneSdI = date;
			if (DateTime.TryParse(result.DateChangeStatus, out date))
				DateChangeStatus = date;
			if (DateTime.TryParse(result.DateCreation, out date))
				DateCreation = date;
			DenominazioneCedentePrestatore = result.DenominazioneCedentePrestatore;
			DenominazioneCessionarioCommittente = result.DenominazioneCessionarioCommittente;
			Divisa = result.Divisa;
			FileName = result.FileName;
			IdCodiceCedentePrestatore = result.IdCodiceCedentePrestatore;
			IdCodiceCessionarioCommittente = result.IdCodiceCessionarioCommittente;
			IdCodiceEmittenteTrasmittente = result.IdCodiceEmittenteTrasmittente;
			int idFattura;
			// IdFattura, IdStatus and IdUtente are plain ints. A missing or non-numeric value
			// leaves 0, which cannot be told apart from a real 0.
			if (int.TryParse(result.IdFattura, out idFattura))
				IdFattura = idFattura;
			IdPaeseCedentePrestatore = result.IdPaeseCedentePrestatore;
			IdPaeseCessionarioCommittente = result.IdPaeseCessionarioCommittente;
			IdPaeseEmittenteTrasmittente = result.IdPaeseEmittenteTrasmittente;
			int idStatus;
			if (int.TryParse(result.IdStatus, out idStatus))
				IdStatus = idStatus;
			int idUtente;
			if (int.TryParse(result.IdUtente, out idUtente))
				IdUtente = idUtente;
			IdentificativoSdI = result.IdentificativoSdI;
			double importoTotaleDocumento;
			// The total is parsed as a double under the current culture and then cast to decimal.
			// For example, "1234.50" under a culture with a dot separator becomes 1234.5.
			// Precision is limited to what a double holds before the cast.
			if (double.TryParse(result.ImportoTotaleDocumento, out importoTotaleDocumento))
				ImportoTotaleDocumento = (decimal)importoTotaleDocumento;
			NomeCedentePrestatore = result.NomeCedentePrestatore;
			NomeCessionarioCommittente = result.NomeCessionarioCommittente;
			Numero = result.Numero;
			ProgressivoInvio = result.ProgressivoInvio;
			SegnalazioniErrori = result.SegnalazioniErrori;
			StatusName = result.StatusName;
			TipoDocumento = result.TipoDocumento;
			TitoloCedentePrestatore = result.TitoloCedentePrestatore;
			UserAnnotation = result.UserAnnotation;
			UserFileName = result.UserFileName;
		}

		/// <summary>
		/// Applies the same field mapping as the upload constructor, reading from the InfoFE block.
		/// It adds the two flags derived from the file list and the SdI message list.
		/// </summary>
		public FEPAState(GetFEResponse getFEResponse)
		{
			InfoFE info = getFEResponse.GetFEResult.InfoFE;
			CodiceDestinatario = info.CodiceDestinatario;
			CodiceFiscaleCedentePrestatore = info.CodiceFiscaleCedentePrestatore;
			CodiceFiscaleCessionarioCommittente = info.CodiceFiscaleCessionarioCommittente;
			CognomeCedentePrestatore = info.CognomeCedentePrestatore;
			CognomeCessionarioCommittente = info.CognomeCessionarioCommittente;
			DateTime date;
			if (DateTime.TryParse(info.Data, out date))
				Data = date;
			if (DateTime.TryParse(info.DataOraConsegnaSdI, out date))
				DataOraConsegnaSdI = date;
			if (DateTime.TryParse(info.DataOraSpedizioneSdI, out date))
				DataOraSpedizioneSdI = date;
			if (DateTime.TryParse(info.DateChangeStatus, out date))
				DateChangeStatus = date;
			if (DateTime.TryParse(info.DateCreation, out date))
				DateCreation = date;
			DenominazioneCedentePrestatore = info.DenominazioneCedentePrestatore;
			DenominazioneCessionarioCommittente = info.DenominazioneCessionarioCommittente;
			Divisa = info.Divisa;
			FileName = info.FileName;
			IdCodiceCedentePrestatore = info.IdCodiceCedentePrestatore;
			IdCodiceCessionarioCommittente = info.IdCodiceCessionarioCommittente;
			IdCodiceEmittenteTrasmittente = info.IdCodiceEmittenteTrasmittente;
			int idFattura;
			if (int.TryParse(info.IdFattura, out idFattura))
				IdFattura = idFattura;
			IdPaeseCedentePrestatore = info.IdPaeseCedentePrestatore;
			IdPaeseCessionarioCommittente = info.IdPaeseCessionarioCommittente;
			IdPaeseEmittenteTrasmittente = info.IdPaeseEmittenteTrasmittente;
			int idStatus;
			if (int.TryParse(info.IdStatus, out idStatus))
				IdStatus = idStatus;
			int idUtente;
			if (int.TryParse(info.IdUtente, out idUtente))
				IdUtente = idUtente;
			IdentificativoSdI = info.IdentificativoSdI;
			double importoTotaleDocumento;
			if (double.TryParse(info.ImportoTotaleDocumento, out importoTotaleDocumento))
				ImportoTotaleDocumento = (decimal)importoTotaleDocumento;
			NomeCedentePrestatore = info.NomeCedentePrestatore;
			NomeCessionarioCommittente = info.NomeCessionarioCommittente;
			Numero = info.Numero;
			ProgressivoInvio = info.ProgressivoInvio;
			SegnalazioniErrori = info.SegnalazioniErrori;
			StatusName = info.StatusName;
			TipoDocumento = info.TipoDocumento;
			TitoloCedentePrestatore = info.TitoloCedentePrestatore;
			UserAnnotation = info.UserAnnotation;
			UserFileName = info.UserFileName;
			// Only the presence of a file with this type matters; its content is not read.
			FileInfoDC file = info.FileList.Where(p => p.FileType == "FatturaFirmataInviata").FirstOrDefault();
			if (file != null)
				hasBeenSignedAndSent = true;
			// Only the first message entry is inspected. If that entry's MessaggioSdIDC is null,
			// the flag stays false even when later entries carry messages.
			if (info.ElencoMessaggiSdI.Count() > 0 && info.ElencoMessaggiSdI[0].MessaggioSdIDC != null)
				thereAreSdIResults = true;
		}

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
