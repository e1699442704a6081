using System.Collections.Generic;

namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// One Transmitter and one Sender apply to every communication in the bundle.
	/// </summary>
	public class VATDataCommBundle
	{
		public VATDataCommBundle()
		{
			this.vatDataCommunications = new List<VATDataComm>();
		}

		public Transmitter Transmitter { get; set; }

		public Sender Sender { get; set; }

		List<VATDataComm> vatDataCommunications;
		/// <summary>
		/// Appends in call order. There is no null or duplicate check.
		/// </summary>
		public void AddDataComm(VATDataComm vatDataComm)
		{
			this.vatDataCommunications.Add(vatDataComm);
		}

		internal IEnumerable<VATDataComm> VATDataCommunications 
		{
			get { return this.vatDataCommunications;}
		}
	}
}
