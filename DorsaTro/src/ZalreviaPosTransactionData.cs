using System;

namespace DorsaTro
{
    /// <summary>
    /// The transaction as the terminal reported it (ZalreviaIngenico.PopulateTransactionData); Amount and
    /// the dates are set by the caller.
    /// </summary>
    public class ZalreviaPosTransactionData
    {
        public string TerminalId { get; set; }
        public string AcquirerId { get; set; }
        public string TransactionType { get; set; }
        public string TransactionResult { get; set; }
        public string KODescription { get; set; }
        public string CardType { get; set; }
        public string PAN { get; set; }
        public string STAN { get; set; }
        public string AuthorizationCode { get; set; }
        public string OperationNumber { get; set; }
        public string IdRiconciliazioneBancaria { get; set; }
        public int? Amount { get; set; }
        public DateTime? DataOperazione { get; set; }
        public DateTime? DataTrs { get; set; }
    }
}
