/*
 * Holds the settings for one host connection: an IP address, a TCP port, a transport protocol, a
 * connection type and a gtId string. Each value has a paired setter and getter, with no validation
 * or conversion. A field that was never set returns its type's default: null for the strings, 0
 * for the port.
 */
using System;

namespace MPos.ConnectionLayer
{
    public class BankHost
    {

        private String ipAddress;
        private int tcpPort;
        private HostTransportProtocol transportProtocol;
        private HostConnectionType connectionType;
        private String gtId;

      
        public void setIpAddress(String ipAddress){
            this.ipAddress = ipAddress;
        }

        public void setTcpPort(int tcpPort){
            this.tcpPort = tcpPort;
        }

        public void setTransportProtocol(HostTransportProtocol transportProtocol){
            this.transportProtocol = transportProtocol;
        }

        public void setConnectionType(HostConnectionType connectionType){
            this.connectionType = connectionType;
        }
        
        public void setGtId(String gtId){
            this.gtId = gtId;
        }

        public String getIpAddress(){
            return ipAddress;
        }

        public int getTcpPort(){
            return tcpPort;
        }

        public HostTransportProtocol getTransportProtocol(){
            return transportProtocol;
        }

        public HostConnectionType getConnectionType(){
            return connectionType;
        }

        public String getGtId(){
            return gtId;
        }
    }
}
