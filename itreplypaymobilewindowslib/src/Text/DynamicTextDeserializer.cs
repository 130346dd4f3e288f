using System;
using RestSharp;
using RestSharp.Deserializers;

namespace it.reply.pay.mobile.windows.lib.Text
{
    /// <summary>
    /// Reads a plain-text answer into a string or a simple value; an object gets nothing from it.
    /// </summary>
    public class DynamicTextDeserializer : IDeserializer
    {
        public T Deserialize<T>(IRestResponse response)
        {
            if (typeof(IConvertible).IsAssignableFrom(typeof(T)))
                return (T)Convert.ChangeType(response.Content, typeof(T));
            return default(T);
        }
    }
}
