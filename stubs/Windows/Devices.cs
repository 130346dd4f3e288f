// Stand-in for the Windows Runtime namespaces Windows.Devices.Enumeration and
// Windows.Devices.Bluetooth.Rfcomm: this machine has no Bluetooth, so no device is ever found.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Networking;

namespace Windows.Devices.Enumeration
{
    public sealed partial class DeviceInformation
    {
        public string Id { get; }
        public string Name { get; }

        public static Task<DeviceInformationCollection> FindAllAsync(string aqsFilter) =>
            Task.FromResult(new DeviceInformationCollection(new List<DeviceInformation>()));
    }

    public sealed partial class DeviceInformationCollection : IReadOnlyList<DeviceInformation>
    {
        private readonly List<DeviceInformation> devices;

        internal DeviceInformationCollection(List<DeviceInformation> devices) { this.devices = devices; }

        public int Count => devices.Count;
        public DeviceInformation this[int index] => devices[index];
        public IEnumerator<DeviceInformation> GetEnumerator() => devices.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Windows.Devices.Bluetooth.Rfcomm
{
    public sealed partial class RfcommServiceId
    {
        private RfcommServiceId(Guid uuid) { Uuid = uuid; }

        public Guid Uuid { get; }

        public static RfcommServiceId FromUuid(Guid uuid) => new RfcommServiceId(uuid);
    }

    public sealed partial class RfcommDeviceService
    {
        /// <summary>
        /// Never set in this stub; Windows fills these from the paired device's service.
        /// </summary>
        public HostName ConnectionHostName { get; }
        public string ConnectionServiceName { get; }

        /// <summary>
        /// Gives plain text built from the id, not the AQS filter that Windows builds; FindAllAsync
        /// here ignores its filter anyway.
        /// </summary>
        public static string GetDeviceSelector(RfcommServiceId serviceId) => "RfcommService:" + serviceId.Uuid;

        // No Bluetooth device here: no service is found for any id.
        public static Task<RfcommDeviceService> FromIdAsync(string deviceId) => Task.FromResult<RfcommDeviceService>(null);
    }
}
