namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta gli status in cui può trovarsi il POS al momento dell'inizializzazione
    /// </summary>
    public enum MobilePosStatusCode
    {
        POS_STARTUP = 0, /// In fase di startup
        POS_DISCONESSO, /// Disconosciuto
        POS_NON_ABILITATO, /// Non abilitato 
        POS_DA_CONFIGURARE, /// Da configurare
        POS_OPERATIVO, /// Operativo
        POS_DA_RIPRISTINARE, /// Da ripristinare
        POS_MANOMESSO, /// Manomesso
        POS_OCCUPATO, /// Occupato
        POS_NON_AUTORIZZATO, /// Non autorizzato
        NO_POS_CONFIG, /// Nessuna configurazione del POS (prima dell'avvio)
        INIT_UNKNOWN, /// Inizializzazione in stato sconosciuto
        POS_INIZIALIZZATO, /// Connection layer avviato
        INIZIO_SESSIONE, /// Sessione aperta
        POS_IN_ASCOLTO, /// POS in ascolto (terminale in uso)
        POS_SCONOSCIUTO /// Stato sconosciuto
    }
}
