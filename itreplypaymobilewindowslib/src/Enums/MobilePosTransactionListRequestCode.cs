namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta i codici di errore che possono essere restituiti a seguito di una richiesta di transazioni
    /// </summary>
    public enum MobilePosTransactionListRequestCode
    {
        TRANSACTION_LIST_INVALID_REQUEST_ERROR = 0, /// Parametri in ingresso non corretti per il reperimento delle transazioni
        TRANSACTION_LIST_GENERIC_ERROR, /// Errore generico 
        TRANSACTION_LIST_REQUEST_SUCCESS, /// Transazioni reperite correttamente 
    }
}
