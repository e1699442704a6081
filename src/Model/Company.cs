/*
 * Builds a company subject either from a bare VAT id or from a hub registry record. The registry
 * form copies its fields and wraps each office record in an Office. The base Subject always
 * receives the Company type and the VAT id, so VatTaxId and the subject id start out equal.
 */
using System;
using System.Collections.Generic;
using ZALVINIA.Hub.HubAnagraficaService;

namespace ZALVINIA.Hub.Model
{
	public partial class Company : Subject
	{
		private List<Office> linkedOffices;

		public string VatTaxId
		{
			get; set;
		}

		public string FiscalCode
		{
			get; set;
		}

		public string CompanyName
		{
			get; set;
		}

		public string Type
		{
			get; set;
		}

		public LegalResidence LegalResidence
		{
			get; set;
		}

		public DateTime LastChangeDate
		{
			get; set;
		}

		/// <summary>
		/// Returns null for a company built from a bare id, because only the registry constructor
		/// creates the list.
		/// </summary>
		public IEnumerable<Office> LinkedOffices
		{
			get
			{
				return linkedOffices;
			}
		}
	}
}
