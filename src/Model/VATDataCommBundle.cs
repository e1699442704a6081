/*
 * Lets callers append VAT data communications to a bundle's list one at a time.
 */
using System.Collections.Generic;

namespace ZALVINIA.Hub.Model
{
	public partial class VATDataCommBundle
	{
		public void AddDataComm(VATDataComm vatDataComm)
		{
			this.vatDataCommunications.Add(vatDataComm);
		}
	}
}
