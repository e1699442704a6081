using System;

namespace ZALVINIA.Hub.Model
{
	/// <summary>
	/// Plain holder. No check links the tax period to the issue date.
	/// </summary>
	public class DigitalStorage 
	{
		public int InvoiceTaxPeriod { get; set; }

		public DateTime InvoiceIssueDate { get; set; }

	}
}
