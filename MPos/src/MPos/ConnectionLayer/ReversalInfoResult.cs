/*
 * Transaction result for reversal information, carrying an amount and an EMV application id.
 */
namespace MPos.ConnectionLayer
{
    public class ReversalInfoResult : TransactionResult
    {


        public int Amount { get; set; }
        public string emvApplicationId { get; set; }
        public override OperationType getOperationType()
        {
            return OperationType.OPERATION_TYPE_REVERSAL_INFO;
        }
    }
}
