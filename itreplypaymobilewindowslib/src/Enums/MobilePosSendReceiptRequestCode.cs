namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Rappresenta i codici di errore che possono essere restituiti a seguito di una richiesta di invio ricevuta
    /// </summary>
    public enum MobilePosSendReceiptRequestCode
    {
        SEND_RECEIPT_INVALID_TRANSACTION_ID = 0, /// Invio ricevuta fallito: transazione non riconosciuta 
        SEND_RECEIPT_INVALID_EMAIL, /// Invio ricevuta fallito: indirizzo email non valido
        SEND_RECEIPT_NETWORK_ERROR, /// Invio ricevuta fallito: errore di rete 
        SEND_RECEIPT_GENERIC_ERROR, /// Invio ricevuta fallito: errore generico
        SEND_RECEIPT_SUCCESS, /// Ricevuta inviata correttamente 
    }
}
