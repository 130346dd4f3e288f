using System.Diagnostics;

namespace ATMPaylinkGateway.Helpers
{
    public static class Global
    {
        /// <summary>
        /// The service's EventLog.
        /// </summary>
        public static EventLog log;

        /// <summary>
        /// The running service, to which the clients' requests go.
        /// </summary>
        public static ATMIngenicoGateway.ATMIngenicoGateway service;
    }
}
