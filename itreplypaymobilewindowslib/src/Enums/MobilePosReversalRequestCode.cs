namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta i codici di errore che possono essere restituiti a seguito di una richiesta di reversal
    /// </summary>
    public enum MobilePosReversalRequestCode
    {

        REVERSAL_INVALID_TERMINAL_FOUND = 0, /// Nessun terminale reversibile trovato
        REVERSAL_NOT_ENABLED, /// Reversal non abilitato dal terminale
        REVERSAL_GENERIC_ERROR, /// Errore generico
        REVERSAL_REQUEST_SUCCESS, /// Reversal effettuato
    }
}
