/*
 * Connects a StreamServer socket to a TCP endpoint that defaults to the loopback address, with the
 * port required by the constructor. Setters can retarget host and port before OpenConnectionAsync
 * runs, which builds a HostName and a numeric service name and awaits the connect. A failed
 * connect is logged, returned as false and remembered as CONNECTION_ERROR_INTERFACE_NOT_ENABLED
 * for getConnectionErrorCode.
 */
using System;
using System.Threading.Tasks;
using MPos.ConnectionLayer.Common;
using Windows.Networking;
using Windows.Networking.Sockets;

namespace MPos.ConnectionLayer
{
    public class UsbSerial : StreamServer
    {
        Logger _logger = new Logger("ConnectionLayer: UsbSerial");

        //---------------------------------------------------
        private ConnectionErrorCode _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NONE;
        private string _ipAddress = "127.0.0.1";
        /// <summary>
        /// The 3000 initializer is always replaced, because the only constructor assigns the port.
        /// </summary>
        private int _tcpPort = 3000;

        //---------------------------------------------------
        public UsbSerial(int tcpPort)
        {
            _tcpPort = tcpPort;
        }

        //---------------------------------------------------
        public void setIpAddress(String ipAddress)
        {
            // The stored value is what IpUtility.decimalizeIpAddress returns, not the raw input,
            // and getIpAddress hands back that converted form.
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
        protected override async Task<bool> OpenConnectionAsync(StreamSocket aSocket)
        {
            try
            {
                HostName aHostName = new HostName(_ipAddress);
                // The port becomes the decimal string service name, e.g. 3000 gives "3000".
                String serviceName = "" + _tcpPort;
                await aSocket.ConnectAsync(aHostName, serviceName);
                _logger.info("USB connection established");
                return true;
            }
            catch (Exception e)
            {
                // Nothing resets this field, so after one failure a later successful connect still
                // reports this code.
                _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_INTERFACE_NOT_ENABLED;
                _logger.error("USB open connection error to " +
                              _ipAddress + ":" + _tcpPort +
                              ": caught exception: " + e.Message);
                return false;
            }
        }

        //---------------------------------------------------
        override public void initializeAnnotations()
        {

        }

        //---------------------------------------------------
        public ConnectionErrorCode getConnectionErrorCode()
        {
            return _connectionErrorCode;
        }
    }
}
