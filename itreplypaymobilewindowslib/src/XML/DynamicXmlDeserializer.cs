using System;
using System.Collections.Concurrent;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using RestSharp;
using RestSharp.Deserializers;

namespace it.reply.pay.mobile.windows.lib.XML
{
    /// <summary>
    /// Reads an XML answer into the data object asked for. The back-end answers either with that object or, when it
    /// refuses a call, with a dtoStatus, whose members every answer object has; any other document gives no object.
    /// </summary>
    public class DynamicXmlDeserializer : IDeserializer
    {
        private static readonly ConcurrentDictionary<Tuple<Type, string>, XmlSerializer> serializers = new ConcurrentDictionary<Tuple<Type, string>, XmlSerializer>();

        public T Deserialize<T>(IRestResponse response)
        {
            return DeserializeFromString<T>(response.Content);
        }

        public T DeserializeFromString<T>(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return default(T);
            using (var reader = XmlReader.Create(new StringReader(content)))
            {
                reader.MoveToContent();
                var root = (XmlRootAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(XmlRootAttribute));
                if (reader.LocalName != (string.IsNullOrEmpty(root?.ElementName) ? typeof(T).Name : root.ElementName) && reader.LocalName != "dtoStatus")
                    return default(T);
                var serializer = serializers.GetOrAdd(Tuple.Create(typeof(T), reader.LocalName),
                    key => new XmlSerializer(key.Item1, new XmlRootAttribute(key.Item2) { Namespace = reader.NamespaceURI }));
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
