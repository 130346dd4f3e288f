namespace it.reply.pay.mobile.windows.lib.Data
{
    public class CL_HiCredits_EnumMappings
    {
        public static Enums.transactionStatus CreateTransactionStatus(MPos.ConnectionLayer.TransactionResultCode tr_res_code)
        {
            switch (tr_res_code)
            {
                case MPos.ConnectionLayer.TransactionResultCode.FAILED_BY_HOST:
                case MPos.ConnectionLayer.TransactionResultCode.FAILED_BY_DEVICE:
                case MPos.ConnectionLayer.TransactionResultCode.KO_CARD_ASKS_FOR_FALLBACK_PROCESSING:
                case MPos.ConnectionLayer.TransactionResultCode.KO_CLESS_ERROR:
                case MPos.ConnectionLayer.TransactionResultCode.KO_INSIDE_PARAMETERS_MISMATCH:
                case MPos.ConnectionLayer.TransactionResultCode.KO_OUTSIDE_PARAMETERS_MISMATCH:
                case MPos.ConnectionLayer.TransactionResultCode.KO_TECHNICAL_ERROR:
                    return Enums.transactionStatus.TransactionKO;

                case MPos.ConnectionLayer.TransactionResultCode.DECLINED_BY_HOST:
                    return Enums.transactionStatus.TransactionDeclined;

                case MPos.ConnectionLayer.TransactionResultCode.APPROVED:
                    return Enums.transactionStatus.TransactionOK;

                default:
                    return Enums.transactionStatus.TransactionKO;
            }
        }

        public static Enums.transactionResult CreateTransactionResult(MPos.ConnectionLayer.TransactionResultCode  tr_res_code )
        {
            switch (tr_res_code)
            {
                case MPos.ConnectionLayer.TransactionResultCode.FAILED_BY_HOST:
                    return Enums.transactionResult.FAILED_BY_HOST;
                
                case MPos.ConnectionLayer.TransactionResultCode.FAILED_BY_DEVICE:
                    return Enums.transactionResult.FAILED_BY_DEVICE;
                
                case MPos.ConnectionLayer.TransactionResultCode.KO_CARD_ASKS_FOR_FALLBACK_PROCESSING:
                    return Enums.transactionResult.KO_CARD_ASKS_FOR_FALLBACK_PROCESSING;
                
                case MPos.ConnectionLayer.TransactionResultCode.KO_CLESS_ERROR:
                    return Enums.transactionResult.KO_CLESS_ERROR;
                
                case MPos.ConnectionLayer.TransactionResultCode.KO_INSIDE_PARAMETERS_MISMATCH:
                    return Enums.transactionResult.KO_TECHNICAL_ERROR;
                
                case MPos.ConnectionLayer.TransactionResultCode.KO_OUTSIDE_PARAMETERS_MISMATCH:
                    return Enums.transactionResult.KO_TECHNICAL_ERROR;
                
                case MPos.ConnectionLayer.TransactionResultCode.KO_TECHNICAL_ERROR:
                    return Enums.transactionResult.KO_TECHNICAL_ERROR;
                
                case MPos.ConnectionLayer.TransactionResultCode.DECLINED_BY_HOST:
                    return Enums.transactionResult.DECLINED_BY_HOST;
                
                case MPos.ConnectionLayer.TransactionResultCode.APPROVED:
                    return Enums.transactionResult.APPROVED;

                default:
                    return Enums.transactionResult.APPROVED;
            }
        }

        public static Enums.technologyType CreateTechnologyType(MPos.ConnectionLayer.TechnologyTypeCode card_type_code)
        {

            switch (card_type_code)
            {
                case MPos.ConnectionLayer.TechnologyTypeCode.CONTACT:
                    return Enums.technologyType.CONTACT;
                
                case MPos.ConnectionLayer.TechnologyTypeCode.CONTACTLESS:
                    return Enums.technologyType.CONTACTLESS;
                
                case MPos.ConnectionLayer.TechnologyTypeCode.MAGNETIC:
                    return Enums.technologyType.MAGNETIC;

                default:
                    return Enums.technologyType.MAGNETIC;

            }
        }

        public static Enums.operationType CreateOperationType(MPos.ConnectionLayer.OperationType op_type)
        {
            switch (op_type)
            {
                case MPos.ConnectionLayer.OperationType.REFUND:
                    return Enums.operationType.REFUND;
                
                case MPos.ConnectionLayer.OperationType.PAYMENT:
                    return Enums.operationType.PAYMENT;
                
                case MPos.ConnectionLayer.OperationType.PREAUTH_COMPLETION:
                    return Enums.operationType.PREAUTH_COMPLETION;
                
                case MPos.ConnectionLayer.OperationType.PREAUTH:
                    return Enums.operationType.PREAUTH;
                
                case MPos.ConnectionLayer.OperationType.VOID:
                    return Enums.operationType.VOID;

                default:
                    return Enums.operationType.VOID;
            }
        }

        public static MPos.ConnectionLayer.HostTransportProtocol CreateHostTransportProtocol(Enums.hostTransportProtocol host_tp)
        {
            MPos.ConnectionLayer.HostTransportProtocol rtr;

            switch (host_tp)
            {
                case Enums.hostTransportProtocol.TCPIP:
                    rtr = MPos.ConnectionLayer.HostTransportProtocol.TCPIP;
                break;

                case Enums.hostTransportProtocol.GPRS:
                    rtr = MPos.ConnectionLayer.HostTransportProtocol.GPRS;
                break;

                case Enums.hostTransportProtocol.None:
                    rtr = MPos.ConnectionLayer.HostTransportProtocol.NONE;
                break;
                default:
                    rtr = MPos.ConnectionLayer.HostTransportProtocol.NONE;
                break;
            }

            return rtr;
        }

        public static MPos.ConnectionLayer.HostConnectionType CreateHostConnectionType(Enums.connectionType conn_type)
        {
            MPos.ConnectionLayer.HostConnectionType rtr;
            switch (conn_type)
            {
                case Enums.connectionType.Direct:
                    rtr = MPos.ConnectionLayer.HostConnectionType.Direct;
                break;

                case Enums.connectionType.LAN:
                    rtr = MPos.ConnectionLayer.HostConnectionType.LAN;
                break;

                default:
                    rtr = MPos.ConnectionLayer.HostConnectionType.LAN;
                break;
            }

            return rtr;
        }



    }
}
