namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Year and quarter of reference, no range checks.
    /// </summary>
    public class ReferencePeriod
    {
        public int ReferenceYear { get; set; }
        public int ReferenceQuarter { get; set; }
    }
}
