/*
 * Builds a receipt by adding an existing receipt's rows in order, then tags it with an operation
 * type. A null receipt throws.
 */
namespace MPos.ConnectionLayer
{
    public class ServiceOperationReceipt : Receipt
    {
        private OperationType operationType;

        public ServiceOperationReceipt(Receipt receipt, OperationType operationType)
        {
            foreach (ReceiptRow receiptRow in receipt.getRows())
            {
                addReceiptRow(receiptRow);
            }
            this.operationType = operationType;
        }

        public OperationType getOperationType()
        {
            return operationType;
        }
    }
}
