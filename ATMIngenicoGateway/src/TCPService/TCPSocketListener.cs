/*
 * Serves one accepted client on its own background thread. It reads UTF-8 text line by line and
 * passes each non-blank line to RequestMethods.Execute. A request that throws is logged and the
 * next line is read, while a read failure ends the loop. However the loop ends, the listener marks
 * itself stopped and closes its socket, so TCPServer drops it on a later accept.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ATMPaylinkGateway.Helpers;
using ATMPaylinkGateway.Methods;

namespace TCPService
{
    /// <summary>
    /// One connected client: reads its requests, one JSON object per line, and hands each to the running
    /// service (RequestMethods). Replies reach the client through the service's sendAll.
    /// </summary>
    public class TCPSocketListener
    {
        private readonly Socket clientSocket;
        private Thread clientThread;
        /// <summary>
        /// Set by StopSocketListener; TCPServer reads it through isStopped to prune this listener.
        /// </summary>
        private bool stopClient;

        public TCPSocketListener(Socket clientSocket)
        {
            this.clientSocket = clientSocket;
        }

        public Socket getSocket()
        {
            return clientSocket;
        }

        public bool isStopped()
        {
            return stopClient;
        }

        public void StartSocketListener()
        {
            clientThread = new Thread(SocketListenerThreadStart) { IsBackground = true };
            clientThread.Start();
        }

        public void StopSocketListener()
        {
            stopClient = true;
            // Closing the socket unblocks a pending ReadLine; since stopClient is already true,
            // the resulting error is not logged.
            clientSocket.Close();
        }

        private void SocketListenerThreadStart()
        {
            try
            {
                using (StreamReader reader = new StreamReader(new NetworkStream(clientSocket), Encoding.UTF8))
                {
                    string line;
                    while (!stopClient && (line = reader.ReadLine()) != null)
                    {
                        if (line.Trim() == string.Empty)
                        {
                            continue;
                        }
                        try
                        {
                            RequestMethods.Execute(line);
                        }
                        catch (Exception ex)
                        {
                            // Only this request is lost; the connection stays open for the next
                            // line.
                            if (Global.log != null) Global.log.WriteEntry("request " + line + ": " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!stopClient && Global.log != null) Global.log.WriteEntry("TCPSocketListener: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
            // Reached at end of stream or after a read error; the NetworkStream does not own the
            // socket, so this call is what closes it.
            StopSocketListener();
        }
    }
}
