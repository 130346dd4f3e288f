using System;
using RestSharp;

namespace it.reply.pay.mobile.windows.lib.Delegates
{
    /// <summary>
    /// Raised when the back-end refuses a call (no answer, or the credentials are no longer valid).
    /// </summary>
    public delegate void RestResponseEventHandler(IRestResponse response, RestResponseEventArgs e);

    public class RestResponseEventArgs : EventArgs
    {
        public RestResponseEventArgs(int status)
        {
            Status = status;
        }

        /// <summary>The HTTP status of the answer, 0 when there was none.</summary>
        public int Status { get; }
    }
}
