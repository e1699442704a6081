/*
 * Builds Company subjects either from a bare id, which serves as both subject id and VAT id, or
 * from a service Azienda record. The record's VAT number, fiscal code, name, type, legal
 * residence, change date and offices are copied into the model.
 */
using System;
using System.Collections.Generic;

namespace ZALVINIA.Hub.Model
{
	public partial class Company : Subject
	{
		#region Constructors

		public Company(string id)
			: base(SubjectType.Company, id)
		{			
			this.VatTaxId = id;
		}

		public Company(ZALVINIA.Hub.HubAnagraficaService.Azienda azienda)
			: base(SubjectType.Company, azienda.partitaIva)
		{
			this.VatTaxId = azienda.partitaIva;
			this.FiscalCode = azienda.codiceFiscale;
			this.CompanyName = azienda.ragioneSociale;
			this.Type = azienda.tipologia;
			this.LegalResidence = new LegalResidence( azienda.sedeLegale);
			this.LastChangeDate = azienda.dataUltimaModifica.ToDateTime();
			this.linkedOffices = new List<Office>();
			// A null office array leaves linkedOffices as an empty list rather than null.
			if (azienda.uffici != null)
			{
				foreach (var office in azienda.uffici)
				{
					this.linkedOffices.Add(new Office(office));
				}
			}

		}

		#endregion
	}
}
