using System.IO;
using System.Xml.Serialization;
using RestSharp;
using RestSharp.Deserializers;

namespace it.reply.pay.mobile.windows.lib.XML
{
    /// <summary>
    /// Reads an XML answer into the data object asked for (its root element is the object's XML root).
    /// </summary>
    public class DynamicXmlDeserializer : IDeserializer
    {
        public T Deserialize<T>(IRestResponse response)
        {
            return DeserializeFromString<T>(response.Content);
        }

        public T DeserializeFromString<T>(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return default(T);
            using (var reader = new StringReader(content))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
