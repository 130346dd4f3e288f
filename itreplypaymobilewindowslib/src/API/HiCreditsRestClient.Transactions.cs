/*
 * Builds and sends the transaction calls of the HiCredits client: listing, creating, storing data
 * for, reading, reversing and reporting transactions. Each method checks its arguments, puts Basic
 * credentials on the shared client through AddAuthentication, and builds a resource string with
 * {name} placeholders that are later filled as URL segments. Most calls also append the device
 * query from AddOptionalParameters. The list, read and report calls add the current tick count as
 * a timestamp so that each URL differs from the last. The deserialized Data is returned, or null
 * when no response object comes back.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Resources;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Rest;
using it.reply.pay.mobile.windows.lib.Common;
using System.Net.Http.Headers;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class HiCreditsRestClient
    {   
        
        #region public methods

        /// <summary>
        /// Returns one page of transactions, optionally limited to a date range. The range is sent
        /// only when both dates differ from DateTime.MinValue; otherwise the query carries no dates
        /// at all.
        /// </summary>
        public async Task<dtoMposTransactionsResponse> GetListAsync(String userId, String password, Int32 page, Int32 page_size, DateTime date_from, DateTime date_to)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("date_from", date_from);
            RestSharp.Validation.Require.Argument("date_to", date_to);

            String urlParams = String.Empty;

            if (date_from != DateTime.MinValue && date_to != DateTime.MinValue)
            {
                urlParams = "date-from={date-from}&date-to={date-to}";
            }
            // A page of zero or less puts no paging fields in the query. The page and page-size
            // segment values added below then find no placeholder to fill.
            if (page > 0)
            {
                if (String.IsNullOrEmpty(urlParams))
                {
                    urlParams = "page={page}&page-size={page-size}";
                }
                else
                {
                    // With page 2 and both dates set, the query reads
                    // page={page}&page-size={page-size}&date-from={date-from}&date-to={date-to}.
                    // It then gains the timestamp and, from AddOptionalParameters, the osVer,
                    // model, appVer and dbVer fields.
                    urlParams = "page={page}&page-size={page-size}&" + urlParams;
                }
            }
            // The tick count is in 100-nanosecond units and changes between calls, so no two list
            // URLs are the same.
            urlParams = urlParams + "&timestamp=" + DateTime.Now.Ticks;
            

            var request = new HiCreditsRestRequest();

            // Credentials go on the shared client, not on the request, so they stay in force for
            // later calls until another method replaces them.
            AddAuthentication(userId, password);            
            request.Method = Method.GET;
            request.ForceResource(AddOptionalParameters(Consts.TRANSACTIONS_LIST_PATH + "?" + urlParams));
            request.AddParameter("page", page, ParameterType.UrlSegment);
            request.AddParameter("page-size", page_size, ParameterType.UrlSegment);
            if (date_from != DateTime.MinValue && date_to != DateTime.MinValue)
            {
                // Dates go out as eight digits (year, month, day) with the time of day dropped.
                request.AddParameter("date-from", date_from.ToString("yyyyMMdd"), ParameterType.UrlSegment);
                request.AddParameter("date-to", date_to.ToString("yyyyMMdd"), ParameterType.UrlSegment);
            }

            var response = await this.ExecuteAsync<dtoMposTransactionsResponse>(request).ConfigureAwait(false);
            return response != null ? response.Data : null;
        }

        /// <summary>
        /// Posts the new-transaction object as the request body and returns the server's reply to
        /// it.
        /// </summary>
        public  async Task<dtoMposNewTransactionResponse> SendNewTransaction(String userId, String password, dtoMposNewTransactionRequest reqNewTrans)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("reqNewTrans", reqNewTrans);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.TRANSACTIONS_PATH));
            request.AddBody(reqNewTrans);
            var response = await this.ExecuteAsync<dtoMposNewTransactionResponse>(request).ConfigureAwait(false);
            return response != null ? response.Data : null;
        }

        /// <summary>
        /// Stores extra data for an existing transaction by posting it to that transaction's own
        /// path. Without a transactionId there is no path to post to, so nothing is sent and null
        /// comes back.
        /// </summary>
        public async Task<dtoStatus> SendTransactionData(String userId, String password, dtoMposTransactionDataToStoreRequest transData)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("transData", transData);

            if (String.IsNullOrEmpty(transData.transactionId))
            {
                return null;
            }

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}"));
            request.AddParameter("transId", transData.transactionId, ParameterType.UrlSegment);
            request.AddBody(transData);

            var response = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);            
            return response != null ? response.Data : null;
        }

        /// <summary>
        /// Reads one transaction's outcome by id. The single-transaction reply is reshaped into the
        /// list form so the same list DTO used by GetListAsync can read it, and its first entry is
        /// returned.
        /// </summary>
        public async Task<dtoMposTransactionResponse> GetTransactionResult(String userId, String password, String transId)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("transId", transId);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.GET;
            // AddOptionalParameters always leaves a "?" in the path, so the timestamp below can be
            // joined with "&".
            var urlTransactionPath = AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}");

            // cache fix
            urlTransactionPath = urlTransactionPath + "&timestamp=" + DateTime.Now.Ticks;

            request.ForceResource(urlTransactionPath);
            request.AddParameter("transId", transId, ParameterType.UrlSegment);
            // Runs on the raw body before deserialization. A body that already names the list root
            // is left alone. Otherwise <dtoMposTransactionResponse>…</dtoMposTransactionResponse>
            // becomes
            // <dtoMposTransactionsResponse><transaction>…</transaction></dtoMposTransactionsResponse>.
            request.OnBeforeDeserialization = (rawResponse) =>
            {
                if (!rawResponse.Content.Contains("dtoMposTransactionsResponse"))
                {
                    rawResponse.Content = rawResponse.Content.Replace("<dtoMposTransactionResponse>", "<dtoMposTransactionsResponse><transaction>");
                    rawResponse.Content = rawResponse.Content.Replace("</dtoMposTransactionResponse>", "</transaction></dtoMposTransactionsResponse>");
                }
            };

            var response = await this.ExecuteAsync<dtoMposTransactionsResponse>(request).ConfigureAwait(false);
            // A response without data gives null; an empty transaction list also gives null
            // through FirstOrDefault.
            return (response != null && response.Data != null) ? response.Data.transaction.FirstOrDefault<dtoMposTransactionResponse>() : null;                
        }

        /// <summary>
        /// Posts reversal data to the reverse path. As in SendTransactionData, nothing is sent and
        /// null returns when transactionId is null or empty, though here the id travels only inside
        /// the body.
        /// </summary>
        public async Task<dtoStatus> SendReversalTransactionData(String userId, String password, dtoMposTransactionDataToStoreRequest transData)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("transData", transData);

            if (transData.transactionId == null || transData.transactionId == String.Empty)
            {
                return null;
            }

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.REVERSE_TRANSACTIONS_PATH));
            request.AddBody(transData);

            var response = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);
            return response != null ? response.Data : null;
        }

        /// <summary>
        /// Fetches the transaction report. With both dates set, it sends them as eight-digit
        /// year-month-day segments along with the device query. With either date at
        /// DateTime.MinValue, the resource carries only the timestamp.
        /// </summary>
        public async Task<dtoTransactionsReportResponse> GetTransactionsReportAsync(String userId, String password, DateTime date_from, DateTime date_to)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("date_from", date_from);
            RestSharp.Validation.Require.Argument("date_to", date_to);

            string date_fromServer = date_from.ToString("yyyyMMdd");
            string date_toServer = date_to.ToString("yyyyMMdd");

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.GET;
            if (date_from != DateTime.MinValue && date_to != DateTime.MinValue)
            {
                request.ForceResource(AddOptionalParameters(Consts.TRANSACTIONS_REPORT_PATH + "?date-from={date-from}&date-to={date-to}&timestamp=" + DateTime.Now.Ticks));
                request.AddParameter("date-from", date_fromServer, ParameterType.UrlSegment);
                request.AddParameter("date-to", date_toServer, ParameterType.UrlSegment);
            }
            else
            {
                request.ForceResource(Consts.TRANSACTIONS_REPORT_PATH + "?timestamp=" + DateTime.Now.Ticks);
            }
            var response = await this.ExecuteAsync<dtoTransactionsReportResponse>(request).ConfigureAwait(false);
            return response != null ? response.Data : null;
        }
        #endregion
    }
}
