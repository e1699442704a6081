using System;
using System.Collections.Generic;
using ZALVINIA.Hub.HubAnagraficaService;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Registry office with its nested offices, built recursively to any depth. A null uffici
    /// collection throws.
    /// </summary>
    public class Office
    {
        private List<Office> linkedOffices;

        public Office(Ufficio ufficio)
        {
            Id = ufficio.id;
            Description = ufficio.descrizione;
            LegalResidence = new LegalResidence(ufficio.sede);
            CompanyFiscalCode = ufficio.idAzienda;
            LastChangeDate = Extensions.ToDateTime(ufficio.dataUltimaModifica);

            linkedOffices = new List<Office>();

            Office office = null;
            foreach (Ufficio of in ufficio.uffici)
            {
                office = new Office(of);
                linkedOffices.Add(office);
            }
        }

        public String Id { get; set; }
        public String Description { get; set; }
        public LegalResidence LegalResidence { get; set; }
        public String CompanyFiscalCode { get; set; }
        public DateTime LastChangeDate { get; set; }
        public IEnumerable<Office> LinkedOffices { get { return linkedOffices; } }
    }
}
