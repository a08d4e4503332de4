/*
 * Wraps a value of T so it can be written to and read from XML. Writing records the runtime type's
 * full name and assembly name in a "type" attribute, then serializes the value with an
 * XmlSerializer for that runtime type. A null value writes "true" as the type and no content.
 * Reading resolves the recorded type, rejects one not assignable to T, and deserializes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace HMI.Core.Utils
{
    public sealed class XmlSerializeHelper<T> : IXmlSerializable
    {
        private T type;
        
        public XmlSerializeHelper()
        {
        }

        public XmlSerializeHelper(T type)
        {
            this.Value = type;
        }

        public T Value
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public void WriteXml(XmlWriter writer)
        {
            if (this.Value == null)
            {
                writer.WriteAttributeString("type", "true");
                return;
            }

            var val = this.Value;
            var t = val.GetType();

            writer.WriteAttributeString("type", t.FullName + ", " + t.Assembly.GetName().Name);

            var xs = new XmlSerializer(t);
            xs.Serialize(writer, this.Value);
        }

        public void ReadXml(XmlReader reader)
        {
            if (!reader.HasAttributes)
            {
                throw new FormatException("Wrong XML.");
            }

            var typestr = reader.GetAttribute("type");
            // Moves past the wrapper's start element onto its content before the value is read.
            reader.Read();
            // The null markers "true" and "isnull" end reading early here.
            if (typestr == "true" || typestr == "isnull")
            {
                return;
            }
            var valueType = Type.GetType(typestr);
            if (valueType != null && !typeof(T).IsAssignableFrom(valueType))
            {
                throw new FormatException("Wrong XML.");
            }

            var xs = new XmlSerializer(valueType);
            this.Value = (T)xs.Deserialize(reader);

            // Consumes the wrapper's end element so the reader ends up past this helper's XML.
            reader.ReadEndElement();
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }
    }
}
