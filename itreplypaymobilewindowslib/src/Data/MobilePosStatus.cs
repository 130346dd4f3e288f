using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Represent the status on which the library is in live time 
    /// </summary>
    public class MobilePosStatus
    {
        #region properties

        /// <summary>
        /// status code of the library
        /// </summary>
        public MobilePosStatusCode Code { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="code"></param>
        public MobilePosStatus(MobilePosStatusCode code)
        {
            Code = code;
        }
        #endregion

        public override string ToString()
        {
            return Code.ToString();
        }
    }
}
