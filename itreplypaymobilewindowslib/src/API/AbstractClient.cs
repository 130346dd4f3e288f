using System;
using MPos.ConnectionLayer;

namespace it.reply.pay.mobile.windows.lib.API
{
    /// <summary>
    /// Base of the library's clients: gives each its logger.
    /// </summary>
    public abstract class AbstractClient
    {
        protected readonly ClientLogger logger;

        protected AbstractClient()
        {
            logger = new ClientLogger(GetType().Name);
        }
    }

    /// <summary>
    /// The connection layer's logger, which also logs an exception with its message.
    /// </summary>
    public class ClientLogger : Logger
    {
        public ClientLogger(string logTag) : base(logTag)
        {
        }

        public void error(string message, Exception e)
        {
            error(message + " :: " + e);
        }
    }
}
