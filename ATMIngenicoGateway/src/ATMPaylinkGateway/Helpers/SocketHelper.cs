using System.Net.Sockets;
using System.Text;

namespace ATMPaylinkGateway.Helpers
{
    public static class SocketHelper
    {
        public static string RemoveLineEndings(string value)
        {
            return value.Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// Sends the whole message; messages from several threads to one socket do not mix.
        /// </summary>
        public static void sendMsg(string msg, Socket socket)
        {
            byte[] data = Encoding.UTF8.GetBytes(msg);
            lock (socket)
            {
                socket.Send(data);
            }
        }
    }
}
