namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// One entry of a VATDataCommBundle. None of its fields are validated here.
	/// </summary>
	public class VATDataComm
	{
		public string CompanyFiscalCode { get; set; }

		public bool Signed { get; set; }

		public string SignatoryFiscalCode { get; set; }

		public string SignatoryPin { get; set; }

		public File File { get; set; }

		public ReferencePeriod ReferencePeriod { get; set; }
	}
}
