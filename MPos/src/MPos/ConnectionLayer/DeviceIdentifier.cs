/*
 * Abstract device identity holding a username and client key; subclasses report their DeviceType.
 */
namespace MPos.ConnectionLayer
{
    public abstract class DeviceIdentifier
    {
        public string username;
        
        #region Types specific
        public string paxClientKey;
        #endregion

        public abstract DeviceType getDeviceType();
    }
}
