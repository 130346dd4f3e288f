/*
 * Read-only queries and a recovery call against the back-end, each using the credentials that
 * Initialize stored. GetTransactionList and GetTransactionDetail wrap the raw answer in a response
 * object with a mapped code. The report and recovery calls return the back-end's DTO as is. All of
 * them dereference _accessDataHiCredits directly, so they need a successful Initialize first.
 */
using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using System;
using System.Threading.Tasks;
using Refractored.Xam.Settings;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class MobilePosClient
    {        

        /// <summary>
        /// Defaults to page 1 with 10 rows. Unset dates stay at default(DateTime) and are passed to
        /// the back-end unchanged.
        /// </summary>
        public async Task<MobilePosTransactionListResponse> GetTransactionList(int page = 1, int page_size = 10, DateTime date_from = default(DateTime), DateTime date_to = default(DateTime))
        {

            dtoMposTransactionsResponse res = null;
            try
            {

                logger.info("GetTransactionList Page:" + page + " PageSize:" + page_size + " From:" + date_from + " To:" + date_to);

                res = await myClientHiCredits.GetTransactionList(_accessDataHiCredits.userid, _accessDataHiCredits.password, page, page_size, date_from, date_to);

                // A back-end error is checked first. A null answer then becomes
                // TRANSACTION_LIST_GENERIC_ERROR, with an empty list and a count of 0.
                if (res != null && res.IsError())
                    return new MobilePosTransactionListResponse(ErrorMapping.CreateTransactionListErrorCode(res.errorCode), null, 0);

                if (res == null)
                    return new MobilePosTransactionListResponse(MobilePosTransactionListRequestCode.TRANSACTION_LIST_GENERIC_ERROR, null, 0);

                return new MobilePosTransactionListResponse(MobilePosTransactionListRequestCode.TRANSACTION_LIST_REQUEST_SUCCESS, res.transaction, res.totalNumberOfTransactionsFound);
            }
            catch (Exception ex)
            {
                // The exception propagates to the caller unchanged.
                throw;
            }
        }

        public async Task<MobilePosTransactionResponse> GetTransactionDetail(string transId)
        {
            logger.info("GetTransactionDetail " + transId);
            dtoMposTransactionResponse res = await myClientHiCredits.GetTransaction(_accessDataHiCredits.userid, _accessDataHiCredits.password, transId);

            if (res != null && res.IsError())
                return new MobilePosTransactionResponse(ErrorMapping.CreateTransactionErrorCode(res.errorCode), null);

            // Unlike the list call, a null answer here is reported as TRANSACTION_NETWORK_ERROR.
            if (res == null)
                return new MobilePosTransactionResponse(MobilePosTransactionRequestCode.TRANSACTION_NETWORK_ERROR, null);

            return new MobilePosTransactionResponse(MobilePosTransactionRequestCode.TRANSACTION_REQUEST_SUCCESS, res);
        }

        public async Task<dtoTransactionsReportResponse> GetTransactionReport(DateTime date_from, DateTime date_to)
        {
            dtoTransactionsReportResponse res = null;
            try
            {
                logger.info("GetTransactionReport From:" + date_from + " To:" + date_to);
                res = await myClientHiCredits.ReportTransactions(_accessDataHiCredits.userid, _accessDataHiCredits.password, date_from, date_to);
                // Returns the back-end's answer without checking it, so a null or error response
                // reaches the caller as is.
                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<dtoStatus> RecoverTransaction(dtoMposRecoverTransactionRequest recTransactionRequest)
        {
            dtoStatus res = null;
            try
            {
                // The request is read for logging before the call, so a null request throws here.
                logger.info(string.Format("RecoverTransaction: trxId -> '{0}', trxStatus -> '{1}', trxUndReason -> '{2}'", recTransactionRequest.transactionId, recTransactionRequest.transactionStatus.ToString(), recTransactionRequest.undefinedReason));

                res = await myClientHiCredits.RecoverTransaction(_accessDataHiCredits.userid, _accessDataHiCredits.password, recTransactionRequest);

                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
