/*
 * Converts a delivery channel between the library's model and the service's Flow, where the
 * service describes a channel as a type string plus a list of name/value extraData entries. The
 * constructor that takes a service Flow maps the type string to FlowType, then SetDigitalStorage
 * and SetEMail rebuild DigitalStorage and EMail from extraData. CopyTo goes the other way: it
 * writes the type string and a fresh extraData array. Both directions use the same entry-name
 * constants, so changing a name changes the reader and the writer together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALVINIA.Hub.Model
{
    public partial class Flow
    {
        /// <summary>
        /// Names of the extraData entries. CopyTo writes them and SetDigitalStorage and SetEMail
        /// read them with the same constants, so the two sides stay matched.
        /// </summary>
        const string AutoUploadEntryName = "cctAutoUpload";
        const string PeriodoImpostaEntryName = "fatturaEmessa.periodoImposta";
        const string DataEmissioneEntryName = "fatturaEmessa.dataEmissione";
        const string SubjectEntryName = "subject";
        const string CcEntryName = "cc";
        const string BodyEntryName = "body";

        public Flow()
        {
        }

        /// <summary>
        /// Sets only the channel and the storage, leaving EMail null. For an EMail or PEC flow
        /// built this way, EMail must be assigned before CopyTo, which reads its Subject and Body.
        /// </summary>
        public Flow(FlowType type, DigitalStorage digitalStorage) : this()
        {
            FlowType = type;
            DigitalStorage = digitalStorage;
        }
        /// <summary>
        /// Istanzia la classe a partir del nuovo modello dati.
        /// </summary>
        /// <param name="flow">Flow del nuovo modello dati</param>
        public Flow(ZALVINIA.Hub.HubService.Flow flow) : this()
        {
            // SDI and PASSIVESDI both become FlowType.SDI, so a flow read as PASSIVESDI is written
            // back as SDI by CopyTo. A type string that matches no case, including one in
            // different letter case, leaves FlowType at its default enum value.
            switch (flow.type)
            {
                case "B2B":
                    FlowType = FlowType.B2B;
                    break;
                case "SDI":
                case "PASSIVESDI":
                    FlowType = FlowType.SDI;
                    break;
                case "PEC":
                    FlowType = FlowType.PEC;
                    break;
                case "EMAIL":
                    FlowType = FlowType.EMail;
                    break;
                case "POSTEL":
                    FlowType = FlowType.POSTEL;
                    break;
            }
            // Both setters run whatever the channel is, so DigitalStorage and EMail depend only on
            // which extraData entries are present.
            SetDigitalStorage(flow);
            SetEMail(flow);
        }

        /// <summary>
        /// Archiviazione digitale. Accessibile se il tipo di flusso è SDI (@link FlowType), null altrimenti.
        /// </summary>
        public DigitalStorage DigitalStorage
        {
            get;
            set;
        }

        /// <summary>
        /// Dati del messaggio email. Accessibile se il tipo di flusso E' EMail (@link FlowType, null altrimenti.
        /// </summary>
        public EMail EMail
        {
            get;
            set;
        }

        /// <summary>
        /// Converte il flow nel il relativo oggetto del nuovo modello dati.
        /// </summary>
        internal void CopyTo(ZALVINIA.Hub.HubService.Flow flow)
        {
            // Entries are collected in a fixed order: subject, cc and body for mail channels, then
            // the three storage entries. The array built here replaces flow.extraData entirely, so
            // any entries the service object already held are dropped.
            var extraData = new List<ZALVINIA.Hub.HubService.Entry>();

            switch (FlowType)
            {
                case FlowType.B2B:
                    flow.type = "B2B";
                    break;
                case FlowType.SDI:
                case FlowType.SDIPA:
                case FlowType.SDIPR:
                    flow.type = "SDI";
                    break;
                case FlowType.EMail:
                case FlowType.PEC:
                    // Subject and Body are always written, even when null, while Cc is written
                    // only when non-empty. For example, Subject "X", an empty Cc and Body "Y" give
                    // exactly two entries, subject and body.
                    flow.type = (FlowType == FlowType.PEC) ? "PEC" : "EMAIL";
                    extraData.Add(new ZALVINIA.Hub.HubService.Entry { name = SubjectEntryName, value = EMail.Subject });
                    if(!string.IsNullOrEmpty(EMail.Cc))
                        extraData.Add(new ZALVINIA.Hub.HubService.Entry { name = CcEntryName, value = EMail.Cc });
                    extraData.Add(new ZALVINIA.Hub.HubService.Entry { name = BodyEntryName, value = EMail.Body });
                    break;
                case FlowType.POSTEL:
                    flow.type = "POSTEL";
                    break;
                case FlowType.STORE:
                    flow.type = "STORE";
                    break;
            }
            // Storage entries are added for any channel, not only SDI, whenever DigitalStorage is
            // non-null.
            if (DigitalStorage != null)
            {
                extraData.Add(new ZALVINIA.Hub.HubService.Entry { name = AutoUploadEntryName, value = "true" });
                // The tax period is written with ToString() and the issue date as yyyy-MM-dd.
                // SetDigitalStorage reads them back with Int32.Parse and DateTime.Parse.
                extraData.Add(new ZALVINIA.Hub.HubService.Entry { name = PeriodoImpostaEntryName, value = DigitalStorage.InvoiceTaxPeriod.ToString() });
                extraData.Add(new ZALVINIA.Hub.HubService.Entry { name = DataEmissioneEntryName, value = DigitalStorage.InvoiceIssueDate.ToString("yyyy-MM-dd") });
            }
            flow.extraData = extraData.ToArray();
        }

        /// <summary>
        /// Indica se il flusso è B2B.
        /// </summary>
        /// <returns>True se il flusso è B2B, false in caso contrario.</returns>
        public bool IsB2B()
        {
            return FlowType == FlowType.B2B;
        }

        /// <summary>
        /// Indica se il flusso è SDI.
        /// </summary>
        /// <returns>True se il flusso è SDI, false in caso contrario.</returns>
        public bool IsSDI()
        {
            return FlowType == FlowType.SDI;
        }

        /// <summary>
        /// Indica se il flusso è PEC.
        /// </summary>
        /// <returns>True se il flusso è PEC, false in caso contrario.</returns>
        public bool IsPEC()
        {
            return FlowType == FlowType.PEC;
        }

        /// <summary>
        /// Indica se il flusso è EMAIL.
        /// </summary>
        /// <returns>True se il flusso è EMAIL, false in caso contrario.</returns>
        public bool IsEMail()
        {
            return FlowType == FlowType.EMail;
        }

        /// <summary>
        /// Indica se il flusso è POSTEL.
        /// </summary>
        /// <returns>True se il flusso è POSTEL, false in caso contrario.</returns>
        public bool IsPOSTEL()
        {
            return FlowType == FlowType.POSTEL;
        }

        /// <summary>
        /// Indica se il flusso SDI prevede l'archivizione digitale automatica (solo flusso passivo)
        /// </summary>
        /// <param name="flow"></param>
        private void SetDigitalStorage(ZALVINIA.Hub.HubService.Flow flow)
        {
            // Storage is recognised only when the auto-upload entry exists with exactly the value
            // "true"; any other value leaves DigitalStorage null. When a name appears more than
            // once, FirstOrDefault takes the first entry.
            if (flow.extraData != null)
            {
                var entry = flow.extraData.Where(p => p.name == AutoUploadEntryName).FirstOrDefault();
                if (entry != null && entry.value == "true")
                {
                    DigitalStorage = new DigitalStorage();
                    // A missing period or date entry leaves that property as the new
                    // DigitalStorage has it. A value that is present but malformed makes
                    // Int32.Parse or DateTime.Parse throw FormatException.
                    entry = flow.extraData.Where(p => p.name == PeriodoImpostaEntryName).FirstOrDefault();
                    if (entry != null)
                        DigitalStorage.InvoiceTaxPeriod = Int32.Parse(entry.value);
                    entry = flow.extraData.Where(p => p.name == DataEmissioneEntryName).FirstOrDefault();
                    if (entry != null)
                        DigitalStorage.InvoiceIssueDate = DateTime.Parse(entry.value);
                }
            }
        }

        /// <summary>
        /// Valorizza le informazioni relative ad un flusso di tipo PEC o EMAIL.
        /// </summary>
        /// <param name="flow">Flow</param>
        private void SetEMail(ZALVINIA.Hub.HubService.Flow flow)
        {
            if (flow.extraData != null)
            {
                // The subject entry is what creates EMail. Without it, cc and body entries are
                // ignored and EMail stays null; with it, cc and body are optional.
                var entry = flow.extraData.Where(p => p.name == SubjectEntryName).FirstOrDefault();
                if (entry != null)
                {
                    EMail = new EMail { Subject = entry.value };
                    entry = flow.extraData.Where(p => p.name == CcEntryName).FirstOrDefault();
                    if (entry != null)
                        EMail.Cc = entry.value;
                    entry = flow.extraData.Where(p => p.name == BodyEntryName).FirstOrDefault();
                    if (entry != null)
                        EMail.Body = entry.value;
                }
            }
        }
    }
}
