/*
 * Holds a reference year and quarter, with no range checks.
 */
namespace ZALVINIA.Hub.Model
{
	public class ReferencePeriod
	{
		public int ReferenceYear { get; set; }
		public int ReferenceQuarter { get; set; }
	}
}
