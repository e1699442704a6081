/*
 * An accountant is a company built in the same two ways, with nothing added.
 */
using ZALVINIA.Hub.HubAnagraficaService;

namespace ZALVINIA.Hub.Model
{
	public class Accountant : Company
	{
		public Accountant(string id) : base(id) { }

		public Accountant(Azienda azienda) : base(azienda) { }
	}
}
