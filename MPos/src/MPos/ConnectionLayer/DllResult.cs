/*
 * A transaction result whose operation type is always OPERATION_TYPE_DLL.
 */
namespace MPos.ConnectionLayer
{
    public class DllResult : TransactionResult
    {
        public override OperationType getOperationType()
        {
            return OperationType.OPERATION_TYPE_DLL;
        }
    }
}
