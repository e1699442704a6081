/*
 * Builds a tree of offices from the registry's Ufficio records. Each constructor copies its own
 * fields, wraps the seat in a LegalResidence, and then recursively constructs an Office for every
 * nested Ufficio, so one call converts the whole hierarchy. The nested offices are kept in a
 * private list that callers see only as LinkedOffices.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.HubAnagraficaService;

namespace ZALVINIA.Hub.Model
{
    public class Office
    {
        /// <summary>
        /// Never null after construction; empty when the source has no nested offices.
        /// </summary>
        private List<Office> linkedOffices;

        /// <summary>
        /// Istanzia la classe a partire dal modello dati corrente.
        /// </summary>
        /// <param name="ufficio">Ufficio da anagrafica</param>
        public Office(Ufficio ufficio) 
        {
            Id = ufficio.id;
            Description = ufficio.descrizione;
            // ufficio.sede must be present, because LegalResidence reads its fields directly.
            LegalResidence = new LegalResidence(ufficio.sede);
            CompanyFiscalCode = ufficio.idAzienda;
            // dataUltimaModifica is a long in the service model, and the shared extension helper
            // turns it into a DateTime.
            LastChangeDate = ZALVINIA.Hub.Extensions.ToDateTime(ufficio.dataUltimaModifica);
            linkedOffices = new List<Office>();
            if (ufficio.uffici != null)
            {
                foreach (Ufficio office in ufficio.uffici)
                {
                    linkedOffices.Add(new Office(office));
                }
            }
        }

        /// <summary>
        /// Identificativo ufficio.
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Descizione ufficio.
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Sede legale dell'ufficio.
        /// </summary>
        public LegalResidence LegalResidence
        {
            get;
            set;
        }

        /// <summary>
        /// Codice fiscale dell'azienda.
        /// </summary>
        public string CompanyFiscalCode
        {
            get;
            set;
        }

        /// <summary>
        /// Data ultima modifica dell'ufficio.
        /// </summary>
        public DateTime LastChangeDate 
        {
            get;
            set;
        }

        /// <summary>
        /// Uffici collegati.
        /// </summary>
        public IEnumerable<Office> LinkedOffices
        {
            get { return this.linkedOffices; }
        }
    }
}
