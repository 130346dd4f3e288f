/*
 * Wraps a single ConnectionErrorCode behind a setter and getter; it holds the enum's default value
 * until setConnectionErrorCode is called.
 */
namespace MPos.ConnectionLayer
{
    public class ConnectionError
    {
        private ConnectionErrorCode connectionErrorCode;

        public void setConnectionErrorCode(ConnectionErrorCode connectionErrorCode)
        {
            this.connectionErrorCode = connectionErrorCode;
        }

        public ConnectionErrorCode getConnectionErrorCode()
        {
            return connectionErrorCode;
        }
    }
}
