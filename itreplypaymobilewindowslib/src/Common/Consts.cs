/*
 * Holds, as public static strings, the addresses the library builds its back-end calls from. These
 * are one base URL read from the host's app settings, per-service prefixes, relative REST paths
 * under MposWeb/mposws, slash-led subpaths, alias names for older calls, a few names, a date
 * format and copies of the QR paths of ConstsQr. No field is readonly, so a host may overwrite any
 * of them at run time. A field initialized from another field keeps the value that field had when
 * the type was first initialized, and does not follow later changes.
 */
using System;
using System.Configuration;
using MobilePosQRLibUniversal.Common;

namespace it.reply.pay.mobile.windows.lib.Common
{
    public class Consts
    {
        /// <summary>
        /// Instances carry no state: every member is static, so the constructor has nothing to set.
        /// </summary>
        public Consts()
        {

        }
        // The back-end's base URL: the "baseIP" setting of the host program's configuration, else the value written.
        public static String baseIP = ConfigurationManager.AppSettings["baseIP"] ?? "https://mobilepos.example/";

        // The api.php services live on the back-end at baseIP: an empty prefix keeps their paths relative to the client's base URL.
        public static String baseIPInitAccess = "";
        public static String baseIPConfigMerchant = "";
        public static String baseIPLogoMerchant = "";
        public static String baseIPDeleteMerchant = "";
        public static String BaseIPMerchantScenarios = "";
        public static String baseIPMsgPromoMerchant = "";
        public static String baseIPImagePromoMerchant = "";
        public static String baseIPEmailMerchant = "";
        public static String baseIPPdfScontrino = "";
        public static String baseIPSaveReceipt = "";
        public static String baseIPSignReceipt = "";
        public static String baseIPSupportRequest = "";
        public static String baseIPTransListPos = "";
        /// <summary>
        /// The only prefix that is not empty: it carries the service path api.php/posSettings
        /// itself, relative to baseIP like the others.
        /// </summary>
        public static String baseIPGCMServices2 = "api.php/posSettings";

        public static String INIT_ACCESS_PATH = "MposWeb/mposws/public/init";

        public static String CLOSE_ACCESS_PATH = "MposWeb/mposws/auth/logOut/logOutMobilePos";

        public static String TRANSACTIONS_PATH = "MposWeb/mposws/auth/transactions";
        public static String TRANSACTIONS_LIST_PATH = "MposWeb/mposws/auth/transactions/transactionsList";
        public static String REVERSE_TRANSACTIONS_PATH = "MposWeb/mposws/auth/transactions/reverse";
        public static String REVERSIBLE_TRANSACTION_PATH = "MposWeb/mposws/auth/transactions/reversibletrans";

        public static String GET_DLL_PATH = "MposWeb/mposws/auth/transactions/dll";

        public static String POS_CONFIGURATION_PATH = "MposWeb/mposws/auth/transactions/posConfiguration";


        public static String SW_UPDATE_PATH = "MposWeb/mposws/auth/firmware/checkUpdate";
        public static String CONFIRM_UPDATE_PATH = "MposWeb/mposws/auth/firmware/confirmUpgradeFirmware";
        public static String DL_SW_UPDATE_PATH = "MposWeb/mposws/auth/firmware/downloadFirmware";

        public static String INFO_MERCHANT_PATH = "MposWeb/mposws/auth/merchant";
        public static String LOGO_MERCHANT_PATH = "MposWeb/mposws/auth/merchant/logo";
        public static String MSGPROMO_MERCHANT_PATH = "MposWeb/mposws/auth/merchant/promo/message";
        public static String IMGPROMO_MERCHANT_PATH = "MposWeb/mposws/auth/merchant/promo/image";
        public static String SCEN_ENABLED_MERCHANT_PATH = "MposWeb/mposws/auth/merchant/scenery";
        public static String SAVE_SERVICE_RECEIPT_PATH = "MposWeb/mposws/auth/merchant/servicereceipts";

        public static String CHANGE_PASS_PATH = "MposWeb/mposws/auth/user/password";
        public static String DEL_PROFILE_PATH = "MposWeb/mposws/auth/delete";

        public static String TRANSACTIONS_REPORT_PATH = "MposWeb/mposws/auth/transactions/report";

