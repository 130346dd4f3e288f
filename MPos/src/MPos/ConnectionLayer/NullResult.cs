namespace MPos.ConnectionLayer
{
    public class NullResult : TransactionResult
    {
        /**
     * <summary>Gets the operation type.</summary>
     * <returns>OperationType value representing the type of operation used in the transaction result</returns>
     */

        public override OperationType getOperationType()
        {
            return OperationType.OPERATION_TYPE_NONE;
        }
    }
}
