/*
 * Accepts TCP clients on ServerConstants.PORT from any local address and runs one
 * TCPSocketListener per client. StartServer opens the listener and starts a background accept
 * thread. StopServer sets the stop flag, stops the listener and closes every tracked client. The
 * listener list is shared by the accept thread, StopServer and getListeners, so each of them
 * touches it only under its lock.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ATMPaylinkGateway.Constants;
using ATMPaylinkGateway.Helpers;

namespace TCPService
{
    /// <summary>
    /// Waits for clients on ServerConstants.PORT and gives each one a TCPSocketListener.
    /// </summary>
    public class TCPServer
    {
        private TcpListener listener;
        private Thread serverThread;
        private bool stopServer;
        /// <summary>
        /// Holds each client's TCPSocketListener; a stopped one stays here until the next accepted
        /// connection prunes it.
        /// </summary>
        private readonly ArrayList socketListeners = new ArrayList();

        public void StartServer()
        {
            listener = new TcpListener(IPAddress.Any, ServerConstants.PORT);
            listener.Start();
            // A background thread does not keep the process alive once the foreground threads have
            // ended.
            serverThread = new Thread(ServerThreadStart) { IsBackground = true };
            serverThread.Start();
        }

        public void StopServer()
        {
            stopServer = true;
            // Stopping the listener makes the blocked AcceptSocket throw; because the flag is set
            // first, that exception is not logged and the loop ends.
            listener.Stop();
            lock (socketListeners)
            {
                foreach (TCPSocketListener socketListener in socketListeners)
                {
                    socketListener.StopSocketListener();
                }
                socketListeners.Clear();
            }
        }

        /// <summary>
        /// The listeners of the clients connected now (a copy, safe to walk while clients come and go).
        /// </summary>
        public ArrayList getListeners()
        {
            lock (socketListeners)
            {
                return new ArrayList(socketListeners);
            }
        }

        private void ServerThreadStart()
        {
            while (!stopServer)
            {
                try
                {
                    Socket socket = listener.AcceptSocket();
                    TCPSocketListener socketListener = new TCPSocketListener(socket);
                    lock (socketListeners)
                    {
                        // Walks backwards so that RemoveAt does not shift an unchecked entry into
                        // the index just visited.
                        for (int i = socketListeners.Count - 1; i >= 0; i--)
                        {
                            if (((TCPSocketListener)socketListeners[i]).isStopped())
                            {
                                socketListeners.RemoveAt(i);
                            }
                        }
                        socketListeners.Add(socketListener);
                    }
                    socketListener.StartSocketListener();
                }
                catch (Exception ex)
                {
                    if (!stopServer && Global.log != null) Global.log.WriteEntry("TCPServer: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                }
            }
        }
    }
}
