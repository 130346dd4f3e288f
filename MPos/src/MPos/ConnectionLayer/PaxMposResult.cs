/*
 * Integer result codes for mPOS operations, where 0 means success and each nonzero value names one
 * kind of failure. The values run without gaps from 0 to 29 and are all distinct, so a returned
 * int can be compared directly against these constants.
 */
namespace MPos.ConnectionLayer
{
    public class PaxMposResult
    {
		/// <summary>
		/// Only this value means success, so a success test compares against 0.
		/// </summary>
		public const int MPOS_OPERATION_SUCCESS = 0;
        public const int MPOS_ERR_NOT_AUTHENTICATED = 1;
        public const int MPOS_ABORTED_BY_USER = 2;
        public const int MPOS_CB2_INTERNAL_ERROR = 3;
        public const int MPOS_MISSING_MANDATORY_DATA = 4;
        public const int MPOS_INVALID_TID = 5;
        public const int MPOS_INVALID_STATUS = 6;
        public const int MPOS_INVALID_PASSWORD = 7;
        public const int MPOS_ERR_CLOSURE_FAILED = 8;
        public const int MPOS_ERR_JOURNAL_ERROR = 9;
        public const int MPOS_ERR_AUTHENTICATION = 10;
        public const int MPOS_ERR_LOG_DOWNLOAD_FAILED = 11;

        /// <summary>
        /// Codes 12 and 13 cover the link to the device, kept apart from operation errors.
        /// </summary>
        public const int MPOS_CONNECTION_ERROR = 12;
        public const int MPOS_CONNECTION_LOST = 13;

        /// <summary>
        /// Three separate host abort outcomes, codes 14 to 16.
        /// </summary>
        public const int MPOS_HOST_ABORT_AAAA = 14;
        public const int MPOS_HOST_ABORT_BBBB = 15;
        public const int MPOS_HOST_ABORT_CCCC = 16;

        public const int MPOS_LOG_FULL = 17;
        public const int MPOS_NO_LAST_PAY_DATA_AVALAIBLE = 18;
        public const int MPOS_OP_NOT_SUPPORTED = 19;
        public const int MPOS_USE_MICROCHIP = 20;
        public const int MPOS_INVALID_CARD_DATA = 21;
        public const int MPOS_ERR_UNSUPPORTED_CURRENCY = 22;
        public const int MPOS_ERR_REVERSAL_NOT_ALLOWED = 23;
        public const int MPOS_ERR_NO_DISK_SPACE = 24;
        public const int MPOS_ERR_BATTERY_LEVEL = 25;
        public const int MPOS_ERR_EXTRACTION = 26;
        public const int MPOS_ERR_INSTALL_FAILED = 27;
        public const int MPOS_ERR_SHOW_MPOS_MENU = 28;
		public const int MPOS_ERR_INVALID_TOKEN = 29;
	}
}
