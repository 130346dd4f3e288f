/*
 * Holds the relative paths of the QR payment back-end, all under CampServerWLWeb/jaxrs; Consts
 * copies five of them into its own QR_ fields when it initializes.
 */
namespace MobilePosQRLibUniversal.Common
{
   public class ConstsQr
   {

      public ConstsQr()
      {
      }
      public static string CREATE_AMOUNT_PATH = "CampServerWLWeb/jaxrs/paymentItems";
      public static string GET_MERCHANT_INFO_PATH = "CampServerWLWeb/jaxrs/MobilePOS/getBanner";
      /// <summary>
      /// The only path here that ends in a slash, so text appended to it becomes a new segment
      /// after qrcode/.
      /// </summary>
      public static string TRANSACTION_CODE_PATH = "CampServerWLWeb/jaxrs/transactions/qrcode/";
      public static string MOVE_TRANSACTION_PATH = "CampServerWLWeb/jaxrs/transactions/merchant/move";
      public static string CANCEL_TRANSACTION_PATH = "CampServerWLWeb/jaxrs/transactions/merchant/cancel";
      public static string REVERT_TRANSACTION_PATH = "CampServerWLWeb/jaxrs/transactions/merchant/revert";
      public static string UPDATE_TRANCTION_PATH = "CampServerWLWeb/jaxrs/transactions/merchant/update";

   }
}
