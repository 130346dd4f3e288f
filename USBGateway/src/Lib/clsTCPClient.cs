/*
 * Serves one accepted TCP connection. StartClient stores the socket and launches Receiver on a new
 * thread, which copies each chunk read from the socket to the shared serial port. Every 100 ms it
 * also checks whether the peer has closed, the watchdog has expired or the port cannot be
 * reopened. TCP_Send writes in the other direction and is called from the server's serial handler,
 * with TCPLock serialising socket writes. wDogTimer holds the time of last traffic, and setting it
 * to DateTime.MinValue is how errors signal the server to remove this client.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Diagnostics;

namespace USB_Gateway.Lib
{
    public class clsTCPClient
    {
        #region VARIAVEIS
        public delegate void MonitorHandler(string Message, EventLogEntryType Type, bool LogFile); 
        public event MonitorHandler  DebugMonitor;

        public TcpClient ClientSocket;
        System.Text.ASCIIEncoding Enc = new System.Text.ASCIIEncoding();
        public int clNo;
        public NetworkStream NetStream;
        /// <summary>
        /// Set at construction, at start and on each socket read; read both by the server's sweep
        /// and by Receiver's own timeout check.
        /// </summary>
        public DateTime wDogTimer;

        object TCPLock = new object();

        SerialPort Serial;
        bool Running;
        bool EnableLog;
        #endregion
        public clsTCPClient(SerialPort Serial, bool EnableLog)
        {
            wDogTimer = DateTime.Now;
            this.Serial = Serial;
            this.EnableLog = EnableLog;
        }
        ~clsTCPClient()
        {
            // Only clears Running; the socket is not closed here.
            StopClient();
        }
        public void StopClient()
        {
            Running = false;
        }

        public void StartClient(TcpClient inClientSocket, int clientNo)
        {
            // Running is set before the thread starts so that Receiver enters its loop.
            Running = true;
            this.ClientSocket = inClientSocket;
            this.clNo = clientNo;
            Thread ctThread = new Thread(Receiver);
            ctThread.Start();

            // Resets the watchdog at connection time.
            wDogTimer = DateTime.Now;

        }

        void Receiver()
        {
            byte[] TXBytes = new byte[1];
            // One read takes up to 2048 bytes; larger bursts arrive through several passes of the
            // inner loop.
            byte[] RXBytes = new byte[2048]; //usa 3 pacote
            // The stream is kept in a field; TCP_Send fetches it again under its own lock.
            NetStream = ClientSocket.GetStream();


            while (Running)
            {
                try
                {

                    //Ponto critico NetStream.Read  //(Break e rebootar pacote suspeito)
                    while(NetStream.DataAvailable)
                    {
                        //Leitura ponto critico
                        int TCP_len = NetStream.Read(RXBytes, 0, RXBytes.Length);
                        // Every read result of zero or more refreshes the watchdog and is
                        // forwarded; a peer close is detected by the Poll test below.
                        if(TCP_len>=0)
                        {
                            wDogTimer = System.DateTime.Now;
                            if (Serial!=null)
                            {
                                // Reopening here lets the write proceed if the port was closed
                                // since the last pass.
                                if (!Serial.IsOpen)
                                    Serial.Open();
                                if (Serial.IsOpen)
                                {
                                    //Cuidado no release 
                                    if (EnableLog)
                                    {
                                        string Log = "To USB: ";
                                        for (int j = 0; j < TCP_len; j++)
                                            Log += string.Format("{0} ", RXBytes[j].ToString("X2"));
                                        Monitor(Log, EventLogEntryType.SuccessAudit, true);
                                    }
                                    try
                                    {
                                        Serial.Write(RXBytes, 0, TCP_len);
                                        
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Monitor("TCP Receiver: " + ex.Message, EventLogEntryType.Error, false);
                                        // MinValue makes the server's next sweep drop this client,
                                        // while the receive loop itself carries on.
                                        wDogTimer = System.DateTime.MinValue;   //força fim da thread
                                    }

                                }
                                else
                                    wDogTimer = System.DateTime.MinValue;   //força fim da thread
                            }
                        }
                     }
 
                    // Poll reports readable both when data is waiting and when the peer has
                    // closed; a one-byte peek returning 0 identifies a graceful close without
                    // consuming data.
                    if ((ClientSocket.Client.Poll(0, SelectMode.SelectRead)) && (ClientSocket.Client.Receive(TXBytes, SocketFlags.Peek) == 0))
                    {
                        Monitor("Connection closed by Poll ...",EventLogEntryType.Error, false);
                        wDogTimer = System.DateTime.MinValue;   //força fim da thread
                        ClientSocket.Close();
                        break;
                    }
                    else if (System.DateTime.Now.Subtract(wDogTimer).TotalSeconds > UsbTcpServer.wDogTimeOut)
                    {
                        Monitor("Connection closed by timeout ...", EventLogEntryType.Information, false);
                        wDogTimer = System.DateTime.MinValue;   //força fim da thread
                        ClientSocket.Close();
                        break;
                    }

                }
                catch (System.Exception ex)
                {
                    Monitor("Connection closed by try catch ..." + ex.Message, EventLogEntryType.Error, false);
                    wDogTimer = System.DateTime.MinValue;   //força fim da thread
                    ClientSocket.Close();
                    break;
                }

                // If the port cannot be reopened, this client ends and the shared port is closed,
                // which affects every client until ListenerUSB reopens it.
                if (Serial != null)
                {
                    if (!Serial.IsOpen)
                    {
                        try
                        {
                            Serial.Open();

                        }
                        catch (System.Exception ex)
                        {
                            Monitor("USB Down ..." + ex.Message, EventLogEntryType.Error, false);
                            wDogTimer = System.DateTime.MinValue;   //força fim da thread
                            ClientSocket.Close();
                            Serial.Close();
                            break;
                        }
                    }
                }

                          

                // The 100 ms pause between passes limits how quickly new socket data is forwarded.
                Thread.Sleep(100);
            }
            // Closes the socket on every exit path, including after StopClient.
            ClientSocket.Close();
        }
        /// <summary>
        /// Returns false and sets wDogTimer to DateTime.MinValue when the write throws, so the
        /// server drops this client on its next sweep.
        /// </summary>
        public bool TCP_Send(byte[] Buffer, int Len)
        {
            lock (TCPLock)
            {
                NetStream = ClientSocket.GetStream();
                bool bRet = true;
                try
                {
                    NetStream.Write(Buffer, 0, Len);
                }
                catch (System.Exception ex)
                {
                    Monitor("EXCEPTION TCP_Send: " + ex.Message, EventLogEntryType.Error, false);
                    wDogTimer = System.DateTime.MinValue;
                    bRet = false;
                }
                return bRet;
            }
        }


        void  Monitor(string Message, EventLogEntryType Type, bool LogFile)
        {
            // Without a subscriber the message is discarded.
            if (DebugMonitor != null)
            {
                DebugMonitor(Message, Type, LogFile);
            }
        }
    }
}
