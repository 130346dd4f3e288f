/*
 * Adds reversal, recovery and QR payment calls. The reversal and recovery methods take the
 * caller's credentials and use HiCreditsRestRequest, while the QR methods authenticate with the
 * stored _accessHiCredits account and use QrRestRequest. For QR payments, PostQrCodeAsync creates
 * a P2P payment item, GetImgQrCodeAsync fetches an image by URL, GetTransactionAsync looks up a
 * transaction by QR code, and PreAuthTransactionAsync and ChangePreAuthTransactionAsync move or
 * update one. Every method except GetImgQrCodeAsync goes through this client's ExecuteAsync and
 * returns null when no response comes back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.DataQr;
using it.reply.pay.mobile.windows.lib.Rest;
using MobilePosQRLibUniversal.Common;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Validation;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class HiCreditsRestClient
    {
        #region public methods

        /// <summary>
        /// HiCredits side : Reverse request API async method
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns>Reverse request result as dtoMposTransactionResponse</returns>
        public async Task<dtoMposTransactionResponse> GetReverseRequestAsync(string userId,
            string password)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            HiCreditsRestRequest request = new HiCreditsRestRequest();
            AddAuthentication(userId, password);
            request.Method = Method.GET;

            string resource = this.AddOptionalParameters(Consts.REVERSIBLE_TRANSACTION_PATH);

            // The tick count of the local time, in 100-nanosecond units, makes no two calls
            // request the same URL, so a cache keyed on the URL cannot serve an earlier reply; the
            // '&' adds it as one more query parameter after the string AddOptionalParameters
            // built.
            resource += "&timestamp="+DateTime.Now.Ticks;
            request.ForceResource(resource);
            var response = await this.ExecuteAsync<dtoMposTransactionResponse>(request).ConfigureAwait(false);

            return response == null ? null : response.Data;
        }

        /// <summary>
        /// HiCredits side : Reverse recover request API async method
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="recTransactionRequest"></param>
        /// <returns>Recover request result as dtoStatus</returns>
        public async Task<Data.dtoStatus> PostRecTransactionRequestAsync(string userId, string password,
            dtoMposRecoverTransactionRequest recTransactionRequest)
        {
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("recTransactionRequest", recTransactionRequest);

            HiCreditsRestRequest request = new HiCreditsRestRequest();
            AddAuthentication(userId, password);
            request.Method = Method.POST;

            // transactionId goes into the path between RECOVER_PATH and RECOVER_SUBPATH via the
            // {transId} segment, and the whole request is also sent as the body; for example an id
            // of "42" gives RECOVER_PATH/42 followed by RECOVER_SUBPATH.
            request.ForceResource(this.AddOptionalParameters(Consts.RECOVER_PATH + "/{transId}" + Consts.RECOVER_SUBPATH));
            request.AddParameter("transId", recTransactionRequest.transactionId, ParameterType.UrlSegment);

            request.AddBody(recTransactionRequest);
            var response = await this.ExecuteAsync<Data.dtoStatus>(request).ConfigureAwait(false);

            return response == null ? null : response.Data;
        }

        /// <summary>
        /// HiCredits side : Payment request API async method
        /// </summary>
        /// <param name="price"></param>
        /// <param name="currency"></param>
        /// <param name="note"></param>
        /// <returns>Payment request result as dtoPaymentItemStatus</returns>
        public async Task<dtoPaymentItemStatus> PostQrCodeAsync(string price, string currency, string note)
        {
            // Reads the stored account, so _accessHiCredits must be set before calling; price is
            // passed on as a string without parsing.
            AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);

            dtoPaymentItem destination = new dtoPaymentItem();
            destination.price = price;
            // Always a P2P item in the given currency; the description stays unset when note is
            // null or empty.
            destination.paymentItemType = "P2P";
            destination.currency = currency;
            if (!string.IsNullOrEmpty(note))
            {
                destination.shortDescription = note;
            }

            QrRestRequest request = new QrRestRequest();
            request.Method = Method.POST;

            request.ForceResource(this.AddOptionalParameters(ConstsQr.CREATE_AMOUNT_PATH));

            request.AddBody(destination);

            // Before deserializing, renames DtoPaymentItemStatus to dtoPaymentItemStatus in the
            // raw body, so the type name in the payload matches the class the response is read
            // into.
            request.OnBeforeDeserialization = (rawResponse) =>
            {
                if (rawResponse.Content.Contains("DtoPaymentItemStatus"))
                {
                    rawResponse.Content = rawResponse.Content.Replace("DtoPaymentItemStatus", "dtoPaymentItemStatus");
                }
            };

            var response = await this.ExecuteAsync<dtoPaymentItemStatus>(request).ConfigureAwait(false);

            return response == null ? null : response.Data;
        }

        /// <summary>
        /// HiCredits side : Image QrCode URL request API async method
        /// </summary>
        /// <param name="imgUrl"></param>
        /// <returns>Image QrCode URL raw data</returns>
        public async Task<byte[]> GetImgQrCodeAsync(String imgUrl)
        {
            AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);
            QrRestRequest request = new QrRestRequest();
            request.Method = Method.GET;

            request.ForceResource(this.AddOptionalParameters(imgUrl));
            // Runs on a separate client from NewRestClient(true) with Basic authentication from
            // the stored account, and returns the raw bytes, so nothing is deserialized despite
            // the byte[] type argument.
            var client = NewRestClient(true);
            client.Authenticator = new HttpBasicAuthenticator(_accessHiCredits.userid,
                    _accessHiCredits.password);

            var response = await client.ExecuteAsync<byte[]>(request).ConfigureAwait(false);


            return response.RawBytes;
        }

        /// <summary>
        /// HiCredits side : Merchant Info request API async method
        /// </summary>
        /// <returns> The merchant Info as DtoMobilePOS</returns>
        public async Task<DtoMobilePOS> GetMerchant()
        {
            AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);
            QrRestRequest request = new QrRestRequest();
            request.Method = Method.GET;

            request.ForceResource(this.AddOptionalParameters(ConstsQr.GET_MERCHANT_INFO_PATH));

            var response = await this.ExecuteAsync<DtoMobilePOS>(request).ConfigureAwait(false);

            return response == null ? null : response.Data;
        }

        /// <summary>
        /// HiCredits side : Get transaction API async method
        /// </summary>
        /// <param name="qrCode"></param>
        /// <returns>First of transactions concerning the single QrCode as dtoTransaction</returns>
        public async Task<dtoTransaction> GetTransactionAsync(string qrCode)
        {
            AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);
            QrRestRequest request = new QrRestRequest();
            request.Method = Method.GET;

            // qrCode fills the {qrCode} placeholder appended directly after TRANSACTION_CODE_PATH.
            request.ForceResource(this.AddOptionalParameters(ConstsQr.TRANSACTION_CODE_PATH + "{qrCode}"));
            request.AddParameter("qrCode", qrCode, ParameterType.UrlSegment);

            var response = await this.ExecuteAsync<dtoTransactions>(request).ConfigureAwait(false);
            // The reply holds a list; only its first transaction is returned, and an empty list or
            // missing data gives null.
            return response?.Data != null ? response.Data.dtoTransaction.FirstOrDefault() : null;
        }

        /// <summary>
        /// HiCredits side : Pre Authorize API async method
        /// </summary>
        /// <param name="trxid"></param>
        /// <returns>dtoStatus</returns>
        public async Task<DataQr.dtoStatus> PreAuthTransactionAsync(string trxid)
        {
            AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);
            dtoMoveTransaction moveRequest = new dtoMoveTransaction();
            moveRequest.id = trxid;
            // The moveTransaction flag set to true marks the move; QRMoveTransaction posts a DtoId
            // without such a flag to a different path.
            moveRequest.moveTransaction = true;

            QrRestRequest request = new QrRestRequest();
            request.Method = Method.POST;

            request.ForceResource(this.AddOptionalParameters(ConstsQr.MOVE_TRANSACTION_PATH));

            request.AddBody(moveRequest);
            var response = await this.ExecuteAsync<DataQr.dtoStatus>(request).ConfigureAwait(false);

            return response == null ? null : response.Data;
        }

        /// <summary>
        /// HiCredits side : Change PreAuthorize API async method
        /// </summary>
        /// <param name="trx"></param>
        /// <returns>dtoStatus</returns>
        public async Task<DataQr.dtoStatus> ChangePreAuthTransactionAsync(dtoTransaction trx)
        {
            AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);

            QrRestRequest request = new QrRestRequest();
            request.Method = Method.POST;

            request.ForceResource(this.AddOptionalParameters(ConstsQr.UPDATE_TRANCTION_PATH));

            // The transaction is posted to UPDATE_TRANCTION_PATH as supplied, so the caller sets
            // the changed fields on trx beforehand.
            request.AddBody(trx);
            var response = await this.ExecuteAsync<DataQr.dtoStatus>(request).ConfigureAwait(false);

            return response == null ? null : response.Data;
        }
        #endregion public methods

    }
}
