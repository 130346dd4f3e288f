/*
 * Runs as a Windows service that creates a UsbTcpServer from the saved COM port, TCP port and
 * logging settings when the service starts, and stops that server when the service stops.
 */
using System.ServiceProcess;
using USB_Gateway.Lib;
using USB_Gateway.Properties;

namespace USB_Gateway
{
    public class USBGatewayService : ServiceBase
    {
        UsbTcpServer Server;

        public USBGatewayService()
        {
            ServiceName = "USB-Gateway";
        }

        protected override void OnStart(string[] args)
        {
            Server = new UsbTcpServer(Settings.Default.PortaCOM, Settings.Default.PortaTCP, Settings.Default.EnableLog);
        }

        protected override void OnStop()
        {
            Server.Stop();
        }

        static void Main()
        {
            ServiceBase.Run(new USBGatewayService());
        }
    }
}
