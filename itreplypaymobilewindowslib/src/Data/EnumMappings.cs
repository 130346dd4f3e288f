/*
 * Translates the connection layer's connection-error and terminal-status codes into the library's
 * public enums. There is one static method per enum, each a plain switch with a fallback for
 * unlisted codes.
 */
using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class EnumMappings
    {
        /// <summary>
        /// Four codes keep their name; any other code becomes CONNECTION_ERROR_GENERIC.
        /// </summary>
        public static MobilePosConnectErrorCode CreateConnectErrorCode(ConnectionErrorCode conn_error_code)
        {
            switch (conn_error_code)
            {
                case ConnectionErrorCode.CONNECTION_ERROR_DEVICE_NOT_PAIRED:
                    return MobilePosConnectErrorCode.CONNECTION_ERROR_DEVICE_NOT_PAIRED;
                case ConnectionErrorCode.CONNECTION_ERROR_INTERFACE_NOT_ENABLED:
                    return MobilePosConnectErrorCode.CONNECTION_ERROR_INTERFACE_NOT_ENABLED;
                case ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND:
                    return MobilePosConnectErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND;
                case ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NONE:
                    return MobilePosConnectErrorCode.CONNECTION_ERROR_SERVICE_NONE;
                // Every error code without its own case lands here.
                default:
                    return MobilePosConnectErrorCode.CONNECTION_ERROR_GENERIC;
            }
        }


        /// <summary>
        /// MobilePosClient uses this for a terminal that the back-end enables; one it does not
        /// enable gets POS_NON_ABILITATO instead.
        /// </summary>
        public static MobilePosStatusCode CreatePosStatusCode(PosStatusCode statusCode)
        {

            switch (statusCode)
            {
                case PosStatusCode.POS_STATUS_DISCONNECTED:
                    return MobilePosStatusCode.POS_DISCONESSO;
                case PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS:
                    return MobilePosStatusCode.POS_OCCUPATO;
                case PosStatusCode.POS_STATUS_OPERATIVE:
                    return MobilePosStatusCode.POS_OPERATIVO;
                case PosStatusCode.POS_STATUS_TAMPERED:
                    return MobilePosStatusCode.POS_MANOMESSO;
                case PosStatusCode.POS_STATUS_TO_CONFIGURE:
                    return MobilePosStatusCode.POS_DA_CONFIGURARE;
                case PosStatusCode.POS_STATUS_TO_RECOVER:
                    return MobilePosStatusCode.POS_DA_RIPRISTINARE;
                case PosStatusCode.POS_STATUS_UNAUTHORIZED:
                    return MobilePosStatusCode.POS_NON_AUTORIZZATO;
                // A status without its own case is reported as busy, POS_OCCUPATO, and not as
                // operative.
                default:
                    return MobilePosStatusCode.POS_OCCUPATO;
            }
        }

    }
}
