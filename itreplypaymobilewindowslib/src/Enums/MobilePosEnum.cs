using System.Linq;

namespace it.reply.pay.mobile.windows.lib.Enums
{
    /// <summary>
    /// Status of check updatelibrary status
    /// </summary>
    public enum MobilePosCheckUpdateRequestCode
    {
        /// <summary>
        /// check for software update failed
        /// </summary>
        UPDATE_CHECK_FAILED = 0,

        /// <summary>
        /// update not avaiable
        /// </summary>
        UPDATE_NOT_AVAILABLE = 1,

        /// <summary>
        /// update available from server
        /// </summary>
        UPDATE_AVAILABLE_FROM_SERVER = 2,

        /// <summary>
        /// update available from POS
        /// </summary>
        UPDATE_AVAILABLE_FROM_POS = 3
    };

    /// <summary>
    /// Status of the configuration error
    /// </summary>
    public enum MobilePosConfigErrorCode
    {
        /// <summary>
        /// No terminal enabled
        /// </summary>
        CONFIG_NONE_TERMINAL_ENABLED = 0,

        /// <summary>
        /// Config data not found
        /// </summary>
        CONFIG_DATA_NOT_FOUND = 1,

        /// <summary>
        /// Multiple POS found
        /// </summary>
        CONFIG_MULTIPLE_POS_FOUND = 2,

        /// <summary>
        /// POS not enabled
        /// </summary>
        CONFIG_POS_NOT_ENABLED = 3,

        /// <summary>
        /// No POS found
        /// </summary>
        CONFIG_POS_NOT_FOUND = 4,

        /// <summary>
        /// Errore di Rete
        /// </summary>
        CONFIG_NETWORK_ERROR = 5,

        /// <summary>
        /// Generic config error
        /// </summary>
        CONFIG_GENERIC_ERROR = 6
    };

    /// <summary>
    /// Status of the connection error
    /// </summary>
    public enum MobilePosConnectErrorCode
    {
        /// <summary>
        /// Connection interface is not enabled
        /// </summary>
        CONNECTION_ERROR_INTERFACE_NOT_ENABLED = 0,

        /// <summary>
        /// Device is not paired with POS
        /// </summary>
        CONNECTION_ERROR_DEVICE_NOT_PAIRED = 1,

        /// <summary>
        /// Service not found
        /// </summary>
        CONNECTION_ERROR_SERVICE_NOT_FOUND = 2,

        /// <summary>
        /// no service found
        /// </summary>
        CONNECTION_ERROR_SERVICE_NONE = 3,

        /// <summary>
        /// Connection Error generic
        /// </summary>
        CONNECTION_ERROR_GENERIC = 4
    };

    /// <summary>
    /// Status of check updatelibrary status
    /// </summary>
    public enum MobilePosDownloadUpdateRequestCode
    {
        /// <summary>
        /// download updates failed
        /// </summary>
        UPDATE_FAILED = 0,

        /// <summary>
        /// update not avaiable
        /// </summary>
        UPDATE_NOT_AVAILABLE = 1,

        /// <summary>
        /// update available done
        /// </summary>
        UPDATE_DONE = 2
    };

    /// <summary>
    /// Result of the initialization process
    /// </summary>
    public enum MobilePosInitCode
    {
        /// <summary>
        /// Error occurred in the authentication with remote server
        /// </summary>
        INIT_AUTHENTICATION_ERROR = 0,

        /// <summary>
        /// No poi configuration found
        /// </summary>
        INIT_CONFIGURATION_NOT_FOUND = 1,

        /// <summary>
        /// Network error
        /// </summary>
        INIT_NETWORK_ERROR = 2,

        /// <summary>
        /// Generic Error
        /// </summary>
        INIT_GENERIC_ERROR = 3,

        /// <summary>
        /// Success request
        /// </summary>
        INIT_REQUEST_SUCCESS = 4,

        /// <summary>
        /// Library already started
        /// </summary>
        INIT_ALREADY_STARTED = 5
    };
}
