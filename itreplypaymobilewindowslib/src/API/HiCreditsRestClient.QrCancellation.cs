/*
 * Cancels or reverts a QR transaction by id, authenticated with the account held in
 * _accessHiCredits. Both methods set the credentials, wrap the id in a dtoTransaction body, post
 * it with a QrRestRequest to a ConstsQr path and return the deserialized dtoStatus, or null when
 * no response arrives; they differ only in the path.
 */
using it.reply.pay.mobile.windows.lib.DataQr;
using it.reply.pay.mobile.windows.lib.Rest;
using MobilePosQRLibUniversal.Common;
using RestSharp;
using System.Threading.Tasks;
namespace it.reply.pay.mobile.windows.lib.API
{
   public sealed partial class HiCreditsRestClient
   {

      public async Task<dtoStatus> revertHiCreditsTransaction(string trxid)
      {
         AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);
         var transactionData = new dtoTransaction();


         // Only trans_id is filled; the other dtoTransaction fields keep their defaults.
         transactionData.trans_id = trxid;

         var request = new QrRestRequest
         {
             Method = Method.POST,
         };
         request.ForceResource(AddOptionalParameters(ConstsQr.REVERT_TRANSACTION_PATH));
         request.AddBody(transactionData);

         var response = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);

         return response?.Data;
      }

      public async Task<dtoStatus> cancelHiCreditsTransaction(string trxid)
      {
         AddAuthentication(_accessHiCredits.userid, _accessHiCredits.password);
         var transactionData = new dtoTransaction();


         transactionData.trans_id = trxid;

         var request = new QrRestRequest
         {
             Method = Method.POST,
         };
         request.ForceResource(AddOptionalParameters(ConstsQr.CANCEL_TRANSACTION_PATH));
         request.AddBody(transactionData);

         var response = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);

         return response?.Data;
      }

   }
}
