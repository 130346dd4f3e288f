/*
 * Sends the POS-side and QR calls of the client: POS configuration, creating, saving, fetching,
 * reversing and recovering mPOS transactions, payment reports, password change, firmware update
 * checks and downloads, and a set of QR transaction actions. Most methods validate their
 * arguments, build a HiCreditsRestRequest, give credentials to AddAuthentication, set the resource
 * through AddOptionalParameters and await ExecuteAsync, returning response?.Data so a missing
 * response yields null. The QR methods take no credentials from the caller and authenticate with
 * the fixed IAMPQR constants instead. Two methods turn the reply into a result of their own:
 * checkForUpdate maps it onto checkUpdateResult and downloadUpdate onto a bool.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.DataQr;
using it.reply.pay.mobile.windows.lib.Rest;
using RestSharp.Serializers;
using RestSharp.Validation;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class HiCreditsRestClient
    {
        public static readonly string DB_VERSION = "1.0.0";

        /// <summary>
        /// Posts the configuration request for one POS; posId fills the {posId} placeholder as a
        /// URL segment, so posId "P1" targets POS_CONFIGURATION_PATH/P1.
        /// </summary>
        public async Task<dtoPosConfigurationResponse> GetPosConfiguration(string userId, string password, string posId, dtoPosConfigurationRequest configurationRequest)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("posId", posId);
            Require.Argument("configurationRequest", configurationRequest);

            var request = new HiCreditsRestRequest();
            AddAuthentication(userId, password);

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.POS_CONFIGURATION_PATH + "/{posId}"));
            request.AddParameter("posId", posId, ParameterType.UrlSegment);
            request.AddBody(configurationRequest);
            var response = await ExecuteAsync<dtoPosConfigurationResponse>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /// <summary>
        /// Posts reqNewTrans as the body and returns the deserialized
        /// dtoMposNewTransactionResponse.
        /// </summary>
        public async Task<dtoMposNewTransactionResponse> CreateNewTransaction(string userId, string password, dtoMposNewTransactionRequest reqNewTrans)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("reqNewTrans", reqNewTrans);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.CREATE_NEW_TRANSACTION_PATH));
            request.AddBody(reqNewTrans);
            var response = await ExecuteAsync<dtoMposNewTransactionResponse>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /// <summary>
        /// Stores the given transaction data; ReverseTransaction posts the same
        /// dtoMposTransactionDataToStoreRequest type to a different path, so one object can serve
        /// both calls.
        /// </summary>
        public async Task<Data.dtoStatus> SaveTransaction(string userId, string password, dtoMposTransactionDataToStoreRequest transData)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("transData", transData);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.MPOS_SAVE_TRANSACTION_PATH));
            request.AddBody(transData);

            var response = await ExecuteAsync<Data.dtoStatus>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /// <summary>
        /// The id is not placed in the URL but wrapped as the key of a dtoMposGetTransactionRequest
        /// body.
        /// </summary>
        public async Task<dtoMposTransactionResponse> GetTransaction(string userId, string password, string transId)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("transId", transId);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.MPOS_GET_TRANSACTION_PATH));
            request.AddBody(new dtoMposGetTransactionRequest()
            {
                key = transId
            });

            var response = await ExecuteAsync<dtoMposTransactionResponse>(request).ConfigureAwait(false);
            return response?.Data;
        }

        public async Task<Data.dtoStatus> ReverseTransaction(string userId, string password, dtoMposTransactionDataToStoreRequest transData)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("transData", transData);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.MPOS_REVERSE_TRANSACTIION_PATH));
            request.AddBody(transData);
            var response = await ExecuteAsync<Data.dtoStatus>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /// <summary>
        /// The two dates are value types and cannot be null, so only the credentials are checked;
        /// both dates are sent as given in a dtoMposReport body.
        /// </summary>
        public async Task<dtoTransactionsReportResponse> ReportTransactions(string userId, string password, DateTime date_from, DateTime date_to)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();
            AddAuthentication(userId, password);

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.PAYMENTS_REPORT_PATH));

            request.AddBody(new dtoMposReport()
            {
                date_from = date_from,
                date_to = date_to
            });

            var response = await ExecuteAsync<dtoTransactionsReportResponse>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /// <summary>
        /// Body-less POST; the reply is read as a dtoMposTransactionResponse, the same type
        /// GetTransaction returns.
        /// </summary>
        public async Task<dtoMposTransactionResponse> GetReversibleTransaction(string userId, string password)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.MPOS_GET_REVERSIBLE_TRANSACTION_PATH));

            var response = await ExecuteAsync<dtoMposTransactionResponse>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /// <summary>
        /// Posts the recovery request as the body; unlike PostRecTransactionRequestAsync it does
        /// not also put the transaction id in the URL.
        /// </summary>
        public async Task<Data.dtoStatus> RecoverTransaction(string userId, string password, dtoMposRecoverTransactionRequest recTransactionRequest)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("recTransactionRequest", recTransactionRequest);

            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.MPOS_RECOVER_TRANSACTIION_PATH));
            request.AddBody(recTransactionRequest);
            var response = await ExecuteAsync<Data.dtoStatus>(request).ConfigureAwait(false);
            return response?.Data;
        }

        /*
         * Change password
         */
        public async Task<Data.dtoStatus> ChangePassword(string userId, string password, dtoChangePasswordRequest reqChangePass)
        {
            // The given credentials authenticate the call; the change itself is carried in
            // reqChangePass.
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("reqChangePass", reqChangePass);

            var request = new HiCreditsRestRequest();
            AddAuthentication(userId, password);

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.CHANGE_PASS_PATH));
            request.AddBody(reqChangePass);
            var response = await ExecuteAsync<Data.dtoStatus>(request).ConfigureAwait(false);
            return response?.Data;
        }


        /// <summary>
        /// Fetches bytes from imgUrl exactly as given, with no AddOptionalParameters and no
        /// credentials, through ConnectionLayerUniversal instead of this client's ExecuteAsync.
        /// </summary>
        public async Task<byte[]> QRimageUrl(string imgUrl)
        {
            var request = new HiCreditsRestRequest();
            request.Method = Method.POST;
            request.ForceResource(imgUrl);
            return await ConnectionLayerUniversal.Service.Get().executeRequestAndGetBytes(request);

        }

        /// <summary>
        /// Maps the firmware reply onto checkUpdateResult: no response or no data gives FAILED, an
        /// error with ERROR_NO_UPDATE_FOUND gives NO_UPDATE_AVAILABLE, any other error FAILED, and
        /// a reply without error NEW_UPDATE_AVAILABLE.
        /// </summary>
        public async Task<it.reply.pay.mobile.windows.lib.Enums.checkUpdateResult> checkForUpdate(string userId, string password,
           string prodCode, string prodRel, string posId, string termId, string cb2name)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("prodRel", prodRel);
            Require.Argument("posId", posId);
            Require.Argument("termId", termId);
            Require.Argument("prodCode", prodCode);

            dtoMposFirmwareRequest req = new dtoMposFirmwareRequest();
            req.firmwareVersion = prodRel;
            req.productName = prodCode;
            req.posId = posId;
            req.termId = termId;
            // cb2name is the one input not checked, so it may be sent as null.
            req.cb2Name= cb2name;


            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.SW_UPDATE_PATH));
            request.AddBody(req);

            var response = await ExecuteAsync<dtoMposFirmwareResponse>(request).ConfigureAwait(false);
            if (response == null) return Enums.checkUpdateResult.FAILED;
            if (response.Data == null) return Enums.checkUpdateResult.FAILED;
            if (response.Data.IsError())
            {
                if (response.Data.errorCode.Equals(ReturnCode.ERROR_NO_UPDATE_FOUND)) return Enums.checkUpdateResult.NO_UPDATE_AVAILABLE;
                else return Enums.checkUpdateResult.FAILED;
            }
            else return Enums.checkUpdateResult.NEW_UPDATE_AVAILABLE;
        }

        /// <summary>
        /// Posts the same firmware request as checkForUpdate to the download path; the reply is
        /// read only as a dtoStatus, so the result is true just when IsOk holds and false for a
        /// missing response, missing data or any other status.
        /// </summary>
        public async Task<bool> downloadUpdate(string userId, string password,
          string prodCode, string prodRel, string posId, string termId, string cb2name)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("prodRel", prodRel);
            Require.Argument("posId", posId);
            Require.Argument("termId", termId);
            Require.Argument("prodCode", prodCode);

            dtoMposFirmwareRequest req = new dtoMposFirmwareRequest();
            req.firmwareVersion = prodRel;
            req.productName = prodCode;
            req.posId = posId;
            req.termId = termId;
            req.cb2Name = cb2name;


            var request = new HiCreditsRestRequest();

            AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.DOWNLOAD_SW_UPDATE_PATH));
            request.AddBody(req);

            var response = await ExecuteAsync<Data.dtoStatus>(request).ConfigureAwait(false);
            if (response == null) return false;
            if (response.Data == null) return false;
            if (response.Data.IsOk()) return true; 
            return false;
        }

        /*
         * QR
         */

        public async Task<dtoPaymentItemStatus> QRCreateAmount(string price, string currency, string note)
        {
            // Delegates to PostQrCodeAsync, which authenticates with the stored _accessHiCredits
            // account rather than the IAMPQR constants used by the QR methods below.
            return await PostQrCodeAsync(price, currency, note);
        }

        public async Task<DtoMobilePOS> QRMerchantInfo()
        {
            var request = new HiCreditsRestRequest();

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.QR_MERCHANT_INFO_PATH));

            // Set after the resource; the order only matters relative to ExecuteAsync, which must
            // come after AddAuthentication.
            AddAuthentication(Consts.IAMPQR_USER_ID, Consts.IAMPQR_USER_PASS);

            var response = await ExecuteAsync<DtoMobilePOS>(request).ConfigureAwait(false);
            return response?.Data;
        }

        public async Task<dtoTransaction> QRTransactionDetail(string qrCode)
        {
            var request = new HiCreditsRestRequest();

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.QR_TRANSACTION_DETAIL_PATH));

            AddAuthentication(Consts.IAMPQR_USER_ID, Consts.IAMPQR_USER_PASS);

            // The QR code travels in the qrCode field of a dtoMobilePayStatus body;
            // GetTransactionAsync instead puts it in the URL.
            dtoMobilePayStatus body = new dtoMobilePayStatus();
            body.qrCode = qrCode;

            request.AddBody(body);

            var response = await ExecuteAsync<dtoTransaction>(request).ConfigureAwait(false);
            return response?.Data;
        }

        public async Task<DataQr.dtoStatus> QRMoveTransaction(string trxid)
        {
            var request = new HiCreditsRestRequest();

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.QR_MOVE_TRANSACTION_PATH));

            AddAuthentication(Consts.IAMPQR_USER_ID, Consts.IAMPQR_USER_PASS);

            // The transaction id is wrapped in a DtoId body; the cancel and revert calls below use
            // the same shape and differ only in path.
            DtoId body = new DtoId();
            body.id = trxid;

            request.AddBody(body);

            var response = await ExecuteAsync<DataQr.dtoStatus>(request).ConfigureAwait(false);
            return response?.Data;
        }

        public async Task<DataQr.dtoStatus> QRCancelTransaction(string trxid)
        {
            var request = new HiCreditsRestRequest();

            request.Method = Method.POST;
            request.ForceResource(AddOptionalParameters(Consts.QR_CANCEL_TRANSACTION_PATH));
            

            AddAuthentication(Consts.IAMPQR_USER_ID, Consts.IAMPQR_USER_PASS);

            DtoId body = new DtoId();
            body.id = trxid;

            request.AddBody(body);

            var response = await ExecuteAsync<DataQr.dtoStatus>(request).ConfigureAwait(false);
            return response?.Data;
        }

        public async Task<DataQr.dtoStatus> QRRevertTransaction(string trxid)
        {
            var request = new HiCreditsRestRequest();

            request.Method = Method.POST;
            // Reverting posts to QR_CANCEL_REVERSE_PATH, distinct from the
            // QR_CANCEL_TRANSACTION_PATH used by QRCancelTransaction.
            request.ForceResource(AddOptionalParameters(Consts.QR_CANCEL_REVERSE_PATH));

            AddAuthentication(Consts.IAMPQR_USER_ID, Consts.IAMPQR_USER_PASS);

            DtoId body = new DtoId();
            body.id = trxid;

            request.AddBody(body);

            var response = await ExecuteAsync<DataQr.dtoStatus>(request).ConfigureAwait(false);
            
            return response?.Data;
        }
    }
}
