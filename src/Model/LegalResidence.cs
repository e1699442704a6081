/*
 * Maps an office's registry seat (Sede) to English-named address properties: indirizzo to Address,
 * citta to City, nazione to Country, provincia to Province and cap to PostalCode. Values are
 * copied without checks, and a null seat throws NullReferenceException.
 */
namespace ZALVINIA.Hub.Model
{
    public class LegalResidence
    {
        /// <summary>
        /// Istanzia la classe a partire dal modello dati corrente.
        /// </summary>
        /// <param name="sede">Sede da anagrafica</param>
        public LegalResidence(ZALVINIA.Hub.HubAnagraficaService.Sede sede)
        {
            Address = sede.indirizzo;
            City = sede.citta;
            Country = sede.nazione;
            Province = sede.provincia;
            PostalCode = sede.cap;
        }

        /// <summary>
        /// Indirizzo sede legale.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Città sede legale.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Nazione sede legale.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Provincia sede legale.
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// CAP sede legale.
        /// </summary>
        public string PostalCode { get; set; }
    }
}
