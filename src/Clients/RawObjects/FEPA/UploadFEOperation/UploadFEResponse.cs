/*
 * Serialization shape of an UploadFEResponse element: a single UploadFEResult child, which
 * XmlSerializer maps onto the property below.
 */
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Clients.RawObjects.FEPA.UploadFEOperation
{
    public class UploadFEResponse
    {
        private UploadFEResult uploadFEResultField;

        [System.Xml.Serialization.XmlElementAttribute("UploadFEResult")]
        public UploadFEResult UploadFEResult
        {
            get
            {
                return uploadFEResultField;
            }
            set
            {
                uploadFEResultField = value;
            }
        }
    }
}
