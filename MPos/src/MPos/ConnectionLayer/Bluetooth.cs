/*
 * Opens an RFCOMM stream socket to a paired Bluetooth device that offers the Serial Port Profile
 * service. OpenConnectionAsync lists the matching devices, tries the id returned by
 * LoadLastConnectedDevice first, and then clears that id and scans the list for a service. Both
 * lookup helpers record the chosen id in _deviceId. That id is saved after a successful connect
 * and removed after a failed one. Each failure returns false and sets _connectionErrorCode, which
 * callers read through getConnectionErrorCode.
 */
using Windows.Networking.Sockets;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;

namespace MPos.ConnectionLayer
{
    public class Bluetooth : StreamServer
    {

        private Logger _logger = new Logger("ConnectionLayer:Bluetooth");
        /// <summary>
        /// Changed only on failure paths of OpenConnectionAsync, so it holds the reason for the
        /// most recent failed attempt.
        /// </summary>
        private ConnectionErrorCode _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NONE;
        private string _deviceId;   // the id the service was found by, kept as the last device connected

        public override void initializeAnnotations()
        {

        }

        public ConnectionErrorCode getConnectionErrorCode()
        {
            return _connectionErrorCode;
        }

        /// <summary>
        /// Standard Serial Port Profile service UUID, used for both device selectors below.
        /// </summary>
        private static readonly Guid RF_COMM_SERVICE_UUID = Guid.Parse("00001101-0000-1000-8000-00805F9B34FB");

        private async Task<RfcommDeviceService> GetLastDeviceServiceAsync()
        {
            RfcommDeviceService deviceService = null;

            try
            {
                var lastDeviceId = this.LoadLastConnectedDevice();
                if (lastDeviceId != null)
                {
                    // FromIdAsync may yield null here; _deviceId is still set, and the null sends
                    // OpenConnectionAsync on to the full scan.
                    deviceService = await RfcommDeviceService.FromIdAsync(lastDeviceId);
                    _deviceId = lastDeviceId;
                }
            }
            catch (Exception e)
            {
                // Swallowing the exception makes the method return null, which triggers the
                // fallback scan instead of aborting the connection.
                _logger.error("Check Bluetooth Privacy Settings! Service not available " + e.Message);
            }

            return deviceService;
        }

        private async Task<RfcommDeviceService> GetDeviceServiceAsync(DeviceInformationCollection aDevList)
        {
            RfcommDeviceService deviceService = null;

            foreach (var device in aDevList)
            {
                try
                {
                    // A device that throws or yields null is skipped, so the first usable device
                    // wins. For example, if the first of three throws, the second is used.
                    deviceService = await RfcommDeviceService.FromIdAsync(device.Id);
                    if (deviceService != null)
                    {
                        _deviceId = device.Id;
                        break;
                    }
                }
                catch (Exception e)
                {
                    _logger.error("Check Bluetooth Privacy Settings! Service not available " + e.Message);
                }
            }

            return deviceService;
        }

        protected async override Task<Boolean> OpenConnectionAsync(StreamSocket aSocket)
        {
            DeviceInformationCollection aDevList=null;
            try
            {
                string aSelector = RfcommDeviceService.GetDeviceSelector(RfcommServiceId.FromUuid(RF_COMM_SERVICE_UUID));
                // Any exception from building the selector or enumerating is treated as Bluetooth
                // being unavailable.
                aDevList = await DeviceInformation.FindAllAsync(aSelector);
            }
            catch (Exception e)
            {
                _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_INTERFACE_NOT_ENABLED;
                _logger.error("not enabled " + e.Message);
                return false;
            }

            // An empty list means no paired device advertises the serial service, so the stored id
            // is never consulted.
            if (aDevList.Count<=0)
            {
                _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_DEVICE_NOT_PAIRED;
                _logger.info("no devices were found");
                return false;
            }

            foreach (DeviceInformation device in aDevList)
            { 
                _logger.info("device found: " + device.Name);
            }

            RfcommDeviceService aRFCommDeviceService = null;
            aRFCommDeviceService = await GetLastDeviceServiceAsync();
            if (aRFCommDeviceService == null)
            {
                //try to find device
                RemoveLastConnectedDevice();
                // The stored id was removed just above, so a stale id is not retried on the next
                // attempt even if this scan also fails.
                aRFCommDeviceService = await GetDeviceServiceAsync(aDevList);
            }
            if (aRFCommDeviceService == null)
            {
                _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND;
                return false;
            }

            try
            {
                // Host and service name come from the found service; the protection level asks for
                // encryption while allowing null authentication.
                await aSocket.ConnectAsync(aRFCommDeviceService.ConnectionHostName, aRFCommDeviceService.ConnectionServiceName, SocketProtectionLevel.BluetoothEncryptionAllowNullAuthentication);
                _logger.info("connected");
            }
            catch (Exception e)
            {
                _connectionErrorCode = ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND;
                _logger.error("not connected " + e.Message);
                // The failed id is forgotten so the next attempt rescans the list.
                RemoveLastConnectedDevice();
                return false;
            }

            // _deviceId is whichever id produced the service, from the stored id or from the scan.
            SaveLastConnectedDevice(_deviceId);

            return true;
        }

        /// <summary>
        /// Uses the same selector without a try block, so enumeration errors reach the caller.
        /// </summary>
        public static async Task<Windows.Devices.Enumeration.DeviceInformationCollection> GetBondedDevicesAsync()
        {
            string aSelector = RfcommDeviceService.GetDeviceSelector(RfcommServiceId.FromUuid(RF_COMM_SERVICE_UUID));
            Windows.Devices.Enumeration.DeviceInformationCollection deviceList = await DeviceInformation.FindAllAsync(aSelector);

            return deviceList;
        }
    }
}
