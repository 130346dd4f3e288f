/*
 * Gives names to string result codes, each a static readonly ERROR_ field, so a code can be
 * checked against a name instead of a bare literal. Unlike the fields of Consts these are set once
 * when the type is initialized and cannot be reassigned afterwards. The codes are a few four-digit
 * values and a block of five-digit ones, numbered with gaps.
 */
namespace it.reply.pay.mobile.windows.lib.Common
{
   using System.Xml.Serialization;


   public  class ReturnCode
   {
      /// <summary>
      /// All members are static; an instance holds nothing.
      /// </summary>
      public ReturnCode()
      {
      }

      /// <summary>
      /// The codes are strings, so comparison is exact text equality: a value with a leading zero
      /// or padding, such as "03001", matches no field.
      /// </summary>
      public static readonly string ERROR_MERCHANT_INFO_NOT_RETRIEVED = "3001";
      public static readonly string ERROR_CREDENTIALS_WRONG = "4009";
      public static readonly string ERROR_GENERIC = "9001";
      /// <summary>
      /// The five-digit codes run from 10001 to 10060; numbers such as 10007 and 10016 have no
      /// field here, so a received code may match none of these names.
      /// </summary>
      public static readonly string ERROR_VALID_TERMINAL_NOT_FOUND = "10001";
      public static readonly string ERROR_FULL_PRICE_FIELD_EMPTY = "10002";
      public static readonly string ERROR_TOTAL_FIELD_EMPTY = "10003";
      public static readonly string ERROR_DISCOUNT_FIELDS_EMPTY = "10004";
      public static readonly string ERROR_DISCOUNT_FIELDS_WRONG = "10005";
      public static readonly string ERROR_TRANSACTION_ID_MISMATCH = "10006";
      public static readonly string ERROR_TRANSACTION_MISSING = "10008";
      public static readonly string ERROR_OPERATION_TYPE_FIELD_EMPTY = "10009";
      public static readonly string ERROR_TRANSACTION_STATUS_FIELD_EMPTY = "10010";
      public static readonly string ERROR_TRANSACTION_STATUS_FIELD_MISMATCH = "10011";
      public static readonly string ERROR_TRANSACTION_RESULT_FIELD_EMPTY = "10012";
      public static readonly string ERROR_PARAM_TYPE_FIELD_EMPTY = "10013";
      public static readonly string ERROR_TRANSACTION_TIME_FIELD_EMPTY = "10014";
      public static readonly string ERROR_STAN_FIELD_EMPTY = "10015";
      public static readonly string ERROR_CARD_FIELDS_INCOMPLETE = "10017";
      public static readonly string ERROR_TERMINAL_ID_INVALID = "10020";
      public static readonly string ERROR_TRANSACTION_VALUES_ALREADY_STORED = "10021";
      public static readonly string ERROR_SIGN_NOT_FOUND = "10022";
      public static readonly string ERROR_DATE_WRONG_FORMAT = "10025";
      public static readonly string ERROR_PAGE_OR_PAGE_SIZE_WRONG = "10026";
      public static readonly string ERROR_CUSTOMER_EMAIL_INVALID = "10028";
      public static readonly string ERROR_INALID_TRANSACTION_STATE_FOR_EMAIL_CREATION = "10029";
      public static readonly string ERROR_DLL_NOT_FOUND = "10032";
      public static readonly string ERROR_MERCHANT_INFO_NOT_FOUND = "10033";
      public static readonly string ERROR_MULTIPLE_POS_ASSIGNED_TO_SAME_USER = "10036";
      public static readonly string ERROR_IMAGE_NOT_FOUND = "10040";
      public static readonly string ERROR_OPERATION_TYPE_NOT_REVERSAL = "10041";
      public static readonly string ERROR_TOTAL_FIELD_MISMATCH = "10042";
      public static readonly string ERROR_IMAGE_TOO_BIG = "10043";
      public static readonly string ERROR_IMAGE_IS_NOT_PNG_FORMAT = "10044";
      public static readonly string ERROR_POS_NOT_OWNED_BY_USER = "10044";
      public static readonly string ERROR_POS_NOT_ENABLED = "10045";
      public static readonly string ERROR_POSID_FIELD_EMPTY = "10047";
      public static readonly string ERROR_MULTIPLE_TERMINAL_FOUND = "10048";
      public static readonly string ERROR_PARAMETER_TYPE_FIELD_INVALID = "10049";
      public static readonly string ERROR_NO_UPDATE_FOUND = "10052";
      public static readonly string ERROR_MISSING_MPOS_PROPERTY = "10058";
      public static readonly string ERROR_POS_MODEL_NOT_FOUND = "10060";
   }
}
