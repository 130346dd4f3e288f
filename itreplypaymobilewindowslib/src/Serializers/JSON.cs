using Newtonsoft.Json;
using RestSharp.Serializers;

namespace it.reply.pay.mobile.windows.lib.Serializers
{
    /// <summary>
    /// Writes a request body as JSON.
    /// </summary>
    public class JSON : ISerializer
    {
        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
