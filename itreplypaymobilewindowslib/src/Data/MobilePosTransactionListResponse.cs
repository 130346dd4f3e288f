using System;
using System.Collections.Generic;

using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Represent the response to a transaction list query
    /// </summary>
    public class MobilePosTransactionListResponse
    {
        #region properties

        /// <summary>
        /// request code
        /// </summary>
        public MobilePosTransactionListRequestCode Code { get; set; }

        /// <summary>
        /// List of the transaction requested
        /// </summary>
        public List<dtoMposTransactionResponse> Result { get; set; }

        /// <summary>
        /// Number total of transaction
        /// </summary>
        public int NumberTotalTransaction { get; set; }
        #endregion

        #region construct

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="res"></param>
        /// <param name="num"></param>
        public MobilePosTransactionListResponse(MobilePosTransactionListRequestCode code, List<dtoMposTransactionResponse> res, int num)
        {
            Code = code;
            Result = res;
            NumberTotalTransaction = num;
        }
        #endregion

        #region toString
        public override string ToString()
        {
            String ret = "";
            ret += "Code: " + Code + "\n";
            ret += "NumberTotalTransaction: " + NumberTotalTransaction + "\n\n";
            if (Result != null)
            {
                foreach (dtoMposTransactionResponse transaction in Result)
                {
                    ret += "Transaction: " + transaction.ToString() + "\n\n";
                }
            }
            return ret;
        }
        #endregion
    }
}
