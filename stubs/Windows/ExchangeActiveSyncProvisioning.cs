// Stand-in for Windows.Security.ExchangeActiveSyncProvisioning: the device description read from this machine.
using System;
using System.IO;

namespace Windows.Security.ExchangeActiveSyncProvisioning
{
    public class EasClientDeviceInformation
    {
        public EasClientDeviceInformation()
        {
            // Gives the .NET platform name (such as Win32NT), not the name Windows itself reports.
            OperatingSystem = Environment.OSVersion.Platform == PlatformID.Unix ? "Linux" : Environment.OSVersion.Platform.ToString();
            const string product = "/sys/class/dmi/id/product_name";
            SystemProductName = File.Exists(product) ? File.ReadAllText(product).Trim() : Environment.MachineName;
        }

        public string OperatingSystem { get; }
        public string SystemProductName { get; }
    }
}
