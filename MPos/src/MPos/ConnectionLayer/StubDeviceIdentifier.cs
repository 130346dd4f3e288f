namespace MPos.ConnectionLayer
{
    public class StubDeviceIdentifier : DeviceIdentifier
    {
        /**
     * <summary>Gets type of device.</summary>
     * <returns>The DeviceType value associated to device</returns>
     */

        public override DeviceType getDeviceType()
        {
            return DeviceType.DEVICE_TYPE_STUB;
        }
    }
}
