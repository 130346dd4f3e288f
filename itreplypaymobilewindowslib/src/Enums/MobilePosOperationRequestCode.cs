namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta i codici di errore che possono essere restituiti a seguito di una richiesta di operazione informativa
    /// </summary>
    public enum MobilePosOperationRequestCode
    {
        OPERATION_NETWORK_ERROR = 0, /// Errore di rete
        OPERATION_GENERIC_ERROR, /// Errore generico
        OPERATION_NOT_ALLOWED, /// Operazione non consentita
        OPERATION_REQUEST_SUCCESS, /// Richiesta dati eseguita con successo
    }
}
