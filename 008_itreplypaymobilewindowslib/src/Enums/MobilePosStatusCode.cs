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
        POS_NON_AUTORIZZATO /// Non autorizzato
    }
}
