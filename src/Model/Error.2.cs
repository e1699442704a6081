using ZALVINIA.Hub.Clients.RawObjects.FEPA.Errors;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Wraps a FEPA fault. Code.Subcode must be present or construction throws, and Source is
    /// always "FEPA".
    /// </summary>
    public class Error
    {
        public Error(FEPAFault fault)
        {
            Code = fault.Code.Subcode.Value;
            Description = fault.Reason.Text;
            Source = "FEPA";
        }

        public string Code { get; private set; }
        public string Description { get; private set; }
        public string Source { get; private set; }
    }
}
