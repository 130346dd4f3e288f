using ATMPaylinkGateway.Enum;
using ATMPaylinkGateway.Helpers;
using Newtonsoft.Json.Linq;

namespace ATMPaylinkGateway.Methods
{
    public static class RequestMethods
    {
        /// <summary>
        /// One request is one JSON object whose "action" names the method of the running service to call,
        /// with its arguments: startAll (ip, port), checkStatus, payment (amount in cents), refund (stan),
        /// lastResult, stopAll. The service itself sends the replies.
        /// </summary>
        public static void Execute(string line)
        {
            JObject request = JObject.Parse(line);
            RequestAction action = (RequestAction)System.Enum.Parse(typeof(RequestAction), (string)request["action"], true);
            switch (action)
            {
                case RequestAction.startAll:
                    Global.service.startAll((string)request["ip"], (string)request["port"]);
                    break;
                case RequestAction.checkStatus:
                    Global.service.checkStatus();
                    break;
                case RequestAction.payment:
                    Global.service.payment((int)request["amount"]);
                    break;
                case RequestAction.refund:
                    Global.service.refund((string)request["stan"]);
                    break;
                case RequestAction.lastResult:
                    Global.service.lastResult();
                    break;
                case RequestAction.stopAll:
                    Global.service.stopAll();
                    break;
            }
        }
    }
}
