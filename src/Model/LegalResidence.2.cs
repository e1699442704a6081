using System;
using ZALVINIA.Hub.HubAnagraficaService;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Company address copied field by field from the registry record. A null sede throws.
    /// </summary>
    public class LegalResidence
    {
        public LegalResidence(Sede sede)
        {
            Address = sede.indirizzo;
            City = sede.citta;
            Country = sede.nazione;
            Province = sede.provincia;
            PostalCode = sede.cap;
        }

        public String Address { get; set; }
        public String City { get; set; }
        public String Country { get; set; }
        public String Province { get; set; }
        public String PostalCode { get; set; }
    }
}
