namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta i codici di errore che possono essere restituiti a seguito di una richiesta di salvataggio transazione
    /// </summary>
    public enum MobilePosSaveTransactionCode
    {
        SAVE_FAILED = 0, /// Salvataggio non riuscito
        SAVE_NETWORK_ERROR, /// Errore di rete
        SAVE_SUCCESS, /// Transazione correttamente salvata
        POS_PAYMENT_ERR_NOT_COMPLETED, /// Pagamento non completato dal POS
    }
}
