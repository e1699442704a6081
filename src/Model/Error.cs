/*
 * Turns a FEPA fault into an immutable error record. The code comes from the fault's subcode, the
 * description from its reason text, and Source is always "FEPA".
 */
using ZALVINIA.Hub.Clients.RawObjects.FEPA.Errors;

namespace ZALVINIA.Hub.Model
{
    public class Error
    {
        public Error(FEPAFault fault)
        {
            Code = fault.Code.Subcode.Value;
            Description = fault.Reason.Text;
            Source = "FEPA";
        }

        /// <summary>
        /// Codice errore.
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Descrizione errore.
        /// </summary>
        public string Description { get; private set; }
        
        /// <summary>
        /// Sorgente errore.
        /// </summary>
        public string Source { get; private set; }
    }
}
