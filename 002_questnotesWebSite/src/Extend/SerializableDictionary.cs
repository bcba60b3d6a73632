/*
 * Dictionary that XmlSerializer can read and write. It does this by writing each entry as a nested
 * KeyValue element and reading those elements back into itself. WriteXml serializes one KeyValue
 * per key, and ReadXml deserializes KeyValue elements until the wrapper's end tag.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace questnotesWebSite.Extend
{
    public class SerializableDictionary<Tkey, Tvalue> : Dictionary<Tkey, Tvalue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer xds = new XmlSerializer(typeof(KeyValue));
            // Checked before Read, because an empty wrapper has no end tag that would need
            // consuming later.
            bool isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
                return;

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                KeyValue kv = xds.Deserialize(reader) as KeyValue;

                // Dictionary.Add throws on a repeated key, so a duplicate key in the XML stops the
                // read.
                if (kv != null)
                    base.Add(kv.Key, kv.Value);
            }

            // Consumes the wrapper's end tag so the caller's reader continues after this element.
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer xds = new XmlSerializer(typeof(KeyValue));

            foreach (Tkey key in base.Keys)
            {
                xds.Serialize(writer, new KeyValue(key, base[key]));
            }
        }

        /// <summary>
        /// Public, with a parameterless constructor and read-write properties, so XmlSerializer can
        /// build and fill it.
        /// </summary>
        public class KeyValue
        {
            private Tkey key;
            private Tvalue value;

            public KeyValue()
                : base()
            { }

            public KeyValue(Tkey key, Tvalue value)
            {
                this.Key = key;
                this.Value = value;
            }

            public Tkey Key
            {
                set
                {
                    this.key = value;
                }
                get
                {
                    return this.key;
                }
            }

            public Tvalue Value
            {
                set
                {
                    this.value = value;
                }
                get
                {
                    return this.value;
                }
            }
        }
    }
}
