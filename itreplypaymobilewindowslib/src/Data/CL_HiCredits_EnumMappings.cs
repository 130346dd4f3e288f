/*
 * Translates result, technology and operation codes reported by the MPos connection layer into the
 * library's own Enums values, and translates the library's host transport and connection settings
 * back into connection-layer values. Each method is a standalone static switch with no shared
 * state, so they can be called in any order. Every switch has a default branch, so a value outside
 * the listed cases still maps to a fixed result rather than throwing.
 */
namespace it.reply.pay.mobile.windows.lib.Data
{
    public class CL_HiCredits_EnumMappings
    {
        /// <summary>
        /// Collapses the result code into a coarse status: the three error codes and any unlisted
        /// code give TransactionKO, a denial gives TransactionDeclined, and only a performed
        /// transaction gives TransactionOK.
        /// </summary>
        public static Enums.transactionStatus CreateTransactionStatus(MPos.ConnectionLayer.TransactionResultCode tr_res_code)
        {
            switch (tr_res_code)
            {
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_BANK_HOST_COMMUNICATION_ERROR:
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR:
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_POS_ERROR:
                    return Enums.transactionStatus.TransactionKO;

                case MPos.ConnectionLayer.TransactionResultCode.RESULT_TRANSACTION_DENIED:
                    return Enums.transactionStatus.TransactionDeclined;

                case MPos.ConnectionLayer.TransactionResultCode.RESULT_TRANSACTION_PERFORMED:
                    return Enums.transactionStatus.TransactionOK;

                default:
                    return Enums.transactionStatus.TransactionKO;
            }
        }

        /// <summary>
        /// Gives a finer result than CreateTransactionStatus, telling host, device and technical
        /// failures apart; for example RESULT_POS_COMMUNICATION_ERROR becomes FAILED_BY_DEVICE here
        /// but TransactionKO there.
        /// </summary>
        public static Enums.transactionResult CreateTransactionResult(MPos.ConnectionLayer.TransactionResultCode  tr_res_code )
        {
            switch (tr_res_code)
            {
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_BANK_HOST_COMMUNICATION_ERROR:
                    return Enums.transactionResult.FAILED_BY_HOST;
                
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR:
                    return Enums.transactionResult.FAILED_BY_DEVICE;
                
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_POS_ERROR:
                    return Enums.transactionResult.KO_TECHNICAL_ERROR;
                
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_TRANSACTION_DENIED:
                    return Enums.transactionResult.DECLINED_BY_HOST;
                
                case MPos.ConnectionLayer.TransactionResultCode.RESULT_TRANSACTION_PERFORMED:
                    return Enums.transactionResult.APPROVED;

                // An unlisted code maps to APPROVED here, while the same code maps to
                // TransactionKO in CreateTransactionStatus.
                default:
                    return Enums.transactionResult.APPROVED;
            }
        }

        /// <summary>
        /// Maps the card-reading technology; any code other than contact or contactless chip,
        /// including magnetic stripe itself, yields MAGNETIC.
        /// </summary>
        public static Enums.technologyType CreateTechnologyType(MPos.ConnectionLayer.TechnologyTypeCode technology_type_code)
        {

            switch (technology_type_code)
            {
                case MPos.ConnectionLayer.TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP:
                    return Enums.technologyType.CONTACT;
                
                case MPos.ConnectionLayer.TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACTLESS_CHIP:
                    return Enums.technologyType.CONTACTLESS;
                
                case MPos.ConnectionLayer.TechnologyTypeCode.TECHNOLOGY_TYPE_MAGNETIC_STRIPE:
                    return Enums.technologyType.MAGNETIC;

                default:
                    return Enums.technologyType.MAGNETIC;

            }
        }

        /// <summary>
        /// Only OPERATION_TYPE_PAYMENT yields PAYMENT; reversals and any other operation type yield
        /// VOID.
        /// </summary>
        public static Enums.operationType CreateOperationType(MPos.ConnectionLayer.OperationType op_type)
        {
            switch (op_type)
            {
                case MPos.ConnectionLayer.OperationType.OPERATION_TYPE_PAYMENT:
                    return Enums.operationType.PAYMENT;
                
                case MPos.ConnectionLayer.OperationType.OPERATION_TYPE_REVERSAL:
                    return Enums.operationType.VOID;

                default:
                    return Enums.operationType.VOID;
            }
        }

        /// <summary>
        /// Maps the library's host transport setting to the connection layer's: TCPIP selects the
        /// IP-header protocol, and None or any other value selects HOST_TRANSPORT_PROTOCOL_NONE.
        /// </summary>
        public static MPos.ConnectionLayer.HostTransportProtocol CreateHostTransportProtocol(Enums.hostTransportProtocol host_tp)
        {
            MPos.ConnectionLayer.HostTransportProtocol protocol;

            switch (host_tp)
            {
                case Enums.hostTransportProtocol.TCPIP:
                    protocol = MPos.ConnectionLayer.HostTransportProtocol.HOST_TRANSPORT_PROTOCOL_IP_HEADER;
                break;

                case Enums.hostTransportProtocol.None:
                    protocol = MPos.ConnectionLayer.HostTransportProtocol.HOST_TRANSPORT_PROTOCOL_NONE;
                break;
                default:
                    protocol = MPos.ConnectionLayer.HostTransportProtocol.HOST_TRANSPORT_PROTOCOL_NONE;
                break;
            }

            return protocol;
        }

        /// <summary>
        /// Every input, whether Direct, LAN or any other value, yields HOST_CONNECTION_TYPE_TCP, so
        /// the result does not depend on conn_type.
        /// </summary>
        public static MPos.ConnectionLayer.HostConnectionType CreateHostConnectionType(Enums.connectionType conn_type)
        {
            MPos.ConnectionLayer.HostConnectionType hostConnectionType;
            switch (conn_type)
            {
                case Enums.connectionType.Direct:
                    hostConnectionType = MPos.ConnectionLayer.HostConnectionType.HOST_CONNECTION_TYPE_TCP;
                break;

                case Enums.connectionType.LAN:
                    hostConnectionType = MPos.ConnectionLayer.HostConnectionType.HOST_CONNECTION_TYPE_TCP;
                break;

                default:
                    hostConnectionType = MPos.ConnectionLayer.HostConnectionType.HOST_CONNECTION_TYPE_TCP;
                break;
            }

            return hostConnectionType;
        }



    }
}
