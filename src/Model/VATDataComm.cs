/*
 * Groups VAT data communications under one transmitter and one sender. Callers create a bundle,
 * set both parties and then add each communication. The collected list can be read back only
 * inside the assembly. Each communication pairs a company fiscal code with a file, its reference
 * period and optional signing details.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace ZALVINIA.Hub.Model 
{
	/// <summary>
	/// <para>Communication for VAT declarations</para>
	/// <para>Use Case: VAT_DECLARATION</para>
	/// </summary>
	public partial class VATDataCommBundle
	{
		/// <summary>
		/// Keeps communications in insertion order. AddDataComm performs no check, so duplicates
		/// and null entries are stored as given.
		/// </summary>
		private List<VATDataComm> vatDataCommunications;

		public VATDataCommBundle()
		{
			vatDataCommunications = new List<VATDataComm>();
		}

		public Transmitter Transmitter
		{
			get; set;
		}

		public Sender Sender
		{
			get; set;
		}

		/// <summary>
		/// Returns the live list rather than a copy. Calling AddDataComm while this sequence is
		/// being enumerated makes the enumeration throw.
		/// </summary>
		internal IEnumerable<VATDataComm> VATDataCommunications
		{
			get
			{
				return vatDataCommunications;
			}
		}
	}

	public class VATDataComm
	{
		/// <summary>
		/// Fiscal code of company for VAT declaration 
		/// </summary>
		public string CompanyFiscalCode
		{
			get; set;
		}

		/// <summary>
		/// Boolean that indicates whether the declaration is signed
		/// </summary>
		public bool Signed
		{
			get; set;
		}
		/// <summary>
		/// <para>The fiscal code of the person who signs the VAT declaration; if you do not indicate, the fiscal code is the company's.</para>
		/// <para>NB: It is Optional</para>
		/// </summary>
		public string SignatoryFiscalCode
		{
			get; set;
		}

		/// <summary>
		/// <para>PIN of the certificate of signature of included VAT declaration, if present must be plain in Base64.</para>
		/// <para>NB: It is Optional and is not recorded on Hub.</para>
		/// </summary>
		public string SignatoryPin
		{
			get; set;
		}

		public File File
		{
			get; set;
		}

		public ReferencePeriod ReferencePeriod
		{
			get; set;
		}
	}
}
