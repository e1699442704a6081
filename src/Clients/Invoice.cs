/*
 * Builds the SDK upload invoice from the hub model's transmitter, sender, recipient, document and
 * flow. It copies ids, document number, issue date, the main file, the courtesy email and
 * attachments. Storage data is set only when the flow carries it.
 */
using System;
using ZALVINIA.Hub.Model;

namespace ZALVINIA.Hub.Clients
{
    internal class Invoice : TsDigital.EInvoicing.Sending.Invoice
    {
        internal Invoice(Transmitter transmitter, Sender sender, Recipient recipient, Document document, Flow flow)
        {
            this.TransmitterId = transmitter.Id;
            this.SenderId = sender.Id;
            this.RecipientId = recipient.Id;
            this.Id = document.Metadata.Number;
            // IssuedDate must have a value, because reading Value on an empty nullable throws
            // InvalidOperationException.
            this.IssueDate = document.Metadata.IssuedDate.Value;
            this.File = new TsDigital.EInvoicing.File { Name = document.File.Metadata.Name, Content = document.File.Content };

            this.SetFlowType(flow.FlowType);
            if(flow.DigitalStorage != null)
            {
                this.SetDigitalStore(flow);
            }            

            this.EmailForCourtesyMessage = document.EmailForCourtesyMessage;
            
            // Each attachment becomes a separate SDK file with its name and content; Attachments
            // must not be null.
            foreach (var attachment in document.Attachments)
            {
                this.AddAttachment(new TsDigital.EInvoicing.File { Name = attachment.Metadata.Name, Content = attachment.Content });
            }
        }

        private void SetDigitalStore(Flow flow)
        {
            this.DigitalStorage = new TsDigital.EInvoicing.Sending.DigitalStorage()
            {
                InvoiceTaxPeriod = flow.DigitalStorage.InvoiceTaxPeriod,
                InvoiceIssueDate = flow.DigitalStorage.InvoiceIssueDate
            };
        }
        
        private void SetFlowType(FlowType flowType)
        {
            // Sends the name of the enum member as text; a value with no defined member gives
            // null.
            this.FlowType = Enum.GetName(typeof(FlowType), flowType);
        }
    }
}
