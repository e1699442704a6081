// Data and fault types of the B2BApi v5 service (older version: no client calls it; the model
// members that take these types stay in the build). Only the fields the code reads or writes.
namespace ZALVINIA.Hub.HubService {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Auth {
        /// <summary>
        /// XmlElement without a name uses the property name as the element name, so these lowercase
        /// names are the names in the XML, and renaming a property changes it. The other services'
        /// Auth types use the same names; the XmlType namespace keeps this v5 XML apart from
        /// theirs.
        /// </summary>
        [XmlElement(Order=0)]
        public string id { get; set; }

        /// <summary>
        /// Once any member of a class sets Order, the XmlSerializer needs every serialized member
        /// of that class to set it. The numbers fix the sequence of elements that the schema
        /// expects.
        /// </summary>
        [XmlElement(Order=1)]
        public string securityToken { get; set; }

        [XmlElement(Order=2)]
        public string appName { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Reason {
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string description { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Entry {
        [XmlElement(Order=0)]
        public string name { get; set; }

        [XmlElement(Order=1)]
        public string value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Flow {
        [XmlElement(Order=0)]
        public string type { get; set; }

        /// <summary>
        /// XmlArray writes a wrapper element named extraData with one entry element per item. A
        /// null array writes no wrapper at all, while an empty array writes an empty one.
        /// </summary>
        [XmlArray(Order=1)]
        [XmlArrayItem("entry", IsNullable=false)]
        public Entry[] extraData { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Attachment {
        [XmlElement(Order=0)]
        public string name { get; set; }

        /// <summary>
        /// base64Binary writes the bytes as base64 text, so three bytes become four characters. A
        /// null array leaves the element out.
        /// </summary>
        [XmlElement(DataType="base64Binary", Order=1)]
        public byte[] content { get; set; }

        [XmlElement(Order=2)]
        public string annotation { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class File {
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string id { get; set; }

        /// <summary>
        /// DataType date keeps only the calendar day: the time of day is dropped on write and reads
        /// back as midnight.
        /// </summary>
        [XmlElement(DataType="date", Order=2)]
        public DateTime date { get; set; }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML, and the XmlSerializer's Specified pattern
        /// reads it instead. date is written only while this flag is true, and on read it turns
        /// true when a date element arrives. Setting date alone leaves the flag false, so the date
        /// is not sent.
        /// </summary>
        [XmlIgnore]
        public bool dateSpecified { get; set; }

        [XmlElement(Order=3)]
        public string name { get; set; }

        [XmlElement(DataType="base64Binary", Order=4)]
        public byte[] content { get; set; }

        [XmlElement(Order=5)]
        public string annotation { get; set; }

        /// <summary>
        /// Same shape as extraData: a wrapper named attachments with one attachment element per
        /// item.
        /// </summary>
        [XmlArray(Order=6)]
        [XmlArrayItem("attachment", IsNullable=false)]
        public Attachment[] attachments { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Upload {
        [XmlElement(Order=0)]
        public string senderId { get; set; }

        [XmlElement(Order=1)]
        public string recipientId { get; set; }

        [XmlElement(Order=2)]
        public Flow flow { get; set; }

        /// <summary>
        /// A files wrapper with one file element per item, written after senderId, recipientId and
        /// flow as their Order numbers require.
        /// </summary>
        [XmlArray(Order=3)]
        [XmlArrayItem("file", IsNullable=false)]
        public File[] files { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Identifier {
        [XmlElement(Order=0)]
        public string hubId { get; set; }

        [XmlElement(Order=1)]
        public string packageId { get; set; }

        [XmlElement(Order=2)]
        public string batchId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Hash {
        [XmlElement(Order=0)]
        public string type { get; set; }

        [XmlElement(Order=1)]
        public string value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Metadata {
        [XmlElement(Order=0)]
        public string id { get; set; }

        /// <summary>
        /// Unlike File.date, this one has no Specified flag, so it is always written, even as the
        /// default DateTime value when nothing was set.
        /// </summary>
        [XmlElement(DataType="date", Order=1)]
        public DateTime date { get; set; }

        [XmlElement(Order=2)]
        public string name { get; set; }

        [XmlElement(Order=3)]
        public string hubName { get; set; }

        /// <summary>
        /// A long is a value type, so it is always written, as 0 if unset. The same holds for the
        /// timestamps of ExtStatus and Status.
        /// </summary>
        [XmlElement(Order=4)]
        public long size { get; set; }

        [XmlElement(Order=5)]
        public Hash hash { get; set; }

        [XmlElement(Order=6)]
        public string annotation { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class ExtStatus {
        [XmlElement(Order=0)]
        public string id { get; set; }

        [XmlElement(Order=1)]
        public string name { get; set; }

        [XmlElement(Order=2)]
        public string description { get; set; }

        [XmlElement(Order=3)]
        public long timestamp { get; set; }

        [XmlElement(Order=4)]
        public string source { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Status {
        [XmlElement(Order=0)]
        public string name { get; set; }

        [XmlElement(Order=1)]
        public string description { get; set; }

        [XmlElement(Order=2)]
        public long timestamp { get; set; }

        [XmlElement(Order=3)]
        public bool active { get; set; }

        /// <summary>
        /// Same pattern as File.dateSpecified. With active false and activeSpecified false, no
        /// active element is sent; with activeSpecified true, an explicit false is sent.
        /// </summary>
        [XmlIgnore]
        public bool activeSpecified { get; set; }

        [XmlElement(Order=4)]
        public ExtStatus extStatus { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Document {
        [XmlElement(Order=0)]
        public Identifier identifier { get; set; }

        [XmlElement(Order=1)]
        public string transmitterId { get; set; }

        [XmlElement(Order=2)]
        public string senderId { get; set; }

        [XmlElement(Order=3)]
        public string recipientId { get; set; }

        [XmlElement(Order=4)]
        public Flow flow { get; set; }

        [XmlElement(Order=5)]
        public Metadata metadata { get; set; }

        [XmlElement(Order=6)]
        public Status status { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class DocumentWithContent : Document {
        /// <summary>
        /// Order counts within each class. The XmlSerializer writes the base Document's elements
        /// first and then content, so content comes after status even though its Order is 0.
        /// </summary>
        [XmlElement(DataType="base64Binary", Order=0)]
        public byte[] content { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class Filter {
        [XmlElement(Order=0)]
        public Identifier identifier { get; set; }

        [XmlElement(Order=1)]
        public string transmitterId { get; set; }

        [XmlElement(Order=2)]
        public string senderId { get; set; }

        [XmlElement(Order=3)]
        public string recipientId { get; set; }

        [XmlElement(Order=4)]
        public string statusName { get; set; }

        [XmlElement(Order=5)]
        public string docType { get; set; }

        [XmlElement(Order=6)]
        public bool statusActive { get; set; }

        /// <summary>
        /// This flag decides whether statusActive goes into the filter at all. Left false, no
        /// statusActive element is sent, whatever statusActive holds; set it true to send the
        /// value, whether true or false.
        /// </summary>
        [XmlIgnore]
        public bool statusActiveSpecified { get; set; }
    }

    // Fault details. The DataContract names match the contracts' FaultContract names, so a detail
    // reads and writes the same XML through the XmlSerializer and the DataContractSerializer.
    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    [DataContract(Name="genericError", Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class GenericError {
        /// <summary>
        /// DataMember without a Name also takes the property name, and its Order matches the
        /// XmlElement Order. Both serializers therefore write code before message under the same
        /// names.
        /// </summary>
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    [DataContract(Name="validationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class ValidationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://schema.b2b.hub.solradex.com/v5")]
    [DataContract(Name="authenticationException", Namespace="http://schema.b2b.hub.solradex.com/v5")]
    public partial class AuthenticationException {
        [XmlElement(Order=0)]
        [DataMember(Order=0)]
        public string code { get; set; }

        [XmlElement(Order=1)]
        [DataMember(Order=1)]
        public string message { get; set; }
    }
}
