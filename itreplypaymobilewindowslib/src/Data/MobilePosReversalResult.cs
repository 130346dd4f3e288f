using MPos.ConnectionLayer;

using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Represent the result of a transaction reversal operation
    /// </summary>
    public class MobilePosReversalResult
    {
        #region properties

        /// <summary>
        /// code resulted by the save transaction operation
        /// </summary>
        public MobilePosSaveTransactionCode SaveTransactionCode { get; set; }

        /// <summary>
        /// reversal result
        /// </summary>
        public ReversalResult Result { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="res"></param>
        public MobilePosReversalResult(MobilePosSaveTransactionCode code, ReversalResult res)
        {
            SaveTransactionCode = code;
            Result = res;
        }
        #endregion
    }
}
