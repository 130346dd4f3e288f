using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;

namespace it.reply.pay.mobile.windows.lib.JSON
{
    /// <summary>
    /// Reads a JSON answer into the data object asked for.
    /// </summary>
    public class DynamicJsonDeserializer : IDeserializer
    {
        public T Deserialize<T>(IRestResponse response)
        {
            return string.IsNullOrWhiteSpace(response.Content) ? default(T) : JsonConvert.DeserializeObject<T>(response.Content);
        }
    }
}
