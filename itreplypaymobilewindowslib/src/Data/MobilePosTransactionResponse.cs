using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Represent the response to a single transaction query
    /// </summary>
    public class MobilePosTransactionResponse
    {
        #region properties

        /// <summary>
        /// request code
        /// </summary>
        public MobilePosTransactionRequestCode Code { get; set; }

        /// <summary>
        /// requested transaction
        /// </summary>
        public dtoMposTransactionResponse Result { get; set; }

        /// <summary>
        /// POS ID
        /// </summary>
        public string terminalId { get; set; }
        #endregion

        #region construct

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="res"></param>
        public MobilePosTransactionResponse(MobilePosTransactionRequestCode code, dtoMposTransactionResponse res = null)
        {
            Code = code;
            Result = res;

        }
        #endregion
    }
}
