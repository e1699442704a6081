/*
 * Builds a model Flow for a channel. Only EMail and PEC receive the email argument; B2B, SDI and
 * POSTEL keep EMail null even when one is passed.
 */
namespace ZALVINIA.Hub.Model
{
    public class FlowFactory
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

        /// <summary>
        /// Crea un'istanza di flusso
        /// </summary>
        /// <param name="flowType">Tipo di flusso</param>
        /// <param name="digitalStorage">Archiviazione digitale</param>
        /// <param name="email">Dati del messaggio email</param>
        /// <returns>Flusso</returns>
        public Flow Create(FlowType flowType, DigitalStorage digitalStorage, EMail email)
        {
            Flow flow = null;
            switch (flowType)
            {
                case FlowType.B2B:
                case FlowType.SDI:
                case FlowType.POSTEL:
                    flow = new Flow {FlowType = flowType, DigitalStorage = digitalStorage};
                    break;
                case FlowType.EMail:
                case FlowType.PEC:
                    flow = new Flow {FlowType = flowType, DigitalStorage = digitalStorage, EMail = email};
                    break;
            }

            // A FlowType the switch does not cover leaves flow null, so the caller gets null
            // rather than an exception.
            return flow;
        }
    }
}
