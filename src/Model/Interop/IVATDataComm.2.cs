using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Model.Interop
{
	/// <summary>
	/// Settable COM interface that callers fill in before submitting a VAT data report.
	/// </summary>
	[Guid("55463C32-4DFB-40AB-8F24-06415377405C")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IVATDataComm
	{
		string CompanyFiscalCode { get; set; }
		bool Signed { get; set; }
		string SignatoryFiscalCode { get; set; }
		string SignatoryPin { get; set; }
		string FileName { get; set; }
		/// <summary>
		/// Holds the content as a string rather than as bytes.
		/// </summary>
		string FileContent { get; set; }
		int ReferenceYear { get; set; }
		/// <summary>
		/// Read together with ReferenceYear to identify the reporting period.
		/// </summary>
		int ReferenceQuarter { get; set; }
	}

	/// <summary>
	/// Read-only status record; every field, including the year and period, is exposed as a string.
	/// </summary>
	[Guid("71D4050E-CF93-471C-B6C3-5344248177B2")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IVATDataCommState
	{
		string FiscalCode { get; }
		string TransmitterId { get; }
		string SenderId { get; }
		string FileType { get; }
		string FileName { get; }
		string Year { get; }
		string Period { get; }
		string HubId { get; }
		string SrId { get; }
		string Status { get; }
		string ApplicationName { get; }
	}
}