        public static String SUPPORT_QUESTION_LIST_PATH = "MposWeb/mposws/auth/support/questionlist";
        public static String SUPPORT_REQUEST_PATH = "MposWeb/mposws/auth/support/request";

        public static String POS_SETTING_PATH = "MposWeb/mposws/auth/setting/posSettings";

        /// <summary>
        /// The subpaths start with a slash, so they are appended to a path that has none at its
        /// end.
        /// </summary>
        public static String SIGNATURE_SUBPATH = "/signature";
        public static String SENDEMAIL_SUBPATH = "/send-email";
        public static String RECEIPT_SUBPATH = "/receipt";
        /// <summary>
        /// Holds the same text as TRANSACTIONS_PATH but is a separate field, so overwriting one
        /// leaves the other unchanged; with RECOVER_SUBPATH it gives
        /// MposWeb/mposws/auth/transactions/recover.
        /// </summary>
        public static String RECOVER_PATH = "MposWeb/mposws/auth/transactions";
        public static String RECOVER_SUBPATH = "/recover";

        // The paths of the older calls, each the path of its newer counterpart (the server tells the calls apart by their body).
        public static String CREATE_NEW_TRANSACTION_PATH = TRANSACTIONS_PATH;
        /// <summary>
        /// C# runs static initializers in the order written, so these aliases must stay below the
        /// fields they copy, or they would read null; each takes the value at type initialization,
        /// so a later assignment to TRANSACTIONS_PATH does not reach them.
        /// </summary>
        public static String MPOS_SAVE_TRANSACTION_PATH = TRANSACTIONS_PATH;
        public static String MPOS_GET_TRANSACTION_PATH = TRANSACTIONS_PATH;
        public static String MPOS_RECOVER_TRANSACTIION_PATH = RECOVER_PATH;
        public static String MPOS_REVERSE_TRANSACTIION_PATH = REVERSE_TRANSACTIONS_PATH;
        public static String MPOS_GET_REVERSIBLE_TRANSACTION_PATH = REVERSIBLE_TRANSACTION_PATH;
        public static String PAYMENTS_REPORT_PATH = TRANSACTIONS_REPORT_PATH;
        public static String MPOS_TRANSACTIONS_LIST_PATH = TRANSACTIONS_LIST_PATH;
        public static String DOWNLOAD_SW_UPDATE_PATH = DL_SW_UPDATE_PATH;
        /// <summary>
        /// TRANSACTIONS_PATH plus SENDEMAIL_SUBPATH gives
        /// MposWeb/mposws/auth/transactions/send-email.
        /// </summary>
        public static String SEND_TRANS_NOTIF_PATH = TRANSACTIONS_PATH + SENDEMAIL_SUBPATH;
        public static String CUSTOMER_EMAIL = "customer-email";
        public static String CUSTOMER_SMS = "customer-sms";
        public static String MERCHANT_TRANSID = "transId";
        /// <summary>
        /// A .NET custom date format: four-digit year, two-digit month (capital MM, since
        /// lower-case mm would be minutes) and two-digit day with no separators, eight digits in
        /// all.
        /// </summary>
        public static String DEFAULT_DATE_FORMAT = "yyyyMMdd";

        /// <summary>
        /// Copies of the QR back-end paths from ConstsQr, taken when Consts is first initialized;
        /// they start with CampServerWLWeb rather than MposWeb, and a later change to a ConstsQr
        /// field does not reach them.
        /// </summary>
        public static String QR_MERCHANT_INFO_PATH = ConstsQr.GET_MERCHANT_INFO_PATH;
        public static String QR_TRANSACTION_DETAIL_PATH = ConstsQr.TRANSACTION_CODE_PATH;
        public static String QR_MOVE_TRANSACTION_PATH = ConstsQr.MOVE_TRANSACTION_PATH;
        public static String QR_CANCEL_TRANSACTION_PATH = ConstsQr.CANCEL_TRANSACTION_PATH;
        public static String QR_CANCEL_REVERSE_PATH = ConstsQr.REVERT_TRANSACTION_PATH;
        // The QR service account of the older QR calls: set by the host program, none by default.
        public static String IAMPQR_USER_ID = "";
        public static String IAMPQR_USER_PASS = "";

    }

}
