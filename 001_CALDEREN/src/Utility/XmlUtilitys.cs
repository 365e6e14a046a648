/*
 * Turns an object into an XElement and back with XmlSerializer, writing through an XDocument
 * writer and reading through an element reader.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace CALDEREN.Utility
{
    public static class XmlUtilitys
    {
        public static XElement SerializeToXElement(object obj)
        {
            XDocument document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                // Root is read only after the writer is disposed, once the serialized content is
                // in the document.
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            }
            return document.Root;
        }

        public static object DeserializeFromXElement(XElement element, Type type)
        {
            using (var reader = element.CreateReader())
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
