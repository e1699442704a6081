/*
 * Builds a FEPAState from either of two service replies: the result of an upload, or the InfoFE of
 * a get call. The service sends every value as a string. Text fields are copied as they are.
 * Dates, ids and the total amount are parsed, and a value that fails to parse leaves its property
 * at its default. The two constructors map the same fields in the same order. Only the get
 * constructor also sets two flags, from the reply's file list and its list of exchange-system
 * messages.
 */
using System;
using System.Globalization;
using System.Linq;
using ZALVINIA.Hub.Clients.RawObjects.FEPA.GetFEOperation;
using ZALVINIA.Hub.Clients.RawObjects.FEPA.UploadFEOperation;

namespace ZALVINIA.Hub.Model
{
    public partial class FEPAState
    {
        /// <summary>
        /// Reads uploadFEResponse.UploadFEResult with no null check, so a null response or a null
        /// result throws NullReferenceException before any property is set.
        /// </summary>
        public FEPAState(UploadFEResponse uploadFEResponse)
        {
            UploadFEResult result = uploadFEResponse.UploadFEResult;

            CodiceDestinatario = result.CodiceDestinatario;
            CodiceFiscaleCedentePrestatore = result.CodiceFiscaleCedentePrestatore;
            CodiceFiscaleCessionarioCommittente = result.CodiceFiscaleCessionarioCommittente;
            CognomeCedentePrestatore = result.CognomeCedentePrestatore;
            CognomeCessionarioCommittente = result.CognomeCessionarioCommittente;

            // DateTime.TryParse without a culture argument reads with the current thread culture,
            // unlike the amount below. The same dateTime variable is reused, and on failure the
            // property is simply not assigned.
            DateTime dateTime;
            if (DateTime.TryParse(result.Data, out dateTime))
                Data = dateTime;

            if (DateTime.TryParse(result.DataOraConsegnaSdI, out dateTime))
                DataOraConsegnaSdI = dateTime;

            if (DateTime.TryParse(result.DataOraSpedizioneSdI, out dateTime))
                DataOraSpedizioneSdI = dateTime;

            if (DateTime.TryParse(result.DateChangeStatus, out dateTime))
                DateChangeStatus = dateTime;

            if (DateTime.TryParse(result.DateCreation, out dateTime))
                DateCreation = dateTime;

            DenominazioneCedentePrestatore = result.DenominazioneCedentePrestatore;
            DenominazioneCessionarioCommittente = result.DenominazioneCessionarioCommittente;
            Divisa = result.Divisa;
            FileName = result.FileName;
            IdCodiceCedentePrestatore = result.IdCodiceCedentePrestatore;
            IdCodiceCessionarioCommittente = result.IdCodiceCessionarioCommittente;
            IdCodiceEmittenteTrasmittente = result.IdCodiceEmittenteTrasmittente;

            // A non-numeric value, or one outside the Int32 range (above 2,147,483,647), leaves
            // IdFattura unassigned. The variable number is reused for IdStatus and IdUtente.
            int number;
            if (int.TryParse(result.IdFattura, out number))
                IdFattura = number;

            IdPaeseCedentePrestatore = result.IdPaeseCedentePrestatore;
            IdPaeseCessionarioCommittente = result.IdPaeseCessionarioCommittente;
            IdPaeseEmittenteTrasmittente = result.IdPaeseEmittenteTrasmittente;

            if (int.TryParse(result.IdStatus, out number))
                IdStatus = number;

            if (int.TryParse(result.IdUtente, out number))
                IdUtente = number;

            IdentificativoSdI = result.IdentificativoSdI;

            // The amount goes through double before the cast to decimal, so it picks up double
            // rounding. The service writes it with a dot, so it is read with the invariant
            // culture whatever the machine's culture is.
            double amount;
            // With AllowThousands, "1,234.56" parses to 1234.56. A comma-decimal string such as
            // "12,50" also parses, as 1250, because the comma is taken as a group separator. A
            // double larger than decimal's range makes the cast throw OverflowException.
            if (double.TryParse(result.ImportoTotaleDocumento, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out amount))
                ImportoTotaleDocumento = (decimal)amount;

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
        /// Reads getFEResponse.GetFEResult.InfoFE with no null checks along the chain. It then maps
        /// the same fields as the upload constructor.
        /// </summary>
        public FEPAState(GetFEResponse getFEResponse)
        {
            InfoFE infoFE = getFEResponse.GetFEResult.InfoFE;

            CodiceDestinatario = infoFE.CodiceDestinatario;
            CodiceFiscaleCedentePrestatore = infoFE.CodiceFiscaleCedentePrestatore;
            CodiceFiscaleCessionarioCommittente = infoFE.CodiceFiscaleCessionarioCommittente;
            CognomeCedentePrestatore = infoFE.CognomeCedentePrestatore;
            CognomeCessionarioCommittente = infoFE.CognomeCessionarioCommittente;

            DateTime dateTime;
            if (DateTime.TryParse(infoFE.Data, out dateTime))
                Data = dateTime;

            if (DateTime.TryParse(infoFE.DataOraConsegnaSdI, out dateTime))
                DataOraConsegnaSdI = dateTime;

            if (DateTime.TryParse(infoFE.DataOraSpedizioneSdI, out dateTime))
                DataOraSpedizioneSdI = dateTime;

            if (DateTime.TryParse(infoFE.DateChangeStatus, out dateTime))
                DateChangeStatus = dateTime;

            if (DateTime.TryParse(infoFE.DateCreation, out dateTime))
                DateCreation = dateTime;

            DenominazioneCedentePrestatore = infoFE.DenominazioneCedentePrestatore;
            DenominazioneCessionarioCommittente = infoFE.DenominazioneCessionarioCommittente;
            Divisa = infoFE.Divisa;
            FileName = infoFE.FileName;
            IdCodiceCedentePrestatore = infoFE.IdCodiceCedentePrestatore;
            IdCodiceCessionarioCommittente = infoFE.IdCodiceCessionarioCommittente;
            IdCodiceEmittenteTrasmittente = infoFE.IdCodiceEmittenteTrasmittente;

            int number;
            if (int.TryParse(infoFE.IdFattura, out number))
                IdFattura = number;

            IdPaeseCedentePrestatore = infoFE.IdPaeseCedentePrestatore;
            IdPaeseCessionarioCommittente = infoFE.IdPaeseCessionarioCommittente;
            IdPaeseEmittenteTrasmittente = infoFE.IdPaeseEmittenteTrasmittente;

            if (int.TryParse(infoFE.IdStatus, out number))
                IdStatus = number;

            if (int.TryParse(infoFE.IdUtente, out number))
                IdUtente = number;

            IdentificativoSdI = infoFE.IdentificativoSdI;

            // Parses the amount the same way as the upload constructor: invariant culture, with
            // the same double-to-decimal cast.
            double amount;
            if (double.TryParse(infoFE.ImportoTotaleDocumento, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out amount))
                ImportoTotaleDocumento = (decimal)amount;

            NomeCedentePrestatore = infoFE.NomeCedentePrestatore;
            NomeCessionarioCommittente = infoFE.NomeCessionarioCommittente;
            Numero = infoFE.Numero;
            ProgressivoInvio = infoFE.ProgressivoInvio;
            SegnalazioniErrori = infoFE.SegnalazioniErrori;
            StatusName = infoFE.StatusName;
            TipoDocumento = infoFE.TipoDocumento;
            TitoloCedentePrestatore = infoFE.TitoloCedentePrestatore;
            UserAnnotation = infoFE.UserAnnotation;
            UserFileName = infoFE.UserFileName;

            // Sets the flag when any FileList entry has FileType exactly "FatturaFirmataInviata",
            // compared ordinally and case-sensitively. A null FileList throws. The flag is only
            // ever set to true here, never cleared.
            if (infoFE.FileList.Where(p => p.FileType == "FatturaFirmataInviata").FirstOrDefault() != null)
                hasBeenSignedAndSent = true;

            // Only the first entry of ElencoMessaggiSdI is examined. The Count() guard keeps the
            // [0] index from throwing on an empty list. If the first message has a null
            // MessaggioSdIDC, the flag stays unset even when later messages carry one.
            if (infoFE.ElencoMessaggiSdI.Count() > 0)
                if (infoFE.ElencoMessaggiSdI[0].MessaggioSdIDC != null)
                    thereAreSdIResults = true;
        }
    }
}
