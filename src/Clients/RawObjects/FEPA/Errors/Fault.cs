/*
 * Plain classes that XmlSerializer fills from an XML document whose root element is Fault. They
 * hold a code value with an optional nested subcode value, plus a reason text. Each property maps
 * to a child element of the same name.
 */
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Clients.RawObjects.FEPA.Errors
{
    #region Fault

    /// <summary>
    /// IsNullable = false means a null instance is not written as an xsi:nil root element.
    /// </summary>
    [XmlRoot("Fault", IsNullable = false)]
    public class FEPAFault
    { 
        private FaultCode codeField;

        private FaultReason reasonField;

        public FaultCode Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        public FaultReason Reason
        {
            get { return this.reasonField; }
            set { this.reasonField = value; }
        }
    }

    public class FaultCode
    {

        private string valueField;

        private FaultCodeSubcode subcodeField;

        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        /// <summary>
        /// Null when the Code element has no Subcode child.
        /// </summary>
        public FaultCodeSubcode Subcode
        {
            get { return this.subcodeField; }
            set { this.subcodeField = value; }
        }
    }
    

    public class FaultCodeSubcode
    {

        private string valueField;

        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }

    public class FaultReason
    {

        private string textField;

        /// <summary>
        /// Holds the reason text exactly as read; nothing here trims or parses it.
        /// </summary>
        public string Text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }
    }
    #endregion
}
