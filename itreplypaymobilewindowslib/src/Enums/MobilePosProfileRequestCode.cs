namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta i codici di errore che possono essere restituiti a seguito di una richiesta di profilo utente
    /// </summary>
    public enum MobilePosProfileRequestCode
    {
        PROFILE_NOT_FOUND = 0, /// Profilo non trovato
        PROFILE_NETWORK_ERROR, /// Errore di rete
        PROFILE_GENERIC_ERROR, /// Errore generico
        PROFILE_REQUEST_SUCCESS, /// Profilo trovato
    }
}
