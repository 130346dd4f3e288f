using System;

namespace DorsaTro
{
    /// <summary>
    /// The outcome of one terminal operation: success until a step says otherwise.
    /// </summary>
    public class ZalreviaPosResult
    {
        public ZalreviaPosStatus Status { get; set; } = new ZalreviaPosStatus();
        public ZalreviaPosResponse Response { get; set; } = new ZalreviaPosResponse();
        public ZalreviaPosTransactionData TransactionData { get; set; } = new ZalreviaPosTransactionData();

        /// <summary>
        /// The terminal's ticket as made by ZalreviaIngenico.getReceipt: lines ended by "\r\n".
        /// </summary>
        public string Receipt { get; set; }

        public string[] ReceiptLines
        {
            get { return Receipt == null ? null : Receipt.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries); }
        }
    }

    public class ZalreviaPosStatus
    {
        public bool Success { get; set; } = true;
        public string Message { get; set; }
    }

    /// <summary>
    /// The raw answer of the terminal.
    /// </summary>
    public class ZalreviaPosResponse
    {
        public ZalreviaIngenico.ZalreviaPosIngenicoResponse Ingenico { get; set; } = new ZalreviaIngenico.ZalreviaPosIngenicoResponse();
    }
}
