/*
 * Holds small result and status types: wrappers that pair an enum code with a result payload, and
 * a lock-guarded connection-error flag. MobilePosConnectionErrorStatus lets callers on several
 * threads record a connection error so that only the first to set it sees it unset, and lets one
 * caller read and clear it in one step.
 */
using System;
using it.reply.pay.mobile.windows.lib.Enums;
using MPos.ConnectionLayer;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class MobilePosDownloadUpdateResult
    {
        public MobilePosDownloadUpdateRequestCode Code { get; set; }

        public MobilePosDownloadUpdateResult(MobilePosDownloadUpdateRequestCode aCode)
        {
            Code = aCode;
        }
    }

    public class MobilePosConnectionErrorStatus
    {
        /// <summary>
        /// The lock object is static, so every MobilePosConnectionErrorStatus instance locks on the
        /// same object, and flag operations on different instances also wait for each other.
        /// </summary>
        private static readonly Object conn_err_synch = new Object();
        private bool posConnectionError;

        /// <summary>
        /// The getter and setter take no lock; only CheckAndReset and ResetConnErr clear this value
        /// under the lock, together with the flag.
        /// </summary>
        public ConnectionErrorCode? PosConnErrCode { get; set; }

        public MobilePosConnectionErrorStatus()
        {
            posConnectionError = false;
            PosConnErrCode = null;
        }

        public bool IsError()
        {
            bool ret;

            lock (conn_err_synch)
            {
                ret = posConnectionError;
            }

            return ret;
        }

        /// <summary>
        /// Works as a test-and-set: it returns the old flag and leaves the flag true. For example,
        /// if two threads call it on a clear flag, the first gets false and the second gets true,
        /// so only one sees a new error until the next reset.
        /// </summary>
        public bool CheckAndSetConnErr()
        {
            bool ret;

            lock (conn_err_synch)
            {
                ret = posConnectionError;
                posConnectionError = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns whether an error was set and clears both the flag and the code in the same
        /// locked step, so a set cannot slip in between the read and the clear.
        /// </summary>
        public bool CheckAndReset()
        {
            bool ret;

            lock (conn_err_synch)
            {
                ret = posConnectionError;
                posConnectionError = false;
                PosConnErrCode = null;
            }

            return ret;
        }

        /// <summary>
        /// Clears the flag and the code without reporting the previous state.
        /// </summary>
        public void ResetConnErr()
        {
            lock (conn_err_synch)
            {
                posConnectionError = false;
                PosConnErrCode = null;
            }
        }
    }

    /// <summary>
    /// Pairs the save-transaction outcome with a DllResult; the constructor stores both values as
    /// given.
    /// </summary>
    public class MobilePosDllResult
    {
        public MobilePosSaveTransactionCode SaveTransactionCode { get; set; }
        public DllResult Result { get; set; }

        public MobilePosDllResult(MobilePosSaveTransactionCode code, DllResult res)
        {
            SaveTransactionCode = code;
            Result = res;
        }
    }

    public class MobilePosPaymentResult
    {
        public MobilePosSaveTransactionCode SaveTransactionCode { get; set; }
        public PaymentResult Result { get; set; }

        public MobilePosPaymentResult(MobilePosSaveTransactionCode code, PaymentResult res)
        {
            SaveTransactionCode = code;
            Result = res;
        }
    }

    public class MobilePosProfileResponse
    {
        public MobilePosProfileRequestCode Code { get; set; }
        public dtoDetailMerchantResponse Result { get; set; }

        public MobilePosProfileResponse(MobilePosProfileRequestCode code, dtoDetailMerchantResponse res)
        {
            Code = code;
            Result = res;
        }
    }

    public class Cb2Receipt
    {
        public cb2ReceiptRow[] Cb2ReceiptRows { get; set; }
    }
}
