/*
 * Bridges one serial port to any number of TCP clients: bytes read from the port are copied to
 * every connected client, and each clsTCPClient writes what its socket receives to the same shared
 * SerialPort. The constructor configures the port, registers the event-log source and starts
 * Listener on its own thread. Listener sets Running, starts ListenerUSB to reopen the port every
 * 500 ms, accepts clients and drops those whose watchdog time is too old. The serial handler, the
 * listener and Stop all walk the Server list under lock (Server), and setting a client's wDogTimer
 * to DateTime.MinValue marks it for removal on the next pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Diagnostics;



namespace USB_Gateway.Lib
{
    public class UsbTcpServer
    {
        #region VARIAVEIS
        /// <summary>
        /// Set true only once Listener has started the TCP listener; both polling loops exit at
        /// their next check after Stop clears it.
        /// </summary>
        bool Running;
        public delegate void MonitorHandler(string Message);
        public delegate void DataReceivedHandler();

        public event DataReceivedHandler DataReceived;
        public event MonitorHandler DebugMonitor;

        /// <summary>
        /// Watchdog limit in seconds: 10800 = 3 × 3600, so a client with no traffic for three hours
        /// is closed.
        /// </summary>
        public const int wDogTimeOut = 10800;   //3h  3600s*3

        /// <summary>
        /// Connected clients in accept order; every loop over it holds lock (Server).
        /// </summary>
        List<clsTCPClient> Server = new List<clsTCPClient>();
        public int Porta;
        public string PortaCom;

        System.Text.ASCIIEncoding Enc = new System.Text.ASCIIEncoding();
        /// <summary>
        /// Holds one burst from the serial port: at most 4096 bytes are forwarded per DataReceived
        /// event, and anything beyond that waits for the next event.
        /// </summary>
        byte[] USB_RxBuffer = new byte[4096];
        Thread MainListener;
        SerialPort Serial;
        string EventSource;
        string EventLogger;
        bool  EnableLog;
        object USBLock = new object();
        /// <summary>
        /// Serialises log-file and event-log writes coming from the serial handler, the listener
        /// and client threads.
        /// </summary>
        object LogLock = new object();

        #endregion

        public UsbTcpServer(string PortaCom, int Porta, bool EnableLog)
        {
            this.Porta = Porta;
            this.PortaCom = PortaCom;
            this.EnableLog = EnableLog;

            //define porta serial 
            Serial = new SerialPort();
            Serial.PortName = PortaCom;
            Serial.BaudRate = 115200;
            Serial.Parity = Parity.None;
            Serial.StopBits = StopBits.One;
            Serial.DataBits = 8;
            Serial.DataReceived += Serial_DataReceived;
            Serial.ErrorReceived += Serial_ErrorReceived;
            Serial.PinChanged += Serial_PinChanged;

            EventSource = "USB-Gateway";
            EventLogger = "Application";
            // Registers the source once under the Application log so Monitor can write entries to
            // it.
            if(!EventLog.SourceExists(EventSource))
            {
                EventLog.CreateEventSource(EventSource, EventLogger);
            }

            Monitor(string.Format("Start Service: USB:{0} TCP:{1}",PortaCom,Porta), EventLogEntryType.Information, false);
            Monitor("Config: " + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), EventLogEntryType.Warning, false);
            //inicializa thread de comunicação
            MainListener = new System.Threading.Thread(Listener);
            // Listener runs the accept loop on its own thread, so construction returns at once.
            MainListener.Start();
        }
        /// <summary>
        /// Stop Server
        /// </summary>
        public void Stop()
        {
            // Clearing Running ends Listener and ListenerUSB at their next check; each client is
            // asked to stop its own receive loop.
            Running = false;
            lock (Server)
            for (int i = 0; i < Server.Count; i++)
            {
                Server[i].StopClient();
            }
        }

        /// <summary>
        /// monitor da aplicação
        /// </summary>
        public void Monitor(string Message, EventLogEntryType Type, bool LogFile)
        {
            // When a DebugMonitor subscriber exists, the message goes only to it, and neither the
            // file nor the event log is written.
            if (DebugMonitor != null)
            {
                DebugMonitor(Message);
                return;
            }
            lock (LogLock)
            {
                if (LogFile)
                {
                    // Appends to USB-Gateway.log under the roaming application-data folder,
                    // opening and closing the file for each message.
                    using (StreamWriter Log = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "USB-Gateway.log"), true))
                    {
                        Log.WriteLine("{0} - {1}", DateTime.Now, Message);
                        Log.Close();
                    }
                }
                else
                {
                    EventLog.WriteEntry(EventSource, Message, Type);
                }
            }
        }

        #region USB-IO
        void Serial_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
           
        }

        void Serial_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            
        }

        void Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only character data is forwarded; end-of-file notifications are ignored.
            if (e.EventType != SerialData.Chars)
                return;

                    try
                    {
                        int len=0;
                        // Drains what has arrived: with 100 bytes pending and 60 more arriving
                        // during the read, len ends at 160. Avail is clamped so len never passes
                        // 4096.
                        do
                        {
                            //0.5ms por caractere na rede //115200
                            int Avail = Serial.BytesToRead;
                            if (len+Avail > USB_RxBuffer.Length)
                                Avail = USB_RxBuffer.Length - len;
                            int DataLengthRead = Serial.Read(USB_RxBuffer, len, Avail);
                            len += DataLengthRead;
                        } while (Serial.BytesToRead > 0 && len < USB_RxBuffer.Length);

                        if (len > 0) //Encontrou 
                        {
                            lock (Server)
                            for (int i = 0; i < Server.Count; i++)
                            {
                                // The hex dump is rebuilt inside the client loop, so with logging
                                // on the same bytes are logged once per connected client.
                                if (EnableLog)
                                {
                                    string Log = "To TCP: ";
                                    for (int j = 0; j <  len; j++)
                                        Log += string.Format("{0} ", USB_RxBuffer[j].ToString("X2"));
                                    Monitor(Log, EventLogEntryType.Information, true);
                                }

                                //Send lindo dos caracteres encontrados
                                Server[i].TCP_Send(USB_RxBuffer, len);
                                
                            }

                        }
                    }
                    catch
                    {
                        // On any read or send error, every client's watchdog is set to
                        // DateTime.MinValue, so the listener closes and removes all of them on its
                        // next pass.
                        Monitor("COM port error", EventLogEntryType.Error, false);
                        lock (Server)
                        for (int i = 0; i < Server.Count; i++)
                        {
                            Server[i].wDogTimer = DateTime.MinValue;
                        }
                    }
        }
        /// <summary>
        /// Polls every 500 ms and tries to reopen the port whenever it is closed; failures are
        /// ignored and retried on the next pass.
        /// </summary>
        public void ListenerUSB()
        {
            while(Running)
            {
                if (!Serial.IsOpen)
                {
                    try
                    {
                        Serial.Close();
                        Serial.Dispose();
                        Serial.Open();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                System.Threading.Thread.Sleep(500);
            }
        }
        #endregion
        public void Listener()
        {

            //inicializa porta de monitoramento
            Monitor("Start listening on port " + Porta.ToString(), EventLogEntryType.Information, false);
            // Accepts connections on all local interfaces at the configured port.
            TcpListener _TCP_Listen = new TcpListener(IPAddress.Any,Porta);
            
            _TCP_Listen.Start();
            Running = true;

            Thread MainListenerUSB = new Thread(ListenerUSB);
            MainListenerUSB.Start();

            while (Running)
            {
                // Checking Pending keeps AcceptTcpClient from blocking, so the watchdog sweep and
                // the Running check still run every 50 ms.
                if (_TCP_Listen.Pending())
                {
                    TcpClient NewClientSocket = _TCP_Listen.AcceptTcpClient();
                    NewClientSocket.ReceiveBufferSize = 4096;
                    //inicializa thread do cliente
                    clsTCPClient Cli = new clsTCPClient(Serial, EnableLog);
                    Cli.DebugMonitor += Cli_DebugMonitor;
                    lock (Server) Server.Add(Cli);
                    // The client number is its list index at the moment it joined; later removals
                    // shift the indexes but not the stored clNo.
                    int ClientNo = Server.Count - 1;
                    Monitor("Start Client #" + ClientNo.ToString(), EventLogEntryType.Information, false);
                    Server[ClientNo].StartClient(NewClientSocket, ClientNo);
                    

                }

                //verifica se server morreu
                lock (Server)
                for (int i = 0; i < Server.Count; i++)
                {
                    
                    // A client is dropped when its last activity is more than wDogTimeOut seconds
                    // old; DateTime.MinValue makes the difference huge, so marked clients are
                    // removed at once.
                    if(DateTime.Now.Subtract(Server[i].wDogTimer).TotalSeconds>wDogTimeOut)
                    {
                        Monitor("Stop Client #" + Server[i].clNo.ToString(), EventLogEntryType.Information, false);
                        Server[i].ClientSocket.Close();
                        Server.RemoveAt(i);
                    }
                }
                Thread.Sleep(50);
            }
            // Reached after Stop: the listener is stopped and the shared port is closed.
            _TCP_Listen.Stop();
            if (Serial.IsOpen) Serial.Close();
        }

        /// <summary>
        /// Adapts the client's three-argument event to Monitor, so client messages follow the same
        /// debug-or-log routing.
        /// </summary>
        void Cli_DebugMonitor(string Message, EventLogEntryType Type, bool LogFile)
        {
            Monitor(Message, Type, LogFile);
        }
    }
}
