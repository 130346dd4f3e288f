/*
 * Turns a string error code into the result enum of one mobile POS operation, with one static
 * method per operation. Each method is a chain of Equals tests against ReturnCode values: the
 * first match wins, and anything unmatched falls to that enum's generic error. Null is checked
 * first in every method, so Equals is never called on null. Some methods report null as a network
 * error and others as a generic error, so the null result is part of each method's contract. The
 * methods share no state and can be called in any order.
 */
using it.reply.pay.mobile.windows.lib.Enums;
using it.reply.pay.mobile.windows.lib.Common;
using System;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class ErrorMapping
    {
        internal static MobilePosInitCode CreateErrorInitCode(string err_code)
        {

            if (err_code == null)
                return MobilePosInitCode.INIT_GENERIC_ERROR;

            if (err_code.Equals(ReturnCode.ERROR_CREDENTIALS_WRONG))
                return MobilePosInitCode.INIT_AUTHENTICATION_ERROR;

            // ERROR_DLL_NOT_FOUND and ERROR_MISSING_MPOS_PROPERTY both give
            // INIT_CONFIGURATION_NOT_FOUND, so a caller of this method cannot tell the two codes
            // apart.
            if (err_code.Equals(ReturnCode.ERROR_DLL_NOT_FOUND))
                return MobilePosInitCode.INIT_CONFIGURATION_NOT_FOUND;

            if (err_code.Equals(ReturnCode.ERROR_MISSING_MPOS_PROPERTY))
                return MobilePosInitCode.INIT_CONFIGURATION_NOT_FOUND;

            return MobilePosInitCode.INIT_GENERIC_ERROR;
        }

        /// <summary>
        /// Five codes get their own value here. ERROR_DLL_NOT_FOUND maps to CONFIG_DATA_NOT_FOUND,
        /// while the init mapping above turns the same code into INIT_CONFIGURATION_NOT_FOUND.
        /// </summary>
        internal static MobilePosConfigErrorCode CreateConfigErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosConfigErrorCode.CONFIG_GENERIC_ERROR;

            if (err_code.Equals(ReturnCode.ERROR_VALID_TERMINAL_NOT_FOUND))
                return MobilePosConfigErrorCode.CONFIG_NONE_TERMINAL_ENABLED;

            if (err_code.Equals(ReturnCode.ERROR_DLL_NOT_FOUND))
                return MobilePosConfigErrorCode.CONFIG_DATA_NOT_FOUND;

            if (err_code.Equals(ReturnCode.ERROR_MULTIPLE_POS_ASSIGNED_TO_SAME_USER))
                return MobilePosConfigErrorCode.CONFIG_MULTIPLE_POS_FOUND;

            if (err_code.Equals(ReturnCode.ERROR_POS_NOT_ENABLED))
                return MobilePosConfigErrorCode.CONFIG_POS_NOT_ENABLED;

            if (err_code.Equals(ReturnCode.ERROR_POSID_FIELD_EMPTY))
                return MobilePosConfigErrorCode.CONFIG_POS_NOT_FOUND;

            return MobilePosConfigErrorCode.CONFIG_GENERIC_ERROR;
        }


        internal static MobilePosPaymentRequestCode CreatePaymentRequestErrorCode(string err_code)
        {
            // Null maps to the network error here, as in the operation, send-receipt, transaction,
            // reversible-transaction and profile mappings. The init, config, reversal and
            // transaction-list mappings map null to their generic error instead.
            if (err_code == null)
                return MobilePosPaymentRequestCode.PAYMENT_NETWORK_ERROR;

            // Both terminal codes, not found and more than one found, give the same
            // invalid-terminal value; the two discount codes below likewise share
            // PAYMENT_INVALID_DATA.
            if (err_code.Equals(ReturnCode.ERROR_VALID_TERMINAL_NOT_FOUND) || err_code.Equals(ReturnCode.ERROR_MULTIPLE_TERMINAL_FOUND))
                return MobilePosPaymentRequestCode.PAYMENT_INVALID_TERMINAL_FOUND;

            if (err_code.Equals(ReturnCode.ERROR_DISCOUNT_FIELDS_EMPTY) || err_code.Equals(ReturnCode.ERROR_DISCOUNT_FIELDS_WRONG))
                return MobilePosPaymentRequestCode.PAYMENT_INVALID_DATA;

            return MobilePosPaymentRequestCode.PAYMENT_GENERIC_ERROR;

        }


        /// <summary>
        /// No specific code is tested here, so only the null check decides the result and any
        /// non-null string gives OPERATION_GENERIC_ERROR.
        /// </summary>
        internal static MobilePosOperationRequestCode CreateOperationRequestErrorCode(string err_code)
        {
            if (err_code == null)
                return MobilePosOperationRequestCode.OPERATION_NETWORK_ERROR;
            else return MobilePosOperationRequestCode.OPERATION_GENERIC_ERROR;
        }

        internal static MobilePosReversalRequestCode CreateReversalRequestErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosReversalRequestCode.REVERSAL_GENERIC_ERROR;

            // Uses the same terminal pairing as the payment mapping, but null here gives the
            // generic error rather than a network error.
            if (err_code.Equals(ReturnCode.ERROR_VALID_TERMINAL_NOT_FOUND) || err_code.Equals(ReturnCode.ERROR_MULTIPLE_TERMINAL_FOUND))
                return MobilePosReversalRequestCode.REVERSAL_INVALID_TERMINAL_FOUND;
            return MobilePosReversalRequestCode.REVERSAL_GENERIC_ERROR;
        }


        internal static MobilePosSendReceiptRequestCode CreateSendReceiptRequestErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosSendReceiptRequestCode.SEND_RECEIPT_NETWORK_ERROR;

            if (err_code.Equals(ReturnCode.ERROR_TRANSACTION_MISSING))
                return MobilePosSendReceiptRequestCode.SEND_RECEIPT_INVALID_TRANSACTION_ID;

            if (err_code.Equals(ReturnCode.ERROR_CUSTOMER_EMAIL_INVALID))
                return MobilePosSendReceiptRequestCode.SEND_RECEIPT_INVALID_EMAIL;

            return MobilePosSendReceiptRequestCode.SEND_RECEIPT_GENERIC_ERROR;
        }


        internal static MobilePosTransactionRequestCode CreateTransactionErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosTransactionRequestCode.TRANSACTION_NETWORK_ERROR;

            // ERROR_TRANSACTION_MISSING gives TRANSACTION_NONE here but TRANSACTION_NO_REVERSIBLE
            // in the reversible mapping below, so the meaning of that code depends on which method
            // is called.
            if (err_code.Equals(ReturnCode.ERROR_TRANSACTION_MISSING))
                return MobilePosTransactionRequestCode.TRANSACTION_NONE;

            return MobilePosTransactionRequestCode.TRANSACTION_GENERIC_ERROR;

        }

        /// <summary>
        /// Shares its enum, its null result and its fallback with CreateTransactionErrorCode; only
        /// the missing-transaction case differs.
        /// </summary>
        internal static MobilePosTransactionRequestCode CreateReversibleTransactionErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosTransactionRequestCode.TRANSACTION_NETWORK_ERROR;

            if (err_code.Equals(ReturnCode.ERROR_TRANSACTION_MISSING))
                return MobilePosTransactionRequestCode.TRANSACTION_NO_REVERSIBLE;

            return MobilePosTransactionRequestCode.TRANSACTION_GENERIC_ERROR;

        }


        internal static MobilePosTransactionListRequestCode CreateTransactionListErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosTransactionListRequestCode.TRANSACTION_LIST_GENERIC_ERROR;

            // A wrong date format and a wrong page or page size both count as an invalid request;
            // any other code, and null, gives the generic error.
            if (err_code.Equals(ReturnCode.ERROR_DATE_WRONG_FORMAT) || err_code.Equals(ReturnCode.ERROR_PAGE_OR_PAGE_SIZE_WRONG))
                return MobilePosTransactionListRequestCode.TRANSACTION_LIST_INVALID_REQUEST_ERROR;

            return MobilePosTransactionListRequestCode.TRANSACTION_LIST_GENERIC_ERROR;
        }

        internal static MobilePosProfileRequestCode CreateProfileErrorCode(string err_code)
        {

            if (err_code == null)
                return MobilePosProfileRequestCode.PROFILE_NETWORK_ERROR;

            // ERROR_PAGE_OR_PAGE_SIZE_WRONG is the only code given its own value here, and it is
            // reported as PROFILE_NOT_FOUND.
            if (err_code.Equals(ReturnCode.ERROR_PAGE_OR_PAGE_SIZE_WRONG))
                return MobilePosProfileRequestCode.PROFILE_NOT_FOUND;

            return MobilePosProfileRequestCode.PROFILE_GENERIC_ERROR;
        }

    }
}
