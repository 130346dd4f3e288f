using System;

namespace it.reply.pay.mobile.windows.lib.Common
{
    public class Consts
    {
        public Consts()
        {

        }
        public static String baseIP = "https://mobilepos.example/";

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

        public static String SIGNATURE_SUBPATH = "/signature";
        public static String SENDEMAIL_SUBPATH = "/send-email";
        public static String RECEIPT_SUBPATH = "/receipt";
        public static String RECOVER_PATH = "MposWeb/mposws/auth/transactions";
        public static String RECOVER_SUBPATH = "/recover";

    }

}
