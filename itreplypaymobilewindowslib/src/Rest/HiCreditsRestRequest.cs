using RestSharp;
using RestSharp.Serializers;

namespace it.reply.pay.mobile.windows.lib.Rest
{
    /// <summary>
    /// A request to the HiCredits back-end: its body is the XML form of the data object.
    /// </summary>
    public class HiCreditsRestRequest : RestRequest
    {
        public HiCreditsRestRequest()
        {
            RequestFormat = DataFormat.Xml;
            XmlSerializer = new DotNetXmlSerializer();
        }

        /// <summary>
        /// Sets the resource (path and query) the request goes to.
        /// </summary>
        public void ForceResource(string resource)
        {
            Resource = resource;
        }
    }
}
