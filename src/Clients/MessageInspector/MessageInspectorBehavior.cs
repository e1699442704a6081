/*
 * WCF endpoint behavior that, once added to a client endpoint, registers itself as that client's
 * message inspector. Before each request and after each reply it raises OnMessageInspected with
 * the message text and its direction; when no handler is attached, it leaves the traffic
 * untouched. ChangeMessage and ModifyXmlDocument can rewrite a reply body so that its first
 * receiptDate element holds only a local calendar date.
 */
using System;
using System.Xml;
using System.IO;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.Text;

namespace ZALVINIA.Hub.Clients.MessageInspector
{
    internal class MessageInspectorBehavior : IClientMessageInspector, IEndpointBehavior
    {
        // Event to check inspected messages 
        internal event MessageInspectorEventHandler OnMessageInspected;

        // Reply From the Service
        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            if (OnMessageInspected != null)
                OnMessageInspected(this, new MessageInspectorArgs() { Message = reply.ToString(), MessageInspectionType = eMessageInspectionType.Response });
        }


        /// <summary>
        /// Reading the body consumes the message. A new message is therefore built from the edited
        /// XML, with the same version and a null action, and the original headers are copied over
        /// because CreateMessage carries only the body.
        /// </summary>
        private void ChangeMessage(ref System.ServiceModel.Channels.Message message)
        {
            // importa il body in un xml document
            XmlDocument doc = new XmlDocument();
            XmlDictionaryReader reader = message.GetReaderAtBodyContents();
            doc.Load(reader);

            // modifica il documento xml
            this.ModifyXmlDocument(doc);

            // salva il documento xml in una stringa
            string sMessage = doc.InnerXml;

            // genera un nuovo MessageBody a partire dalla stringa
            XmlReader r = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(sMessage)));
            System.ServiceModel.Channels.Message m = message;

            // sostituisce il MessageBody con quello nuovo
            message = Message.CreateMessage(m.Version, null, r);

            // Copy the original message headers into the new message.
            message.Headers.CopyHeadersFrom(m);
        }


        private void ModifyXmlDocument(XmlDocument xdoc)
        {
            // modifica il documento xml
            XmlNodeList datiTrasmElements = xdoc.GetElementsByTagName("receiptDate");
            // Only the first receiptDate element is changed; when none is present, the document is
            // left as it is.
            if (datiTrasmElements != null && datiTrasmElements.Count > 0)
            {
                // Parse honors the offset in the text and throws FormatException on text it cannot
                // parse. For example, 23:30-02:00 is 01:30 UTC on the following day, which becomes
                // 02:30 local in a UTC+1 zone, so the date written is that following day's.
                DateTime dateTime = DateTimeOffset.Parse(datiTrasmElements[0].InnerText).UtcDateTime;
                datiTrasmElements[0].InnerText = dateTime.ToLocalTime().ToString("yyyy-MM-dd");
            }
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            if (OnMessageInspected != null)
                OnMessageInspected(this, new MessageInspectorArgs() { Message = request.ToString(), MessageInspectionType = eMessageInspectionType.Request });

            // No correlation state is kept, so AfterReceiveReply receives null.
            return null;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        { }

        /// <summary>
        /// Adding this object to ClientMessageInspectors is what makes BeforeSendRequest and
        /// AfterReceiveReply run.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        { }

        public void Validate(ServiceEndpoint endpoint)
        { }
    }
}
