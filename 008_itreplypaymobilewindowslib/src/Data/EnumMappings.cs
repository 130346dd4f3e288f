using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class EnumMappings
    {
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
                default:
                    return MobilePosConnectErrorCode.CONNECTION_ERROR_GENERIC;
            }
        }


        public static MobilePosStatusCode CreatePosStatusCode(PosStatusCode statusCode)
        {

            switch (statusCode)
            {
                case PosStatusCode.STATUS_DISCONNESSO:
                    return MobilePosStatusCode.POS_DISCONESSO;
                case PosStatusCode.STATUS_OCCUPATO:
                    return MobilePosStatusCode.POS_OCCUPATO;
                case PosStatusCode.STATUS_OPERATIVO:
                    return MobilePosStatusCode.POS_OPERATIVO;
                case PosStatusCode.STATUS_MANOMESSO:
                    return MobilePosStatusCode.POS_MANOMESSO;
                case PosStatusCode.STATUS_DA_CONFIGURARE:
                    return MobilePosStatusCode.POS_DA_CONFIGURARE;
                case PosStatusCode.STATUS_DA_RIPRISTINARE:
                    return MobilePosStatusCode.POS_DA_RIPRISTINARE;
                case PosStatusCode.STATUS_NON_AUTORIZZATO:
                    return MobilePosStatusCode.POS_NON_AUTORIZZATO;
                default:
                    return MobilePosStatusCode.POS_OCCUPATO;
            }
        }

    }
}
