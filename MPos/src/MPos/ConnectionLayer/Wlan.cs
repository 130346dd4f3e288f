/*
 * Connects a StreamServer socket to a TCP host and port supplied through setters, logging the
 * outcome. Unlike UsbSerial it has no constructor arguments or defaults and records no error code,
 * so a failure shows only as the false result and the log entry.
 */
using System;
using System.Threading.Tasks;
using MPos.ConnectionLayer.Common;
using Windows.Networking;
using Windows.Networking.Sockets;

namespace MPos.ConnectionLayer
{
    public class Wlan : StreamServer
    {
        Logger _logger = new Logger("ConnectionLayer: Wlan");

        //---------------------------------------------------
        private string _ipAddress;
        /// <summary>
        /// Without setTcpPort the port stays 0 and without setIpAddress the address stays null, so
        /// both setters belong before a connect.
        /// </summary>
        private int _tcpPort;
        private bool _connected;

        //---------------------------------------------------
        public void setIpAddress(String ipAddress)
        {
            _ipAddress = IpUtility.decimalizeIpAddress(ipAddress);
            _logger.info("setIpAddress: decimalized IP address: " + _ipAddress);
        }

        public String getIpAddress()
        {
            return _ipAddress;
        }

        //---------------------------------------------------
        public void setTcpPort(int tcpPort)
        {
            _tcpPort = tcpPort;
        }

        public int getTcpPort()
        {
            return _tcpPort;
        }

        //---------------------------------------------------
        override public void initializeAnnotations()
        {

        }

        //---------------------------------------------------
        protected override async Task<bool> OpenConnectionAsync(StreamSocket aSocket)
        {
            try
            {
                HostName aHostName = new HostName(_ipAddress);
                String serviceName = "" + _tcpPort;
                // Any exception from building the host name or from the await is caught below, so
                // callers get false instead of an exception.
                await aSocket.ConnectAsync(aHostName, serviceName);
                _logger.info("Wlan connection established");
                return true;
            }
            catch (Exception e)
            {
                _logger.error("Wlan open connection error to " +
                              _ipAddress + ":" + _tcpPort +
                              ": caught exception: " + e.Message);
                return false;
            }
        }
    }
}
