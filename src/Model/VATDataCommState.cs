/*
 * Holds the state of one VAT data communication as a record: the filer's fiscal code, the
 * transmitter and sender, the file type and name, year and period, hub and SrId ids, status and
 * application name.
 */
namespace ZALVINIA.Hub.Model
{
	public class VATDataCommState
	{
		/// <summary>
		/// Every value is stored exactly as given, with no checks, and only this constructor sets
		/// the properties.
		/// </summary>
		public VATDataCommState( string fiscalCode, Transmitter transmitter, Sender sender, string fileType, string fileName
			, string year, string period, string hubId, string srId, string status, string applicationName)
		{
			this.FiscalCode = fiscalCode;
			this.Transmitter = transmitter;
			this.Sender = sender;
			this.FileType = fileType;
			this.FileName = fileName;
			this.Year = year;
			this.Period = period;
			this.HubId = hubId;
			this.SrId = srId;
			this.Status = status;
			this.ApplicationName = applicationName;
		}
	
		public string FiscalCode { get; private set; }

		public Transmitter Transmitter { get; private set; }

		public Sender Sender { get; private set; }

		public string FileType { get; private set; }

		public string FileName { get; private set; }

		public string Year { get; private set; }

		public string Period { get; private set; }

		public string HubId { get; private set; }

		public string SrId { get; private set; }

		public string Status { get; private set; }

		public string ApplicationName { get; private set; }
	}
}
