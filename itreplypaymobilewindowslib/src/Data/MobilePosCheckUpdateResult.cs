using System.Linq;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// result from check if there is an software update
    /// </summary>
    public class MobilePosCheckUpdateResult
    {
        #region properties

        /// <summary>
        /// code of the result
        /// </summary>
        public MobilePosCheckUpdateRequestCode Code { get; set; }

        #endregion

        #region construct

        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="aCode"></param>
        public MobilePosCheckUpdateResult(MobilePosCheckUpdateRequestCode aCode)
        {
            Code = aCode;
        }

        #endregion


    }
}
