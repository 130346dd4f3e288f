using System.Threading.Tasks;
using RestSharp;
using it.reply.pay.mobile.windows.lib.Common;

namespace ConnectionLayerUniversal
{
    /// <summary>
    /// Runs a request on the back-end (relative to baseIP, or to the absolute URL it names) and gives back the answer's bytes.
    /// </summary>
    public sealed class Service
    {
        private static readonly Service instance = new Service();

        public static Service Get()
        {
            return instance;
        }

        public async Task<byte[]> executeRequestAndGetBytes(IRestRequest request)
        {
            var response = await new RestClient(Consts.baseIP).ExecuteAsync(request).ConfigureAwait(false);
            return response.IsSuccessful ? response.RawBytes : null;
        }
    }
}
