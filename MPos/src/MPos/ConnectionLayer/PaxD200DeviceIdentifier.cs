namespace MPos.ConnectionLayer
{
    public class PaxD200DeviceIdentifier : DeviceIdentifier
    {
        /**
     * <summary>Gets type of device.</summary>
     * <returns>The DeviceType value associated to device</returns>
     */

        public override DeviceType getDeviceType()
        {
            return DeviceType.DEVICE_TYPE_PAX_D200;
        }
    }
}
