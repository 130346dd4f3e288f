using System.Configuration;

namespace ATMPaylinkGateway.Constants
{
    public static class ServerConstants
    {
        /// <summary>
        /// The TCP port on which the service waits for its clients: appSettings "Port" of the program's
        /// .config file.
        /// </summary>
        public static int PORT = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "4100");
    }
}
