/*
 * Keeps key/value pairs in a dictionary that writes itself to XML, since XmlSerializer cannot
 * handle dictionaries. WriteXml emits one Attribute element per entry, and ReadXml rebuilds the
 * entries from the Name and Value attributes of each child element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace LordaLia.FenveTro
{
    [XmlRoot("ContractData")]
    public class ContractData<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The wrapper element is consumed whole, an empty one (no entries) included, so the
            // reader stops on the next sibling.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;

            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                // Every child element is read, whatever its name. Values are cast from string, so
                // TKey and TValue must be string or object. A missing Value gives null, while a
                // missing or repeated Name makes Add throw.
                object key = reader.GetAttribute("Name");
                object val = reader.GetAttribute("Value");
                this.Add((TKey)key, (TValue)val);
                reader.Skip();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("Attribute");
                writer.WriteAttributeString("Name", key.ToString());
                // A null value gets no Value attribute, which reads back as null.
                if (this[key] != null)
                    writer.WriteAttributeString("Value", this[key].ToString());
                writer.WriteEndElement();
            }
        }
    }
}
