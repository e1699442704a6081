/*
 * Creates a Flow for a FlowType, passing digital storage to most types and the e-mail settings
 * only to PEC and EMail.
 */
namespace ZALVINIA.Hub.Model
{
    public partial class FlowFactory
    {
        /// <summary>
        /// Delegates to the two-argument Create overload with a null second argument.
        /// </summary>
        public Flow Create(FlowType flowType)
        {
            return Create(flowType, null);
        }

        public Flow Create(FlowType flowType, DigitalStorage digitalStorage, EMail email)
        {
            Flow flow = null;
            // SELFSEND, or any unlisted type, returns null. STORE ignores both the storage and the
            // e-mail arguments.
            switch (flowType)
            {
                case FlowType.B2B:
                case FlowType.SDI:
                case FlowType.POSTEL:
                case FlowType.SDIPA:
                case FlowType.SDIPR:
                    flow = new Flow() { FlowType = flowType, DigitalStorage = digitalStorage };
                    break;
                case FlowType.PEC:
                case FlowType.EMail:
                    flow = new Flow() { FlowType = flowType, DigitalStorage = digitalStorage, EMail = email };
                    break;
                case FlowType.STORE:
                    flow = new Flow() { FlowType = flowType };
                    break;
            }
            return flow;
        }
    }
}
