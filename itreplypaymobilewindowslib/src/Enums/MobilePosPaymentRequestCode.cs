namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Codici di ritorno delle chiamate per il pagamento.
    /// </summary>
    public enum MobilePosPaymentRequestCode
    {
        PAYMENT_INVALID_TERMINAL_FOUND = 0, /// Nessun terminale reversibile trovato
        PAYMENT_INVALID_DATA, /// Dati non validi
        PAYMENT_NOT_ENABLED, /// Pagamento non abilitato dal terminale
        PAYMENT_NETWORK_ERROR, /// Errore di rete
        PAYMENT_GENERIC_ERROR, /// Errore generico
        PAYMENT_REQUEST_SUCCESS, /// Richiesta pagamento andata a buon fine
    }
}
