/*
 * Carries the tax period year and the issue date of an invoice.
 */
using System;

namespace ZALVINIA.Hub.Model
{
	public class DigitalStorage
	{
		// Invoice tax period (yyyy)
		public int InvoiceTaxPeriod
		{
			get; set;
		}

		// Invoice issue date
		public DateTime InvoiceIssueDate
		{
			get; set;
		}
	}
}
