/*
 * Result of a close-session transaction that reports OPERATION_TYPE_CLOSESESSION and carries the
 * remote totals as a string through a plain getter and setter.
 */
namespace MPos.ConnectionLayer
{
    public class CloseSessionResult : TransactionResult
    {
        public override OperationType getOperationType()
        {
            return OperationType.OPERATION_TYPE_CLOSESESSION;
        }

        private string remoteTotals;

        public string getRemoteTotals()
        {
            return remoteTotals;
        }

        public void setRemoteTotals(string remoteTotals)
        {
            this.remoteTotals = remoteTotals;
        }
    }
}
