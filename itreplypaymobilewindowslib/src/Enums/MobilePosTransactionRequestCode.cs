namespace it.reply.pay.mobile.windows.lib.Enums
{
    public enum MobilePosTransactionRequestCode
    {
        TRANSACTION_NONE = 0, /// Nessuna transazione al momento
        TRANSACTION_NO_REVERSIBLE, /// Ci sono delle transazioni ma nessuna é reversibile
        TRANSACTION_NETWORK_ERROR, /// Errore di rete
        TRANSACTION_GENERIC_ERROR, /// Errore generico
        TRANSACTION_REQUEST_SUCCESS, /// Transazione eseguita con successo
    }
}
