/*
 * Maps between the hub's flow type strings and the FlowType enum, and keeps two flags marking the
 * SDIPR and SDIPA variants. It writes the flow back into a write-API Flow, including extra data
 * entries for e-mail details, digital storage and a courtesy address. The string constructor and
 * the FlowType setter both touch the flags, so the order of those writes decides what IsPR and
 * IsPA report.
 */
namespace ZALVINIA.Hub.Model
{
    public partial class Flow
    {
        FlowType flowType;
        bool isPR;
        bool isPA;

        /// <summary>
        /// Matching is exact and case-sensitive. An unknown string leaves FlowType at its default
        /// and both flags false. "SDIPA" and "SDIPR" store FlowType.SDI, so a flow read as "SDIPR"
        /// reports FlowType SDI yet IsPR true.
        /// </summary>
        public Flow(string flowType)
            : this()
        {
            switch (flowType)
            {
                case "B2B": FlowType = Model.FlowType.B2B;
                    break;
                case "SDI":
                case "PASSIVESDI":
                    FlowType = Model.FlowType.SDI;
                    break;
                case "SDIPA":
                case "SDIPR":
                    FlowType = Model.FlowType.SDI;
                    break;
                case "PEC": FlowType = Model.FlowType.PEC;
                    break;
                case "EMAIL": FlowType = Model.FlowType.EMail;
                    break;
                case "POSTEL": FlowType = Model.FlowType.POSTEL;
                    break;
                case "STORE": FlowType = Model.FlowType.STORE;
                    break;
                case "SELFSEND": FlowType = Model.FlowType.SELFSEND;
                    break;
            }
            // This must run after the switch, because setting FlowType clears both flags. Moving
            // it earlier would lose them.
            if (flowType == "SDIPR")
            {
                isPR = true;
                return;
            }
            if (flowType == "SDIPA")
            {
                isPA = true;
                return;
            }
        }

        /// <summary>
        /// Passes flow.type to the string constructor, so a null flow throws.
        /// </summary>
        public Flow(HubB2BWriteApi.Flow flow)
            : this(flow.type)
        {
        }

        public FlowType FlowType 
        {
            get { return flowType;  }
            // The flags follow the type: SDIPR sets IsPR, SDIPA sets IsPA, and any other type
            // clears both.
            set
            {
                flowType = value;
                isPR = isPA = false;
                if (flowType == FlowType.SDIPR)
                {
                    isPR = true;
                    isPA = false;
                    return;
                }
                if (flowType == FlowType.SDIPA)
                {
                    isPA = true;
                    isPR = false;
                    return;
                }
            }
        
        }

        /// <summary>
        /// SDIPA and SDIPR are written as "SDI". Round trip: FlowType.SDIPR is written as "SDI",
        /// which reads back as FlowType.SDI with both flags false.
        /// </summary>
        internal void CopyTo(HubB2BWriteApi.Flow flow, string emailForCourtesyMessage)
        {
            System.Collections.Generic.List<HubB2BWriteApi.Entry> entries = new System.Collections.Generic.List<HubB2BWriteApi.Entry>();

            switch (FlowType)
            {
                case FlowType.B2B: flow.type = "B2B";
                    break;
                case FlowType.SDI:
                case FlowType.SDIPA:
                case FlowType.SDIPR:
                    flow.type = "SDI";
                    break;
                case FlowType.PEC:
                case FlowType.EMail:
                    // PEC and EMail need a non-null EMail. Subject and Body are always added, but
                    // Cc only when it is non-empty.
                    flow.type = FlowType == FlowType.PEC ? "PEC" : "EMAIL";
                    entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = SubjectEntryName, value = EMail.Subject });
                    if (!string.IsNullOrEmpty(EMail.Cc))
                        entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = CcEntryName, value = EMail.Cc });
                    entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = BodyEntryName, value = EMail.Body });
                    break;
                case FlowType.POSTEL: flow.type = "POSTEL";
                    break;
                case FlowType.STORE: flow.type = "STORE";
                    break;
                case FlowType.SELFSEND: flow.type = "SELFSEND";
                    break;
            }

            // Storage entries are added for any flow type. The tax period uses ToString() with the
            // current culture, and the issue date uses the fixed yyyy-MM-dd pattern.
            if (DigitalStorage != null)
            {
                entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = AutoUploadEntryName, value = "true" });
                entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = PeriodoImpostaEntryName, value = DigitalStorage.InvoiceTaxPeriod.ToString() });
                entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = DataEmissioneEntryName, value = DigitalStorage.InvoiceIssueDate.ToString("yyyy-MM-dd") });
            }

            if (!string.IsNullOrEmpty(emailForCourtesyMessage))
                entries.Add(new ZALVINIA.Hub.HubB2BWriteApi.Entry() { name = "email", value = emailForCourtesyMessage });

            // extraData is always replaced, with an empty array when no entries were added.
            flow.extraData = entries.ToArray();
        }

        /// <summary>
        /// Returns the flag, not a FlowType comparison, so it also reports flows built from the
        /// "SDIPR" string.
        /// </summary>
        public bool IsPR()
        {
            return isPR;
        }

        public bool IsPA()
        {
            return isPA;
        }

        public bool IsStore()
        {
            return FlowType == Model.FlowType.STORE;
        }

        public bool IsSelfSend()
        {
            return FlowType == Model.FlowType.SELFSEND;
        }
    }
}
