/*
 * Builds a model Flow for a channel. Only EMail and PEC receive the email argument; B2B, SDI and
 * POSTEL keep EMail null even when one is passed.
 */
namespace ZALVINIA.Hub.Model
{
    public partial class FlowFactory
    {
        /// <summary>
        /// Crea un'istanza di flusso
        /// </summary>
        /// <param name="flowType">Tipo di flusso</param>
        /// <param name="digitalStorage">Archiviazione digitale</param>
        /// <returns>Flusso</returns>
        public Flow Create(FlowType flowType, DigitalStorage digitalStorage)
        {
            // Passes a null email, so an EMail or PEC flow made this way needs EMail assigned
            // before CopyTo.
            return Create(flowType, digitalStorage, null);
        }
    }
}
