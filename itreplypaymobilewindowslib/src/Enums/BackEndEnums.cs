/*
 * No member has an explicit value, so each one's number is its position from zero. For example,
 * checkUpdateResult.FAILED is 0 and NEW_UPDATE_AVAILABLE is 2. Adding or moving a member shifts
 * the numbers of every member after it.
 */
namespace it.reply.pay.mobile.windows.lib.Enums
{
    // The value sets of the back-end's data objects (names as the back-end writes them).

    public enum checkUpdateResult { FAILED, NO_UPDATE_AVAILABLE, NEW_UPDATE_AVAILABLE }

    public enum operationType
    {
        PAYMENT, REVERSAL, RESTART, CONFIGURATION, PAGAMENTO, STORNO,
        VOID, SALE, REFUND, PREAUTH, AUTHCOMP_ZERO, PREAUTH_COMPLETION
    }

    public enum paymentType { CP, QUICK, FULLPRICE, CASH, OTHER, CHIP, CTLS, QR }

    public enum transactionStatus { TransactionOK, TransactionKO, TransactionDeclined, SIGNATURE_REQUIRED, PAGATO }

    public enum transactionResult
    {
        APPROVED, DECLINED_BY_HOST, FAILED_BY_HOST, FAILED_BY_DEVICE,
        KO_CARD_ASKS_FOR_FALLBACK_PROCESSING, KO_CLESS_ERROR, KO_TECHNICAL_ERROR
    }

    public enum technologyType { CONTACT, CONTACTLESS, MAGNETIC }

    public enum cardType { CREDIT, DEBIT }

    public enum discountType { PERCENTAGE, AMOUNT }

    /// <summary>
    /// Since None is 0, it is the default value of any field of this type that is never set.
    /// </summary>
    public enum hostTransportProtocol { None, TCPIP, GPRS }

    public enum connectionType { Direct, LAN }

    public enum codeScenarioType { CHIP, CTLS, QR }
}
