/*
 * Pulls a SOAP envelope out of raw response bytes and either classifies it or deserializes its
 * body into a given type. Both paths decode the bytes as UTF-8 and cut out the text from the first
 * "<s:Envelop" through the first "</s:Envelope>", so any surrounding content is ignored.
 * GetTypeObject classifies by substring. Deserialize loads the envelope, takes the first node of
 * each SOAP 1.2 Body, strips all namespaces and hands the result to an XmlSerializer for the type
 * given to the constructor.
 */
using System.IO;
using System.Text;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Clients.RawObjects
{
    internal class RawSerializer
    {
        public RawSerializer(System.Type type)
        {
            this.type = type;
        }

        public static RawTypeObjects GetTypeObject(byte[] raw)
        {
            RawTypeObjects rawTypeObjects = RawTypeObjects.Unknown;

            string soapEnvelope = ExtractSoapEnvelope(raw);

            if (soapEnvelope == null)
                return rawTypeObjects;

            // The checks run in order, so text containing both a GetFEResponse and a fault is
            // reported as GetFEResponse; when nothing matches, the result stays Unknown.
            if (soapEnvelope.IndexOf("<GetFEResponse")>=0)
                rawTypeObjects = RawTypeObjects.GetFEResponse;
            else if (soapEnvelope.IndexOf("<UploadFEResponse") >= 0)
                rawTypeObjects = RawTypeObjects.UploadFEResponse;
            else if (soapEnvelope.IndexOf("<s:Fault") >= 0)
                rawTypeObjects = RawTypeObjects.FEPAFaultException;

            return rawTypeObjects;
        }

        public object Deserialize(byte[] raw)
        {
            // EstraggoSoapEnvelope
            // Dentro il SoapBody il primo elemento e li deserializzo
            object obj = null;
            string soapEnvelope = ExtractSoapEnvelope(raw);

            if (soapEnvelope != null)
            {
                XElement root = XElement.Load(new MemoryStream(Encoding.UTF8.GetBytes(soapEnvelope)));
                XNamespace ns = "http://www.w3.org/2003/05/soap-envelope";
                var soapBodies = root.Descendants(ns + "Body");

                // With several Body elements, each is deserialized in turn and only the last
                // object is returned; with none, the result is null.
                foreach (XElement element in soapBodies)
                {
                    XmlDocument soapBodyDoc = new XmlDocument();
                    soapBodyDoc.LoadXml(element.FirstNode.ToString());
                    XmlSerializer serializer = new XmlSerializer(this.type);
                    // Namespaces are stripped so that element names match the target type by local
                    // name alone.
                    string firstBodyElementXml = RemoveAllNamespaces(soapBodyDoc.OuterXml);
                    obj = serializer.Deserialize(new StringReader(firstBodyElementXml));
                }
            }

            return obj;
        }

        public static string RemoveAllNamespaces(string xmlDocument)
        {
            return RemoveAllNamespaces(XElement.Parse(xmlDocument)).ToString();
        }

        private static XElement RemoveAllNamespaces(XElement xmlDocument)
        {
            // Leaf elements keep their text and attributes. Elements with children are rebuilt
            // from their child elements only, so their attributes and any mixed text are dropped.
            if (!xmlDocument.HasElements)
            {
                XElement xElement = new XElement(xmlDocument.Name.LocalName);
                xElement.Value = xmlDocument.Value;

                foreach (XAttribute attribute in xmlDocument.Attributes())
                    xElement.Add(attribute);

                return xElement;
            }

            return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));
        }

        private static string ExtractSoapEnvelope(byte[] raw)
        {
            string raws = Encoding.UTF8.GetString(raw);
            int pos = raws.IndexOf("<s:Envelop");
            if (pos >= 0)
            {
                string envelope = raws.Substring(pos);

                int posEndEnvelope = envelope.IndexOf("</s:Envelope>");

                envelope = envelope.Substring(0, posEndEnvelope + "</s:Envelope>".Length);

                return envelope;
            }

            return null;
        }

        private System.Type type;
    }
}
